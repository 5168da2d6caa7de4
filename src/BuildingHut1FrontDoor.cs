/*
 * Reports every bullet entering the door trigger to loaderRef and logs it. It calls FrontDoorHit
 * only once per latch, then polls each second until the door is more than 15 units behind the
 * player on z, and then reopens the latch.
 */
using UnityEngine;

public class BuildingHut1FrontDoor : MonoBehaviour 
{
	public Loader loaderRef;
    private bool bulletHit;
     // Use this for initialization
      void Start ()
      {
		bulletHit = false;
      }
	void OnTriggerEnter (Collider otherObject)
    {
      if (otherObject.CompareTag(Loader.bulletTag))
      {
        loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
        Debug.Log("BulletHit parentname: " + otherObject.transform.parent.name);
        // Removing kinematic from the bullet above runs for every bullet, even while latched.
        if(!bulletHit) {
          InvokeRepeating("BulletHitCheckPosition", 1, 1);
          bulletHit = true;
          loaderRef.FrontDoorHit();
        }
      }
    }
    private void BulletHitCheckPosition() 
    {
      if (transform.position.z < Loader.playerZPositionInt - 15) {
        bulletHit = false;
        CancelInvoke("BulletHitCheckPosition");
      }
    }
}
