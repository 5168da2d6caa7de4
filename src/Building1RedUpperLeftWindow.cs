/*
 * Reacts once to a bullet, post-death bullet, airplane, meteor or world object entering this
 * window by calling Loader.windowCrashStuff with its position and rotationDirection, and also
 * releasing a live bullet through removeKinematicFromBullet. The bulletHit latch keeps later
 * contacts, bullets included, from doing anything until it clears.
 */
using UnityEngine;

public class Building1RedUpperLeftWindow : MonoBehaviour
{
    public Loader loaderRef;
    private bool bulletHit;
    private int rotationDirection;

    // Start is called before the first frame update
    void Start()
    {
        bulletHit = false;
    }

    /***** Utility Functions *****/
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
        {
            if (!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 2.0f, 2.0f);
                bulletHit = true;
                // utilize public function in Loader.cs
                loaderRef.windowCrashStuff(transform.position, rotationDirection);

                if (otherObject.CompareTag(Loader.bulletTag))
                {
                    // utilize public function in Loader.cs
                    loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
                }
            }
        }
    }

    /// <summary>
    /// Polled every 2 s after the first hit. Example: with playerZPositionInt at 100, the latch
    /// clears and polling stops once the window's z falls below 85.
    /// </summary>
    void BulletHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }
}
