/*
 * Reports a window crash to the Loader once per pass when a bullet, airplane, meteor or listed
 * world object enters its trigger, then re-arms after the window falls behind the player.
 */
using UnityEngine;

public class Building1WhiteUpperRightWindow : MonoBehaviour {

	public Loader loaderRef;

	private bool bulletHit;
	private int rotationDirection;

	void Start ()
	{
		bulletHit = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
		{
			// bulletHit blocks repeat reports until BulletHitCheckPosition clears it. With
			// playerZPositionInt at 100, that happens on the first 2-second check after z drops
			// below 85.
			if (!bulletHit)
			{
				InvokeRepeating("BulletHitCheckPosition", 2f, 2f);
				bulletHit = true;
				loaderRef.windowCrashStuff(this.transform.position, rotationDirection);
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
		if (this.transform.position.z < Loader.playerZPositionInt - 15)
		{
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}

}
