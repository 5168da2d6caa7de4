/*
 * Sends a window crash to loaderRef once, on the first hit by a bullet, airplane, meteor or
 * world-object tag. The bulletHit latch blocks repeats, and a poll every 2 s clears it once the
 * window is more than 15 units behind the player on z. Only a bullet tag also has its bullet
 * passed to removeKinematicFromBullet.
 */
using UnityEngine;

public class BuildingHut2LowerRightWindow : MonoBehaviour 
{
	    public Loader loaderRef;
        private bool bulletHit;
        /// <summary>
        /// Never assigned, so windowCrashStuff receives the int default of 0.
        /// </summary>
        int rotationDirection;
     // Use this for initialization
      void Start ()
      {
        bulletHit = false;
      }
	  void OnTriggerEnter (Collider otherObject)
    {
      if(otherObject.CompareTag ( Loader.bulletTag ) || otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag ( Loader.airplaneTag ) || otherObject.CompareTag ( Loader.meteorTag ) || otherObject.CompareTag ( Loader.WOTag ) || otherObject.CompareTag ( Loader.WOMoving2Tag ) || otherObject.CompareTag ( Loader.WOMoving4Tag ))
      {
        if(!bulletHit)
        {
            // The first poll runs 2 s after the hit; with playerZPositionInt at 100, the latch
            // reopens once z is below 85.
            InvokeRepeating("BulletHitCheckPosition", 2, 2);
            bulletHit = true;
            loaderRef.windowCrashStuff(transform.position, rotationDirection);
            if (otherObject.CompareTag(Loader.bulletTag)) 
            {
                loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            }
        }
      }
    }
    private void BulletHitCheckPosition() 
    {
      if (transform.position.z < Loader.playerZPositionInt - 15) 
      {
        bulletHit = false;
        CancelInvoke("BulletHitCheckPosition");
      }
    }
}
