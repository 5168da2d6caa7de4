/*
 * Drives an enemy body around a small rectangular loop with physics forces, and turns it into a
 * tumbling wreck when something hits it. FixedUpdate pushes along the leg whose direction flag is
 * set. At a leg's limit, a Stop method zeroes velocity and a chain of delayed Invokes rotates the
 * body in 30-degree steps before setting the next flag. Any hit swaps to the mesh collider and
 * unfreezes rotation, which ends the patrol because FixedUpdate requires frozen rotation; a player
 * hit also spawns an explosion, fire and a force-pushed cube. CheckAndReset disarms everything
 * once the body falls behind the player or drops low.
 */
using UnityEngine;

public class Scorpion1 : MonoBehaviour
{
	public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;

	public Loader loaderRef;
	public GameObject explosion, fire;
	public Rigidbody rb;
	public AudioClip explosionSound, hitSound;

	private GameObject fireGO;
    private GameObject explosionOfObject;
	private bool playerHit;
	private bool movingLeftBool, movingRightBool, movingUpBool, movingDownBool, movingBool;
	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;
	private Vector3 movingForce;
	/// <summary>
	/// Caps the left leg's x speed at 3.5; the other three legs allow twice that, 7.
	/// </summary>
	private float speedLimit;
	private BoxCollider explosionOfObjectBoxCollider;
	private Rigidbody explosionOfObjectRB;
	private Renderer explosionOfObjectRenderer;
	/// <summary>
	/// These are fixed when the patrol starts: for a start z of 10, the up leg stops at z &gt;=
	/// 11.85 (10 + 1.75 + 0.1) and the down leg at z &lt;= 9.9.
	/// </summary>
	private float upZPosition, downZPosition, zBuffer;
	private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
	private float rand0_x, rand0_y, rand0_z;
	/// <summary>
	/// Shared by every method; Explosion reads it, so OnTriggerEnter must set it before calling
	/// Explosion.
	/// </summary>
	private Vector3 transPos;

	// Use this for initialization
	void Start ()
	{
		rb = GetComponent<Rigidbody>();
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		speedLimit = 3.5f;
		zBuffer = 0.1f;
		movingBool = false;
		movingLeftBool = false;
		movingRightBool = false;
	}

	/// <summary>
	/// Every tag branch swaps the capsule collider for the mesh collider and unfreezes rotation, so
	/// the body stops patrolling and tumbles; only the player branch is limited to once per reset
	/// by playerHit.
	/// </summary>
	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			movingBool = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;

			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y  + 0.05f, transPos.z), Quaternion.Euler(270,0,0));
			// Keeps the fire 0.05 above the body every 0.02 s until CheckAndReset cancels it.
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			Explosion(otherObject.transform);
			playerHit = true;
		}

		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag))
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			movingBool = false;
		}

		if (otherObject.CompareTag (Loader.bulletTag) || otherObject.CompareTag (Loader.bulletAfterDiedTag))
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			movingBool = false;
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
		}
	}

	void FixedUpdate()
	{
		// Hits unfreeze rotation and CheckAndReset sets isKinematic, so either one stops the whole
		// patrol.
		if (rb.freezeRotation == true && rb.isKinematic == false)
		{
			transPos = transform.position;
			//start the moving of the object
			if (movingBool == false)
			{
				// On the first pass only, this faces yaw 270, opens the left leg, anchors the
				// loop's z limits at the current position and starts CheckAndReset every second.
				transform.rotation = Quaternion.Euler (0, 270, 0);
				movingBool = true;
				movingLeftBool = true;
				upZPosition = transPos.z + 1.75f + zBuffer;
				downZPosition = transPos.z - zBuffer;
				InvokeRepeating ("CheckAndReset", 1.0f, 1.0f);
			}

			//move left
			if (( movingBool == true) && (movingLeftBool == true) && (transPos.x <= 3.1f))
			{
				StopMovingLeftAndTurnUp ();
			}
			else if ((movingBool == true) && (movingLeftBool == true) && (transPos.x > 3.1f))
			{
				movingForce = new Vector3 (-6, 3, 0);
				if (rb.velocity.x >= -speedLimit)
				{
					rb.AddForce (movingForce);
				}
			}

			//move up
			if ((movingBool == true) && (movingUpBool == true) && (transPos.z >= upZPosition))
			{
				StopMovingUpAndTurnRight ();
			}
			else if ((movingBool == true) && (movingUpBool == true) && (transPos.z < upZPosition))
			{
				movingForce = new Vector3 (0, 3, 10);
				if (rb.velocity.z <= (2 * speedLimit))
				{
					rb.AddForce (movingForce);
				}
			}

			//move right
			if ((movingBool == true) && (movingRightBool == true) && (transPos.x >= 4.1f))
			{
				StopMovingRightAndTurnDown ();
			}
			else if ((movingBool == true) && (movingRightBool == true) && (transPos.x < 4.1f))
			{
				movingForce = new Vector3 (10, 3, 0);
				if (rb.velocity.x <= (2 * speedLimit))
				{
					rb.AddForce (movingForce);
				}
			}

			//move down
			if ((movingBool == true) && (movingDownBool == true) && (transPos.z <= downZPosition))
			{
				StopMovingDownAndTurnLeft ();
			}
			else if ((movingBool == true) && (movingDownBool == true) && (transPos.z > downZPosition))
			{
				movingForce = new Vector3 (0, 3, -10);
				if (rb.velocity.z >= (2 * -speedLimit))
				{
					rb.AddForce (movingForce);
				}
			}

			// A body with exactly zero vertical velocity gets a 100-unit upward push; this also
			// runs during turns, when no leg applies force.
			if (rb.velocity.y == 0)
			{
				rb.AddForce (new Vector3 (0, 100, 0));
			}
		}
	}

	void CheckAndReset()
	{
		transPos = transform.position;
		// With Loader.playerZPositionInt at 100, this fires once z drops below 87; y under 0.2
		// also triggers it.
		if ((transPos.z < Loader.playerZPositionInt - 13) || transPos.y < 0.2f)
		{
			Destroy (fireGO);
			playerHit = false;
			movingBool = false;
			movingLeftBool = false;
			movingRightBool = false;
			movingUpBool = false;
			movingDownBool = false;
			meshColl.enabled = false;
			// A kinematic body fails FixedUpdate's guard, which halts the patrol.
			rb.isKinematic = true;
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
			// Cancels pending turn steps so that none of them sets a direction flag after the
			// reset.
			foreach (string turnStep in new string[] {
				"StopMovingLeftAndTurnUp1", "StopMovingLeftAndTurnUp2", "StopMovingLeftAndTurnUp3", "StopMovingLeftAndTurnUp4",
				"StopMovingUpAndTurnRight1", "StopMovingUpAndTurnRight2", "StopMovingUpAndTurnRight3", "StopMovingUpAndTurnRight4",
				"StopMovingRightAndTurnDown1", "StopMovingRightAndTurnDown2", "StopMovingRightAndTurnDown3", "StopMovingRightAndTurnDown4",
				"StopMovingDownAndTurnLeft1", "StopMovingDownAndTurnLeft2", "StopMovingDownAndTurnLeft3", "StopMovingDownAndTurnLeft4" })
			{
				CancelInvoke (turnStep);
			}
		}
	}

	/// <summary>
	/// Steps 1 to 3 turn yaw from 270 to 0 at 0.05, 0.03 and 0.03 s intervals, and step 4 sets
	/// movingUpBool 0.05 s later, about 0.16 s in all; the other three Stop chains use the same
	/// timing for their quarter turns.
	/// </summary>
	private void StopMovingLeftAndTurnUp()
	{
		movingLeftBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingLeftAndTurnUp1", 0.05f);
	}

	private void StopMovingLeftAndTurnUp1()
	{
		transform.rotation = Quaternion.Euler (0, 300, 0);
		Invoke ("StopMovingLeftAndTurnUp2", 0.03f);
	}

	private void StopMovingLeftAndTurnUp2()
	{
		transform.rotation = Quaternion.Euler (0, 330, 0);
		Invoke ("StopMovingLeftAndTurnUp3", 0.03f);
	}

	private void StopMovingLeftAndTurnUp3()
	{
		transform.rotation = Quaternion.Euler (0, 0, 0);
		Invoke ("StopMovingLeftAndTurnUp4", 0.05f);
	}

	private void StopMovingLeftAndTurnUp4()
	{
		movingUpBool = true;
	}

	private void StopMovingUpAndTurnRight()
	{
		movingUpBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingUpAndTurnRight1", 0.05f);
	}

	private void StopMovingUpAndTurnRight1()
	{
		transform.rotation = Quaternion.Euler (0, 30, 0);
		Invoke ("StopMovingUpAndTurnRight2", 0.03f);
	}

	private void StopMovingUpAndTurnRight2()
	{
		transform.rotation = Quaternion.Euler (0, 60, 0);
		Invoke ("StopMovingUpAndTurnRight3", 0.03f);
	}

	private void StopMovingUpAndTurnRight3()
	{
		transform.rotation = Quaternion.Euler (0, 90, 0);
		Invoke ("StopMovingUpAndTurnRight4", 0.05f);
	}

	private void StopMovingUpAndTurnRight4()
	{
		movingRightBool = true;
	}

	private void StopMovingRightAndTurnDown()
	{
		movingRightBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingRightAndTurnDown1", 0.05f);
	}

	private void StopMovingRightAndTurnDown1()
	{
		transform.rotation = Quaternion.Euler (0, 120, 0);
		Invoke ("StopMovingRightAndTurnDown2", 0.03f);
	}

	private void StopMovingRightAndTurnDown2()
	{
		transform.rotation = Quaternion.Euler (0, 150, 0);
		Invoke ("StopMovingRightAndTurnDown3", 0.03f);
	}

	private void StopMovingRightAndTurnDown3()
	{
		transform.rotation = Quaternion.Euler (0, 180, 0);
		Invoke ("StopMovingRightAndTurnDown4", 0.05f);
	}

	private void StopMovingRightAndTurnDown4()
	{
		movingDownBool = true;
	}

	private void StopMovingDownAndTurnLeft()
	{
		movingDownBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingDownAndTurnLeft1", 0.05f);
	}

	private void StopMovingDownAndTurnLeft1()
	{
		transform.rotation = Quaternion.Euler (0, 210, 0);
		Invoke ("StopMovingDownAndTurnLeft2", 0.03f);
	}

	private void StopMovingDownAndTurnLeft2()
	{
		transform.rotation = Quaternion.Euler (0, 240, 0);
		Invoke ("StopMovingDownAndTurnLeft3", 0.03f);
	}

	private void StopMovingDownAndTurnLeft3()
	{
		transform.rotation = Quaternion.Euler (0, 270, 0);
		Invoke ("StopMovingDownAndTurnLeft4", 0.05f);
	}

	private void StopMovingDownAndTurnLeft4()
	{
		movingLeftBool = true;
	}

	private void Explosion(Transform otherObjectTransform)
	{
        // The cube spawns 0.1 below and 0.15 behind transPos, with its renderer hidden and a
        // rigidbody of mass 5; its box collider is switched off after 0.5 s.
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x,transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
		explosionOfObjectRenderer.enabled = false;
		explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
		explosionOfObjectRB.mass = 5;

		// The multiplier halves every range, so the default force is x in [-75, 25], y in [1900,
		// 2400] and z in [900, 1100].
		float mutiplier = 0.5f;
		rand0_x = Random.Range(-150.0f * mutiplier, 50.0f * mutiplier);
		rand0_y = Random.Range(3800.0f * mutiplier, 4800.0f * mutiplier);
		rand0_z = Random.Range(1800.0f * mutiplier, 2200.0f * mutiplier);

		// The player's steering flags pick the ranges; the ifs run in order, so slowing down
		// overrides speeding up and a right turn overrides a left one.
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;

		if (needToSpeedUp)
		{
			// Speeding up gives y in [2600, 3250] and z in [1250, 1600]; slowing down gives y in
			// [1250, 1750] and z in [750, 850]; turning left gives x in [-500, -350] and turning
			// right x in [100, 150].
			rand0_y = Random.Range(5200.0f * mutiplier, 6500.0f * mutiplier);
			rand0_z = Random.Range(2500.0f * mutiplier, 3200.0f * mutiplier);
		}

		if (needToSlowDown)
		{
			rand0_y = Random.Range(2500.0f * mutiplier, 3500.0f * mutiplier);
			rand0_z = Random.Range(1500.0f * mutiplier, 1700.0f * mutiplier);
		}

		if (needToBeRotatedLeft)
		{
			rand0_x = Random.Range(-1000.0f * mutiplier, -700.0f * mutiplier);
		}

		if (needToBeRotatedRight)
		{
			rand0_x = Random.Range(200.0f * mutiplier, 300.0f * mutiplier);
		}

		// The force is applied at world height 0.15 rather than at the cube's own height, so
		// unless the two match, the push also spins the cube.
		explosionOfObjectRB.AddForceAtPosition (new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z) );
	}

	private void RemoveBoxColliderFromExplosion()
	{
		explosionOfObjectBoxCollider.enabled = false;
	}

	/// <summary>
	/// fireGO has no parent, so its local position is a world position.
	/// </summary>
	private void UpdateFireLocation()
	{
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
