/*
 * Calls windowCrashStuff once per pass when a bullet, airplane, meteor or world object enters the
 * window trigger.
 */
using UnityEngine;

public class Building2HollywoodLowerLeftWindow : MonoBehaviour
{
    public Loader loaderRef;

    bool bulletHit;

    int rotationDirection;

    // Use this for initialization
    void Start()
    {
        bulletHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.airplaneTag)
            || otherObject.CompareTag(Loader.meteorTag)
            || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag)
            || otherObject.CompareTag(Loader.WOMoving4Tag))
        {
            
            // Later hits do nothing until BulletHitCheckPosition, which polls every 2 s, clears
            // bulletHit once the window's z is more than 15 below Loader.playerZPositionInt.
            if (!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 2f, 2f);
                bulletHit = true;
                loaderRef.windowCrashStuff(transform.position, rotationDirection);
                // Only bullets have their parent name passed to removeKinematicFromBullet; the
                // other tags are left alone.
                if (otherObject.CompareTag(Loader.bulletTag))
                {
                    loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
                }
            }
        }
    }

    void BulletHitCheckPosition()
    {

        // With the player at z 100, the window rearms once its z drops below 85.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }
}
