/*
 * Each bullet entering the door is released through Loader.removeKinematicFromBullet. Only the
 * first also calls FrontDoorHit and sets bulletHit, which BulletHitCheckPosition, polled every
 * second after one second, clears once the door is more than 15 units behind the player's z.
 */
using UnityEngine;

public class Building1WhiteFrontDoor : MonoBehaviour
{
    public Loader loaderRef;
    private bool bulletHit;

    // Start is called before the first frame update
    void Start()
    {
        bulletHit = false;
    }

    /***** Utility Functions *****/
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // utilize public function in Loader.cs
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            if (!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 1.0f, 1.0f);
                bulletHit = true;
                loaderRef.FrontDoorHit();
            }
        }
    }

    void BulletHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }
}
