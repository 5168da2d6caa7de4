/*
 * Calls windowCrashStuff once per pass when a bullet, airplane, meteor or world object enters this
 * upper window's trigger.
 */
using UnityEngine;

public class Building1HollywoodUpperCenterWindow : MonoBehaviour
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
            // Later hits do nothing until the 2 s poll finds the window's z more than 15 below the
            // player's, which clears bulletHit.
            if (!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 2f, 2f);
                bulletHit = true;
                loaderRef.windowCrashStuff(transform.position, rotationDirection);
                // Only a bullet as the first hit also calls ShotUpperWindow and gets its parent
                // name passed to removeKinematicFromBullet.
                if (otherObject.CompareTag(Loader.bulletTag))
                {
                    loaderRef.ShotUpperWindow();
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
