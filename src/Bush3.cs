/*
 * Lets a tall bush become a physics object when the player, a bullet, an airplane, a meteor or a
 * listed world object enters its trigger. Player contact ends the run: the player's placeholders
 * are hidden, PlayerController.playerDead is set, an explosion and a trailing fire are spawned and
 * the Loader is told, guarded by playerHit. Bullet hits are reported to the Loader once per pass,
 * including a shot count for this bush, and re-arm once it is 15 units behind the player.
 */
using UnityEngine;

public class Bush3 : MonoBehaviour {

	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;

	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	private GameObject fireGO;
	public AudioClip hitSound;

    private bool playerHit;
	private bool bulletHit;

    private Vector3 transPos;


    void Start () {
		rb = GetComponent<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		bulletHit = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
		{
			rb.isKinematic = false;
		}
		if (otherObject.CompareTag(Loader.playerTag))
		{
			if (!playerHit)
			{
				// Position is captured once, so the explosion, the fire and the sound all use the
				// same point.
				transPos = transform.position;
				characterPlaceHolderObject.SetActive(false);
				uniPlaceHolderObject.SetActive(false);
				pinsPlaceHolderObject.SetActive(false);
				PlayerController.playerDead = true;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
				InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
				AudioSource.PlayClipAtPoint(explosionSound, transPos);
				loaderRef.playerDiedInstantiatePinsAndUni();
				loaderRef.RanIntoTreeOrBush();
				playerHit = true;
			}
		}

		if (otherObject.CompareTag(Loader.bulletTag))
		{
			// Bullet cleanup and the hit sound happen on every entry. Only the Loader counters
			// below wait for bulletHit to clear.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, this.transform.position);
			if (!bulletHit)
			{
				// First check after 2 s, then each second. With playerZPositionInt at 50, the flag
				// clears once z is below 35.
				InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
				bulletHit = true;
				loaderRef.HitTreesAndBushesWithPin();
				loaderRef.ShotTallSkinnyGreenBush();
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

	void UpdateFireLocation()
	{
		// Position is re-read on each tick because the bush may be moving under physics.
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
