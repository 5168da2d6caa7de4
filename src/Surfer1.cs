/*
 * Drives a surfer around a rectangular loop using physics forces and timed 30-degree turns, and
 * reacts to trigger contacts. The first FixedUpdate fixes the loop's z bounds from the starting
 * position and starts CheckAndReset. Each leg runs until it reaches a bound; a Stop method then
 * zeroes velocity and schedules a three-step turn whose last step enables the next leg. Any hit
 * unfreezes rotation, which stops FixedUpdate from pushing; a player hit also spawns an explosion,
 * fire and an invisible launched cube. CheckAndReset later parks the body as kinematic and cancels
 * pending turn and fire steps.
 */
using UnityEngine;

public class Surfer1 : MonoBehaviour {

	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	public AudioClip hitSound;

	GameObject fireGO;
	GameObject explosionOfObject;

	/// <summary>
	/// Guards the player-hit effects; CheckAndReset clears it.
	/// </summary>
	bool playerHit;
	/// <summary>
	/// While moving, at most one leg flag is set at a time; all are false during a turn.
	/// </summary>
	bool movingLeftBool, movingRightBool, movingUpBool, movingDownBool, movingBool;

	MeshCollider meshColl;
	CapsuleCollider capsuleColl;

	Vector3 movingForce, transPos;
	float speedLimit;

	BoxCollider explosionOfObjectBoxCollider;
	Rigidbody explosionOfObjectRB;
	Renderer explosionOfObjectRenderer;

	/// <summary>
	/// The loop's z bounds, fixed on the first moving frame with zBuffer as a margin.
	/// </summary>
	float upZPosition, downZPosition, zBuffer;

	/// <summary>
	/// Copies of the PlayerController flags, taken at explosion time to choose the launch force
	/// ranges.
	/// </summary>
	bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;

	float rand0_x, rand0_y, rand0_z;

	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody> ();
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent <MeshCollider> ();
		capsuleColl = GetComponent <CapsuleCollider> ();
		// The left leg is capped at 3.5; the other legs use twice this, 7.
		speedLimit = 3.5f;
		zBuffer = 0.1f;
		movingBool = false;
		movingLeftBool = false;
		movingRightBool = false;
	}

	void OnTriggerEnter(Collider otherObject) {
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			movingBool = false;
			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270, 0, 0));
			InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			// Explosion reads transPos, so it must run after transPos is set above.
			Explosion (otherObject.transform);
			playerHit = true;
			loaderRef.SecretSurferHit ();
		}

		// Unlike the player branch, obstacle and bullet contacts have no guard and repeat on every
		// entry.
		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag)) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			movingBool = false;
		}

		if (otherObject.CompareTag (Loader.bulletTag) || otherObject.CompareTag (Loader.bulletAfterDiedTag)) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			movingBool = false;
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
		}
	}

	void FixedUpdate () {
		// Driving stops once a hit unfreezes rotation or CheckAndReset makes the body kinematic.
		if ((rb.freezeRotation) && !rb.isKinematic) {
			transPos = transform.position;
			if (!movingBool) {
				transform.rotation = Quaternion.Euler (0f, 270f, 0f);
				movingBool = true;
				movingLeftBool = true;
				// Example: starting at z 20, the up leg ends at 21.85 and the down leg at 19.9, so
				// the loop spans 1.95 in z.
				upZPosition = transPos.z + 1.75f + zBuffer;
				downZPosition = transPos.z - zBuffer;
				// Started each time movement begins; CheckAndReset cancels it when the reset
				// fires.
				InvokeRepeating ("CheckAndReset", 1f, 1f);
			}

			if (movingBool && movingLeftBool) {
				// The left leg ends at x 3.1 and the right leg at x 4.1, so the loop is one unit
				// wide.
				if (transPos.x <= 3.1f) {
					StopMovingLeftAndTurnUp ();
				} else if (transPos.x > 3.1f) {
					movingForce = new Vector3 (-6f, 3f, 0);
					if (rb.velocity.x >= -speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}

			if (movingBool && movingUpBool) {
				if (transPos.z >= upZPosition) {
					StopMovingUpAndTurnRight ();
				} else if (transPos.z < upZPosition) {
					movingForce = new Vector3 (0f, 3f, 10f);
					if (rb.velocity.z <= (2f * speedLimit)) {
						rb.AddForce (movingForce);
					}
				}
			}

			if (movingBool && movingRightBool) {
				if (transPos.x >= 4.1f) {
					StopMovingRightAndTurnDown ();
				} else if (transPos.x < 4.1f) {
					movingForce = new Vector3 (10f, 3f, 0);
					if (rb.velocity.x <= (2f * speedLimit)) {
						rb.AddForce (movingForce);
					}
				}
			}

			if (movingBool && movingDownBool) {
				if (transPos.z <= downZPosition) {
					StopMovingDownAndTurnLeft ();
				} else if (transPos.z > downZPosition) {
					movingForce = new Vector3 (0f, 3f, -10f);
					if (rb.velocity.z >= (2f * -speedLimit)) {
						rb.AddForce (movingForce);
					}
				}
			}
			// A vertical velocity of exactly zero gets an upward push of 100 on this step.
			if (rb.velocity.y == 0) {
				rb.AddForce (new Vector3 (0f, 100f, 0f));
			}
		}
	}

	void CheckAndReset () {
		transPos = transform.position;
		// Example: with playerZPositionInt at 50 this resets once z falls below 37, or whenever
		// the body drops under height 0.2.
		if(transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f) {
			Destroy (fireGO);
			playerHit = false;
			movingBool = false;
			movingLeftBool = false;
			movingRightBool = false;
			movingUpBool = false;
			movingDownBool = false;
			meshColl.enabled = false;
			// Being kinematic makes FixedUpdate skip driving. Pending turn steps are cancelled
			// because they do not check the frozen flag and would otherwise set leg flags.
			rb.isKinematic = true;
			CancelInvoke ("StopMovingLeftAndTurnUp1");
			CancelInvoke ("StopMovingLeftAndTurnUp2");
			CancelInvoke ("StopMovingLeftAndTurnUp3");
			CancelInvoke ("StopMovingLeftAndTurnUp4");
			CancelInvoke ("StopMovingUpAndTurnRight1");
			CancelInvoke ("StopMovingUpAndTurnRight2");
			CancelInvoke ("StopMovingUpAndTurnRight3");
			CancelInvoke ("StopMovingUpAndTurnRight4");
			CancelInvoke ("StopMovingRightAndTurnDown1");
			CancelInvoke ("StopMovingRightAndTurnDown2");
			CancelInvoke ("StopMovingRightAndTurnDown3");
			CancelInvoke ("StopMovingRightAndTurnDown4");
			CancelInvoke ("StopMovingDownAndTurnLeft1");
			CancelInvoke ("StopMovingDownAndTurnLeft2");
			CancelInvoke ("StopMovingDownAndTurnLeft3");
			CancelInvoke ("StopMovingDownAndTurnLeft4");
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
		}
	}

	/// <summary>
	/// Each turn zeroes the velocity, rotates 30 degrees after 0.05 s, makes two more 30-degree
	/// steps 0.03 s apart, and enables the next leg 0.05 s later, about 0.16 s in all. None of the
	/// steps recheck rotation or kinematic state.
	/// </summary>
	void StopMovingLeftAndTurnUp () {
		movingLeftBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingLeftAndTurnUp1", 0.05f);
	}

	void StopMovingLeftAndTurnUp1 () {
		transform.rotation = Quaternion.Euler (0f, 300f, 0f);
		Invoke ("StopMovingLeftAndTurnUp2", 0.03f);
	}

	void StopMovingLeftAndTurnUp2 () {
		transform.rotation = Quaternion.Euler (0f, 330f, 0f);
		Invoke ("StopMovingLeftAndTurnUp3", 0.03f);
	}
	void StopMovingLeftAndTurnUp3 () {
		transform.rotation = Quaternion.Euler (0f, 0f, 0f);
		Invoke ("StopMovingLeftAndTurnUp4", 0.05f);
	}

	void StopMovingLeftAndTurnUp4 () {
		movingUpBool = true;
	}

	/// <summary>
	/// Up to right: yaw 30, 60, 90.
	/// </summary>
	void StopMovingUpAndTurnRight () {
		movingUpBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingUpAndTurnRight1", 0.05f);
	}

	void StopMovingUpAndTurnRight1 () {
		transform.rotation = Quaternion.Euler (0f, 30f, 0f);
		Invoke ("StopMovingUpAndTurnRight2", 0.03f);
	}

	void StopMovingUpAndTurnRight2 () {
		transform.rotation = Quaternion.Euler (0f, 60f, 0f);
		Invoke ("StopMovingUpAndTurnRight3", 0.03f);
	}
	void StopMovingUpAndTurnRight3 () {
		transform.rotation = Quaternion.Euler (0f, 90f, 0f);
		Invoke ("StopMovingUpAndTurnRight4", 0.05f);
	}

	void StopMovingUpAndTurnRight4 () {
		movingRightBool = true;
	}

	/// <summary>
	/// Right to down: yaw 120, 150, 180.
	/// </summary>
	void StopMovingRightAndTurnDown () {
		movingRightBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingRightAndTurnDown1", 0.05f);
	}

	void StopMovingRightAndTurnDown1 () {
		transform.rotation = Quaternion.Euler (0f, 120f, 0f);
		Invoke ("StopMovingRightAndTurnDown2", 0.03f);
	}

	void StopMovingRightAndTurnDown2 () {
		transform.rotation = Quaternion.Euler (0f, 150f, 0f);
		Invoke ("StopMovingRightAndTurnDown3", 0.03f);
	}
	void StopMovingRightAndTurnDown3 () {
		transform.rotation = Quaternion.Euler (0f, 180f, 0f);
		Invoke ("StopMovingRightAndTurnDown4", 0.05f);
	}

	void StopMovingRightAndTurnDown4 () {
		movingDownBool = true;
	}

	/// <summary>
	/// Down to left: yaw 210, 240, 270, which closes the loop.
	/// </summary>
	void StopMovingDownAndTurnLeft () {
		movingDownBool = false;
		rb.velocity = Vector3.zero;
		Invoke ("StopMovingDownAndTurnLeft1", 0.05f);
	}

	void StopMovingDownAndTurnLeft1 () {
		transform.rotation = Quaternion.Euler (0f, 210f, 0f);
		Invoke ("StopMovingDownAndTurnLeft2", 0.03f);
	}

	void StopMovingDownAndTurnLeft2 () {
		transform.rotation = Quaternion.Euler (0f, 240f, 0f);
		Invoke ("StopMovingDownAndTurnLeft3", 0.03f);
	}
	void StopMovingDownAndTurnLeft3 () {
		transform.rotation = Quaternion.Euler (0f, 270f, 0f);
		Invoke ("StopMovingDownAndTurnLeft4", 0.05f);
	}

	void StopMovingDownAndTurnLeft4 () {
		movingLeftBool = true;
	}

	void Explosion(Transform otherObjectTransform) {
		// Spawns the cube 0.1 below and 0.15 behind the surfer. It is made invisible and given a
		// rigidbody of mass 5, so it acts as a hidden launched body.
		explosionOfObject = Instantiate (cubeForCarExplosion,
			new Vector3 (transPos.x, transPos.y - 0.1f, transPos.z - 0.15f),
			Quaternion.Euler (0f, 0f, 0f));
		explosionOfObjectBoxCollider = explosionOfObject.GetComponent <BoxCollider> ();
		// RemoveBoxColliderFromExplosion switches its box collider off 0.5 s later.
		Invoke ("RemoveBoxColliderFromExplosion", 0.5f);
		explosionOfObjectRenderer = explosionOfObject.GetComponent <Renderer> ();
		explosionOfObjectRenderer.enabled = false;
		explosionOfObjectRB = explosionOfObject.AddComponent <Rigidbody> ();
		explosionOfObjectRB.mass = 5f;
		// With mult at 0.5, the default force ranges are x -75 to 25, y 1900 to 2400 and z 900 to
		// 1100.
		float mult = 0.5f;
		rand0_x = Random.Range (-150f * mult, 50f * mult);
		rand0_y = Random.Range (3800f * mult, 4800f * mult);
		rand0_z = Random.Range (1800f * mult, 2200f * mult);

		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;

		// Later checks override earlier ones. Speed-up alone gives y 2600 to 3250 and z 1250 to
		// 1600; if slow-down is also set, its ranges (y 1250 to 1750, z 750 to 850) win.
		if (needToSpeedUp) {
			rand0_y = Random.Range (5200f * mult, 6500f * mult);
			rand0_z = Random.Range (2500f * mult, 3200f * mult);
		}

		if (needToSlowDown) {
			rand0_y = Random.Range (2500f * mult, 3500f * mult);
			rand0_z = Random.Range (1500f * mult, 1700f * mult);
		}

		// The rotation flags replace only x: left gives -500 to -350, right gives 100 to 150, and
		// right wins if both are set.
		if (needToBeRotatedLeft) {
			rand0_x = Random.Range (-1000f * mult, -700f * mult);
		}

		if (needToBeRotatedRight) {
			rand0_x = Random.Range (200f * mult, 300f * mult);
		}
		// Force is applied at the cube's x and z but at a fixed height of 0.15, which adds torque
		// whenever that differs from its centre height.
		explosionOfObjectRB.AddForceAtPosition (
			new Vector3 (rand0_x, rand0_y, rand0_z),
			new Vector3 (explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
	}

	void RemoveBoxColliderFromExplosion() {
		// Acts on the collider stored in the field, which is the most recently spawned cube's.
		explosionOfObjectBoxCollider.enabled = false;
	}

	void UpdateFireLocation () {
		// The fire has no parent, so its local position is its world position; it tracks the
		// surfer 0.05 above until CheckAndReset cancels this and destroys it.
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
