/*
 * Lets a palm tree be knocked over by physics and kills the player who runs into it. Start holds
 * it kinematic, and any listed tag releases it. A player hit spawns an explosion and a following
 * fire and reports to the Loader. Bullet hits report once per pass until BulletHitCheckPosition
 * re-arms them.
 */
using UnityEngine;

public class Tree5PalmDesert : MonoBehaviour
{
	public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion, fire;
	public Rigidbody rb;
	public AudioClip explosionSound, hitSound;

	private GameObject fireGO;
	private bool playerHit;
	private bool bulletHit;
	private Vector3 transPos;

	// Use this for initialization
	void Start ()
	{
		rb = GetComponent<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		bulletHit = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.playerTag) 
			|| otherObject.CompareTag (Loader.bulletTag) || otherObject.CompareTag (Loader.meteorTag) 
			|| otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) 
			|| otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag))
		{
			// Releasing the body lets the colliding object move the tree under physics.
			rb.isKinematic = false;
		}

		if (otherObject.CompareTag (Loader.playerTag) && !playerHit)
		{
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;

			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y  + 0.5f, transPos.z), Quaternion.Euler(270,0,0));
			// The fire is spawned 0.5 above the tree, but each UpdateFireLocation call, every 0.02
			// s, moves it to 0.05 above the tree.
			InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			loaderRef.RanIntoTreeOrBush();
			playerHit = true;
		}

		if (otherObject.CompareTag (Loader.bulletTag))
		{
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			if (!bulletHit)
			{
				// The first bullet is counted once with HitTreesAndBushesWithPin; from 2 s later,
				// the tree is rechecked every second and re-armed once it is 15 units behind the
				// player.
				InvokeRepeating ("BulletHitCheckPosition", 2.0f, 1.0f);
				bulletHit = true;
				loaderRef.HitTreesAndBushesWithPin();
			}
		}
	}

	private void BulletHitCheckPosition()
	{
		if (transform.position.z < Loader.playerZPositionInt - 15)
		{
			bulletHit = false;
			CancelInvoke ("BulletHitCheckPosition");
		}
	}

	private void UpdateFireLocation()
	{
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
