/*
 * Reports a bullet on the front door to FrontDoorHit only once per pass, while every bullet's
 * parent name still goes to the loader.
 */
using UnityEngine;

public class Building2HollywoodFrontDoor : MonoBehaviour
{
    public Loader loaderRef;

    bool bulletHit;

    // Use this for initialization
    void Start () {
        bulletHit = false;
	}

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            // The first hit starts a check once a second that rearms the door when its z falls
            // more than 15 below the player's; with the player at z 100, that is below 85.
            if(!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 1f, 1f);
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
