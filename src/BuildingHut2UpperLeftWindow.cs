/*
 * Handles hits on a hut's upper-left window. When a bullet, a bullet tagged as fired after death,
 * an airplane, a meteor or an object with one of the WO tags enters the trigger, loaderRef shows
 * the window crash once. Live bullets also count as a shot and are stopped.
 */
using UnityEngine;

public class BuildingHut2UpperLeftWindow : MonoBehaviour
{
    public Loader loaderRef;
    private bool bulletHit;
    private int rotationDirection;

    void Start()
    {
        bulletHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (((otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag))
        || (otherObject.CompareTag(Loader.airplaneTag))
        || (otherObject.CompareTag(Loader.meteorTag))
        || (otherObject.CompareTag(Loader.WOTag))
        || (otherObject.CompareTag(Loader.WOMoving2Tag))
        || (otherObject.CompareTag(Loader.WOMoving4Tag))))
        {
            if (!bulletHit)
            {               
                // Rearming is polled every 2 seconds. The window reopens once its z is more than
                // 15 behind Loader.playerZPositionInt: with the player at 100, that means below
                // 85.
                InvokeRepeating("BulletHitCheckPosition", 2, 2);
                bulletHit = true;
                loaderRef.windowCrashStuff(transform.position, rotationDirection);

                if (otherObject.CompareTag(Loader.bulletTag))
                {
                    loaderRef.ShotUpperWindow();
                    // The bullet's parent object name is what removeKinematicFromBullet receives,
                    // so the bullet collider must sit under a parent.
                    loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
                }
            }
        }
    }

    void BulletHitCheckPosition()
    {
        if ((transform.position.z < Loader.playerZPositionInt - 15))
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }
}
