/*
 * Wrecks a moving tuktuk when it hits the player or a world object, then hides it once it falls
 * behind. A hit unfreezes rotation, tells the Loader to stop moving the parent and later swaps the
 * capsule collider for a convex mesh collider. It also spawns an explosion and a single fire,
 * which UpdateFireLocation keeps on the car. A player hit additionally launches an invisible cube
 * with a force that depends on the player's steering. CheckAndReset restores colliders and flags
 * and deactivates the object once it is 13 units behind the player or below y 0.2.
 */
using UnityEngine;

public class Tuktuk1DesertCollision : MonoBehaviour
{
	public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;

	public Loader loaderRef;
	public GameObject explosion, fire;
	public Rigidbody rb;
	public AudioClip bulletHitSound, explosionSound, softExplosionSound;

	private GameObject fireGO;
    private GameObject explosionOfCar;
	private bool playerHit, worldObjectHit;
	private MeshCollider meshColl;
	private BoxCollider explosionOfCarBoxCollider;
	private Rigidbody explosionOfCarRB;
	private Renderer explosionOfCarRenderer;
	private CapsuleCollider capsuleColl;
	private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
	private int rand0_x, rand0_y, rand0_z;
	private Vector3 transPos;


	// Use this for initialization
	void Start ()
	{
		// The rigidbody may sit on this object or on a child.
		rb = GetComponentInChildren<Rigidbody>();
		capsuleColl = GetComponent<CapsuleCollider>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
		// A mesh collider on a non-kinematic rigidbody must be convex in Unity; it starts disabled
		// so the capsule handles collisions until a hit.
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
		meshColl.enabled = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
		{
			// The collider swap runs at 0.2 s and again at 0.5 s; TurnOffCapsuleCollider checks
			// each collider's state first, so the second call changes nothing.
			Invoke ("TurnOffCapsuleCollider", 0.2f);
			loaderRef.setMovingObjectToNotMoving (transform.parent.name);
			rb.velocity = new Vector3 (0,0,0);
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;

			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			// A GameObject tests false when it is null or destroyed, so a car that is already
			// burning gets no second fire and no second set of repeats.
			if (!fireGO)
			{
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y  + 0.05f, transPos.z), Quaternion.Euler(270,0,0));
				InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);
				InvokeRepeating ("CheckAndReset", 1.0f, 0.1f);
			}
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			CarExplosion (otherObject.transform);
			Invoke ("TurnOffCapsuleCollider", 0.5f);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
			loaderRef.CarRanInto();
		}

		// This is checked after the player branch, so a player hit in the same call already blocks
		// it; world hits happen once until CheckAndReset.
		if ((worldObjectHit == false) && (playerHit == false))
		{
			if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag)
				|| otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag))
			{
				// Velocity is zeroed 0.1 s later rather than at once, and the quieter
				// softExplosionSound plays.
				Invoke ("SetCarVelocityToZero", 0.1f);
				rb.freezeRotation = false;
				loaderRef.setMovingObjectToNotMoving (transform.parent.name);

				transPos = transform.position;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
				
				if (!fireGO)
				{
					fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270, 0, 0));
					InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);
					InvokeRepeating ("CheckAndReset", 1.0f, 0.2f);
				}

				Invoke ("TurnOffCapsuleCollider", 0.2f);
				AudioSource.PlayClipAtPoint (softExplosionSound, transPos);
				worldObjectHit = true;
			}
		}

		if (otherObject.CompareTag (Loader.bulletTag))
		{
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
		}

	}

	void TurnOffCapsuleCollider()
	{
		// Enables the mesh collider before disabling the capsule, so the car is not left without
		// an active collider between the two steps.
		if (!meshColl.enabled)
		{
			meshColl.enabled = true;
		}
		if (capsuleColl.enabled == true)
		{
			capsuleColl.enabled = false;
		}
	}

	private void SetCarVelocityToZero()
	{
		rb.velocity = new Vector3 (0,0,0);
	}
	private void CarExplosion(Transform otherObjectTransform)
	{
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
		explosionOfCarRB.mass = 5;

		// Integer Random.Range excludes the maximum, so the default force is x in -350..349, y in
		// 4000..4499 and z in 1200..1399.
		rand0_x = Random.Range (-350,350);
		rand0_y = Random.Range(4000,4500);
		rand0_z = Random.Range (1200,1400);

		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;

		// Speeding up gives y 4900..5499 and z 1100..1599 when turning, else y 5500..5999 and z
		// 1300..1799. Slowing down gives y 2800..3199 and z 600..799 when turning, else y
		// 3000..3399 and z 500..699. The later ifs win, so slowing overrides speeding and right
		// overrides left.
		if (needToSpeedUp)
		{
			if (needToBeRotatedLeft || needToBeRotatedRight) 
			{
				rand0_y = Random.Range(4900,5500);
				rand0_z = Random.Range (1100,1600);
			}
			else
			{
				rand0_y = Random.Range(5500,6000);
				rand0_z = Random.Range (1300,1800);
			}
		}

		if (needToSlowDown)
		{
			if (needToBeRotatedLeft || needToBeRotatedRight) 
			{
				rand0_y = Random.Range(2800,3200);
				rand0_z = Random.Range (600,800);
			}
			else
			{
				rand0_y = Random.Range(3000,3400);
				rand0_z = Random.Range (500,700);
			}
		}

		if (needToBeRotatedLeft)
		{
			rand0_x = Random.Range (-1700,-1300);
		}

		if (needToBeRotatedRight)
		{
			rand0_x = Random.Range (1300,1700);
		}

		explosionOfCarRB.AddForceAtPosition (new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z) );
	}

	private void RemoveBoxColliderFromExplosion()
	{
		explosionOfCarBoxCollider.enabled = false;
	}

	private void CheckAndReset()
	{
		transPos = transform.position;
		if ((transPos.z < Loader.playerZPositionInt - 13) || transPos.y < 0.2f)
		{
			Destroy (fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			rb.freezeRotation = true;
			// Deactivating hides the car; the capsule collider is re-enabled and rotation
			// re-frozen, which restores the pre-hit collider setup.
			gameObject.SetActive (false);
			capsuleColl.enabled = true;
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
		}
	}

	private void UpdateFireLocation()
	{
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
