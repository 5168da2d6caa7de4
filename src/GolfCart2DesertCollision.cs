using UnityEngine;

/// <summary>
/// attach to Golf Cart Prefab. Used to check if player ran into the Golf Cart Prefab 
/// </summary>
public class GolfCart2DesertCollision : MonoBehaviour {

	//reference to the Race Opponents Characters that are placed on the scene. The Characters either turn on or off based on weather the player won or lost
	public GameObject characterPlaceHolderObject;

	public GameObject pinsPlaceHolderObject, uniPlaceHolderObject;

	//creates the explosion when the player dies
	public GameObject cubeForCarExplosion;

	//reference to the loader script
	public Loader loaderRef;

	//reference to explosion that is placed in the world when the explosion goes off
	public GameObject explosion;

	//reference to fire prefab when a car explodes
	public GameObject fire;

	private GameObject fireGO, explosionOfCar;

	private bool playerHit, worldObjectHit;

	//reference to rigidbody component
	public Rigidbody rb;

	public AudioClip bulletHitSound, explosionSound, softExplosionSound;

	private MeshCollider meshColl;

	private BoxCollider explosionOfCarBoxCollider;
	private Rigidbody explosionOfCarRB;
	private Renderer explosionOfCarRenderer;

	private CapsuleCollider capsuleColl;

	//used to check weather the upcar should be rotate or not. Used for car explosions
	private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;

	//the amount of force the explosion is set to
	private int rand0_x, rand0_y, rand0_z;

	//used to store the current position
	private Vector3 transPos;

	/// <summary>
	/// Runs once per instance. The mesh collider added here is kept disabled and is only switched
	/// on after a crash. A later reactivation does not add a second one.
	/// </summary>
	void Start() {
		
		rb = GetComponentInChildren<Rigidbody> ();

		capsuleColl = GetComponent<CapsuleCollider> ();

		// The rigidbody starts kinematic, so physics does not move the car before a crash.
		rb.isKinematic = true;

		playerHit = false;
		worldObjectHit = false;

		//add mesh collider the the Golf Cart
		meshColl = gameObject.AddComponent<MeshCollider>();
		// A convex mesh collider is needed for it to work alongside a rigidbody.
		meshColl.convex = true; //makes collider travels with the object
		meshColl.enabled = false; //turn off mesh collider
	}

	private void OnTriggerEnter(Collider otherObject)
	{
		// Both this branch and the soft-crash branch below set their flag early. While a crash is
		// in progress, repeated trigger contacts are ignored until CheckAndReset clears the flags.
		if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
		{
			loaderRef.setMovingObjectToNotMoving (transform.parent.name);

			//stop the Golf Car since it will fly
			rb.velocity = new Vector3 (0, 0, 0);
			rb.freezeRotation = false;
		
			//turn off other characters
			characterPlaceHolderObject.SetActive (false);

			// These placeholders are turned off here. Pins and unicorn are spawned again by the
			// Loader further down.
			uniPlaceHolderObject.SetActive (false);

			pinsPlaceHolderObject.SetActive (false);

			//lose race
			PlayerController.playerDead = true;

			//create explosion where the player is placed
			transPos = transform.position;
			// The explosion spawns 0.5 units above the car and keeps the car's rotation.
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

			//create fire at player location
			if (!fireGO)
			{
				// Only one fire per crash. The fireGO check also stops a second set of repeating
				// invokes from starting.
				fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

				//update fire so it is not removed
				InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);

				//check if Golf Cart should be destroyed
				InvokeRepeating("CheckAndReset", 1f, 0.1f);
			}

			// The sound plays at a fixed point, so it does not follow the car.
			AudioSource.PlayClipAtPoint (explosionSound, transPos);

			//drive golfCart off cliff
			CarExplosion(otherObject.transform);

			//turn off capsule collider
			Invoke("TurnOffCapsuleCollider", 0.5f);

			//instantiate Unicorn and pins
			loaderRef.playerDiedInstantiatePinsAndUni();

			//so player cannot die during this section
			playerHit = true;

			//tells Loader that car ran into player, so it adjust car speed (it will be positive 0.005 so it will catch up to player)
			loaderRef.CarRanInto();

		}

		// playerHit is already true after a player hit, so the same contact never also counts as a
		// soft crash.
		if (!worldObjectHit && !playerHit)
		{
			if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
			{

				// The stop is delayed by 0.1 s, so the car carries on briefly into the obstacle.
				Invoke("SetCarVelocityToZero", 0.1f);
				rb.freezeRotation = false;

				//turn on mesh collider
				if (!meshColl.enabled)
				{
					meshColl.enabled = true;
				}	

				//always move with World
				loaderRef.setMovingObjectToNotMoving (transform.parent.name);

				//create explosion where the player is placed
				transPos = transform.position;
				// This uses the same offset as the player crash, but there is no thrown wreck
				// piece and the sound is softer.
				Instantiate (explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

				if (!fireGO)
				{
					fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

					//update fire so it is not removed
					InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);

					//check if Golf Cart should be destroyed
					InvokeRepeating("CheckAndReset", 1f, 0.2f);
				}
			
				//turn off capsule coll
				Invoke("TurnOffCapsuleCollider", 0.2f);

				//play soft explosion sound
				AudioSource.PlayClipAtPoint (softExplosionSound, transPos);

				//do not allow the player to hit a meteor more than once
				worldObjectHit = true;
			}
		}

		//player hits bullet so destroy
		if (otherObject.CompareTag (Loader.bulletTag))
		{
			//turn off motion of Bullet and destroy it after two seconds
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

			//play bullet sound
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
		}
	}
	/// <summary>
	/// Swaps the capsule collider for the convex mesh collider. It is called after a delay so the
	/// initial contact is not repeated.
	/// </summary>
	private void TurnOffCapsuleCollider()
	{
		if (!meshColl.enabled)
		{
			meshColl.enabled = true;
		}

		if (capsuleColl.enabled)
		{
			capsuleColl.enabled = false;
		}
	}
	private void SetCarVelocityToZero()
	{
		rb.velocity = new Vector3 (0, 0, 0);
	}

	/// <summary>
	/// Throws an invisible wreck piece whose force depends on the player's steering flags at the
	/// moment of impact. The otherObjectTransform parameter is not read.
	/// </summary>
	private void CarExplosion(Transform otherObjectTransform)
	{
		//instantiate explosion piece without rotation
		explosionOfCar = Instantiate (cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));

		//turn off BoxCollider after 0.5f seconds so car will not hit a second time
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
		// The wreck's box collider is disabled after 0.5 s.
		Invoke("RemoveBoxColliderFromExplosion", 0.5f);

		//make body invisible
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;

		//add rigidbody to  explosionOfCar
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
		// With mass 5, a force of (0, 5500, 1300) gives a push of about 1100 upward and 260
		// forward per unit mass.
		explosionOfCarRB.mass = 5;

		//set default random force
		rand0_x = Random.Range (-350, 350);
		rand0_y = Random.Range (4000, 4500);
		rand0_z = Random.Range (1200, 1400);

		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;

		//make speed up positive
		if (needToSpeedUp)
		{
			if (needToBeRotatedLeft || needToBeRotatedRight)
			{
				rand0_y = Random.Range (4900, 5500);
				rand0_z = Random.Range (1100, 1600);
			}
			else
			{
				rand0_y = Random.Range (5500, 6000);
				rand0_z = Random.Range (1300, 1800);
			}
		}

		//make slow down
		if (needToSlowDown)
		{
			// If both speed-up and slow-down are set, this block runs last, so slow-down wins.
			if (needToBeRotatedLeft || needToBeRotatedRight)
			{
				rand0_y = Random.Range (2800, 3200);
				rand0_z = Random.Range (600, 800);
			}
			else
			{
				rand0_y = Random.Range (3000, 3400);
				rand0_z = Random.Range (500, 700);
			}
		}
			
		//make go to the left
		if (needToBeRotatedLeft)
		{
			rand0_x = Random.Range(-1700, -1300);
		}

		//make go to the right
		if (needToBeRotatedRight)
		{
			// If both left and right are set, right wins. With no turn, x stays at the small
			// default spread.
			rand0_x = Random.Range(1300, 1700);
		}

		//set force to the RB
		explosionOfCarRB.AddForceAtPosition
		(
			new Vector3(rand0_x, rand0_y, rand0_z),
			new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z)
		);

	}

	private void RemoveBoxColliderFromExplosion()
	{
		explosionOfCarBoxCollider.enabled = false;
	}

	//check if Golf Cart is away from player to be destroyed
	//also check when fire should be destroyed
	private void CheckAndReset()
	{
		transPos = transform.position;

		// The car resets once it is 13 units behind the player or has dropped below y 0.2. For
		// example, with the player at z 100 it resets when z < 87.
		if (transPos.z < (Loader.playerZPositionInt - 13f) || transPos.y < 0.2f)
		{
			//destroy fire that is update when car runs into player but car disappears out of view
			Destroy (fireGO);

			//reset these animation variables to false so car can run into another race opponent or player
			worldObjectHit = false;
			// Clearing both flags lets the pooled car crash again after it is reused.
			playerHit = false;

			//turn off mesh collider
			meshColl.enabled = false;

			//override rotation
			rb.freezeRotation = true;

			// The capsule collider is re-enabled after deactivation. It takes effect when the
			// object is shown again.
			gameObject.SetActive (false);

			//turn on capsule collider again when shown again
			capsuleColl.enabled = true;

			//don't update the fire any more
			CancelInvoke ("UpdateFireLocation");

			//don't check weather it should be destroyed ever again
			CancelInvoke ("CheckAndReset");
		}
	}

	/// <summary>
	/// Called every 0.02 s so the fire stays 0.05 units above the moving car.
	/// </summary>
	private void UpdateFireLocation()
	{
		transPos = transform.position;

		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y+0.05f, transPos.z);
	}
}
