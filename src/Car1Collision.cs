/*
 * Handles a car hitting the player, another world object or a bullet. A player hit stops the car,
 * frees its rotation, enables a convex MeshCollider added in Start and kills the player. It also
 * spawns an explosion and a following fire, and launches an invisible cube with a random force
 * whose ranges depend on the player's speed and turn flags. A world-object hit plays a softer
 * crash without killing the player. Both paths start CheckAndReset, which destroys the fire,
 * clears both flags and deactivates the car once it is behind the player or low enough.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class Car1Collision : MonoBehaviour {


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
		// Searches children too, so the Rigidbody may live on a child object. It starts kinematic.
		rb = GetComponentInChildren<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
		// Created disabled and switched on only when a crash happens. CheckAndReset disables it
		// again.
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
				// Asks the Loader, by the parent's name, to stop moving this car; the velocity is
				// then zeroed directly as well.
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				rb.velocity = new Vector3(0f, 0f, 0f);
				rb.freezeRotation = false;
				characterPlaceHolderObject.SetActive(false);
				uniPlaceHolderObject.SetActive(false);
				pinsPlaceHolderObject.SetActive(false);
				PlayerController.playerDead = true;
				transPos = transform.position;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
				// Guards against a second fire and duplicate timers if the world-object path
				// already started them. Unity's overloaded null check treats a destroyed fire as
				// missing, so a crash after a reset can spawn a new one.
				if (!fireGO)
				{
					fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
					InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
					// On this path the reset check starts after 1 s and repeats every second.
					InvokeRepeating("CheckAndReset", 1f, 1f);
				}

				AudioSource.PlayClipAtPoint(explosionSound, transPos);

				CarExplosion(otherObject.transform);

				loaderRef.playerDiedInstantiatePinsAndUni();
				playerHit = true;

				loaderRef.CarRanInto();
			}
		}

		// Skipped once either hit has happened, so the softer crash cannot follow a player crash
		// or repeat itself.
		if (!worldObjectHit && !playerHit)
		{

			if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
			{
				// Velocity is cleared 0.1 s later, whereas the player path clears it at once.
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
					// On this path the reset check repeats every 0.1 s after a 1-second delay.
					InvokeRepeating("CheckAndReset", 1f, 0.1f);
				}

				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

				worldObjectHit = true;
			}
		}

		// Not gated by any flag: each bullet entry frees the bullet and plays the hit sound.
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
	/// Spawns the hidden cube just below and behind the car and pushes it with a force applied at
	/// its own position. Integer Random.Range excludes its maximum, so the default force is x in
	/// [-350,350), y in [4000,4500) and z in [1200,1400).
	/// </summary>
	void CarExplosion(Transform otherObjectTransform)
	{
		explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // Switching the box collider off after 0.5 s leaves the cube colliding only for that first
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



		// Example: speeding up while turning left gives y in [4900,5500) and z in [1100,1600), and
		// then x in [-1700,-1300). If both speed flags are set, the slow-down ranges win because
		// they are assigned second.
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

		// If both turn flags are set, the right-turn range wins because it is assigned last.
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
		// Example: with playerZPositionInt at 100, the reset runs once z is below 87, or sooner if
		// the car sinks below y 0.2.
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
		// Writes the world position into localPosition. The two match because the fire was
		// instantiated without a parent.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
