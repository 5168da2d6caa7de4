/*
 * Turns a bush into a physics object when the player, a bullet, an airplane, a meteor or a listed
 * world object enters its trigger. Player contact hides the player's placeholder objects, sets
 * PlayerController.playerDead, spawns an explosion and a fire that follows the bush, and tells the
 * Loader; playerHit limits this to the first contact. A bullet hit is reported to the Loader once
 * per pass, and that flag re-arms after the bush falls 12 units behind the player.
 */
using UnityEngine;

public class Bush1 : MonoBehaviour {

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


    void Start ()
	{
		rb = GetComponent<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		bulletHit = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
		{
			// Dropping kinematic hands the bush to the physics engine, so whatever hit it can
			// knock it around.
			rb.isKinematic = false;
		}
		if (otherObject.CompareTag(Loader.playerTag))
		{
			if (!playerHit)
			{
				transPos = transform.position;
				characterPlaceHolderObject.SetActive(false);
				uniPlaceHolderObject.SetActive(false);
				pinsPlaceHolderObject.SetActive(false);
				PlayerController.playerDead = true;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
				// Runs every 0.02 s so the fire keeps following the bush while physics moves it.
				InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
				AudioSource.PlayClipAtPoint(explosionSound, transPos);
				loaderRef.playerDiedInstantiatePinsAndUni();
				loaderRef.RanIntoTreeOrBush();
				playerHit = true;
			}
		}

		if (otherObject.CompareTag(Loader.bulletTag))
		{
			// This runs on every bullet entry, even while bulletHit is set. Only the Loader
			// scoring call below is gated.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, this.transform.position);
			if (!bulletHit)
			{
				// First check after 2 s, then each second. With playerZPositionInt at 40, the flag
				// clears once z is below 28.
				InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
				bulletHit = true;
				loaderRef.HitTreesAndBushesWithPin();
			}
		}


	}

	void BulletHitCheckPosition()
	{
		if (this.transform.position.z < Loader.playerZPositionInt - 12)
		{
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}

	void UpdateFireLocation() {
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
