/*
 * Handles a car hitting the player, another world object or a bullet. On a player hit it stops the
 * car, frees its rotation, turns on a convex MeshCollider added in Start and kills the player. It
 * also spawns an explosion with a trailing fire and throws an invisible cube with a random force
 * shaped by the player's speed and turn flags. A world-object hit gives a softer crash without a
 * kill. Both paths schedule CheckAndReset, which removes the fire, clears both flags and
 * deactivates the car once it has dropped behind the player or sunk.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class Car2Collision : MonoBehaviour {


	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;

	public Loader loaderRef;

    public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;

	public AudioClip bulletHitSound;
	public AudioClip explosionSound;
	public AudioClip softExplosionSound;


	private GameObject fireGO, explosionOfCar;
	private bool playerHit;
	private bool worldObjectHit;
	private MeshCollider meshColl;
	private BoxCollider explosionOfCarBoxCollider;
	private Rigidbody explosionOfCarRB;
	private Renderer explosionOfCarRenderer;


	private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
	private int rand0_x, rand0_y, rand0_z;

	private Vector3 transPos;


	void Start () {
		// The Rigidbody may sit on a child object, since children are searched too. It starts
		// kinematic.
		rb = GetComponentInChildren<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
		// Added once and kept disabled until a crash. CheckAndReset turns it off again.
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
		meshColl.enabled = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.playerTag))
		{
			if (!playerHit)
			{
				if (!meshColl.enabled)
				{
					meshColl.enabled = true;
				}
				// The Loader looks the car up by its parent's name to stop its movement; the
				// velocity is also zeroed here directly.
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				rb.velocity = new Vector3(0f, 0f, 0f);
				rb.freezeRotation = false;
				characterPlaceHolderObject.SetActive(false);
				uniPlaceHolderObject.SetActive(false);
				pinsPlaceHolderObject.SetActive(false);
				PlayerController.playerDead = true;
				transPos = transform.position;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
				// Prevents a second fire and duplicate timers when the world-object path already
				// created them. A destroyed fire compares as null in Unity, so a later crash after
				// reset spawns a fresh one.
				if (!fireGO)
				{
					fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
					InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
					// On this path the reset check begins after 1 s and repeats every 0.1 s.
					InvokeRepeating("CheckAndReset", 1f, 0.1f);
				}

				AudioSource.PlayClipAtPoint(explosionSound, transPos);

				CarExplosion(otherObject.transform);

				loaderRef.playerDiedInstantiatePinsAndUni();
				playerHit = true;

				loaderRef.CarRanInto();
			}
		}

		// Once either flag is set, this block is skipped, so a world-object crash cannot follow
		// the player crash or happen twice.
		if (!worldObjectHit && !playerHit)
		{

			if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
			{
				// Stopping is delayed by 0.1 s, unlike the immediate stop on the player path.
				Invoke("SetCarVelocityToZero", 0.1f);
				rb.freezeRotation = false;
				if (!meshColl.enabled)
				{
					meshColl.enabled = true;
				}
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				transPos = transform.position;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
				if (!fireGO)
				{
					fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
					InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
					// On this path the reset check begins after 1 s and repeats every 0.2 s.
					InvokeRepeating("CheckAndReset", 1f, 0.2f);
				}

				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

				worldObjectHit = true;
			}
		}

		// Every bullet entry frees the bullet and plays the sound; no flag limits it.
		if (otherObject.CompareTag(Loader.bulletTag))
		{
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
		}


	}

	void ResetBulletBool()
	{

	}

	void SetCarVelocityToZero()
	{
		rb.velocity = new Vector3(0f,0f,0f);
	}

	/// <summary>
	/// The hidden cube is placed 0.336 below and 0.15 behind the car and pushed at its own
	/// position. With integer Random.Range excluding the maximum, the default force lies in x
	/// [-350,350), y [4000,4500) and z [1200,1400).
	/// </summary>
	void CarExplosion(Transform otherObjectTransform)
	{
		explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The box collider is disabled after 0.5 s, so the cube collides only during that first
        // half second.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
		explosionOfCarRB.mass = 5f;

		rand0_x = UnityEngine.Random.Range(-350, 350);
		rand0_y = UnityEngine.Random.Range(4000, 4500);
		rand0_z = UnityEngine.Random.Range(1200, 1400);

		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;



		// Example: slowing down without turning gives y in [3000,3400) and z in [500,700), with x
		// kept in [-350,350). If both speed flags are set, the slow-down ranges overwrite the
		// speed-up ones.
		if (needToSpeedUp)
		{
			if (needToBeRotatedLeft || needToBeRotatedRight)
			{
				rand0_y = UnityEngine.Random.Range(4900, 5500);
				rand0_z = UnityEngine.Random.Range(1100, 1600);
			}
			else
			{
				rand0_y = UnityEngine.Random.Range(5500, 6000);
				rand0_z = UnityEngine.Random.Range(1300, 1800);
			}
		}

		if (needToSlowDown)
		{
			if (needToBeRotatedLeft || needToBeRotatedRight)
			{
				rand0_y = UnityEngine.Random.Range(2800, 3200);
				rand0_z = UnityEngine.Random.Range(600, 800);
			}
			else
			{
				rand0_y = UnityEngine.Random.Range(3000, 3400);
				rand0_z = UnityEngine.Random.Range(500, 700);
			}
		}

		if (needToBeRotatedLeft)
		{
			rand0_x = UnityEngine.Random.Range(-1700, -1300);
		}

		// When both turn flags are set, this right-turn range replaces the left one because it
		// runs last.
		if (needToBeRotatedRight)
		{
			rand0_x = UnityEngine.Random.Range(1300, 1700);
		}

		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));

	}

	void RemoveBoxColliderFromExplosion()
	{
		explosionOfCarBoxCollider.enabled = false;
	}

	void CheckAndReset()
	{
		// Check if fire is beyond the player bound, destroy it, reset bool.
		transPos = transform.position;
		// Example: with playerZPositionInt at 60, the reset runs once z is below 47, or as soon as
		// the car drops below y 0.2.
		if (transPos.z < Loader.playerZPositionInt - 13f || transPos.y < 0.2f)
		{
			Destroy(fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			rb.freezeRotation = true;
			gameObject.SetActive(false);
			CancelInvoke("UpdateFireLocation");
			CancelInvoke("CheckAndReset");
		}
	}

	void UpdateFireLocation()
	{
		transPos = transform.position; 
		// Uses the car's world position as localPosition, which is the same thing because the fire
		// has no parent.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
