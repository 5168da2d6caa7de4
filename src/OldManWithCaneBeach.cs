/*
 * Drives a character that paces back and forth along the x axis using physics forces, turning in
 * timed 30-degree steps at each end, and reacts to trigger contacts. FixedUpdate pushes the
 * rigidbody only while its rotation is frozen. Every hit handler unfreezes rotation and swaps the
 * capsule collider for the mesh collider, which halts pacing and lets the body tumble. Each
 * chained turn step rechecks the frozen flag, so a hit during a turn ends the chain. Obstacle and
 * bullet hits start a once-per-second check that clears their state after the character falls 15
 * units behind the player.
 */
using UnityEngine;

public class OldManWithCaneBeach : MonoBehaviour {

	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	public AudioClip hitSound;

	GameObject fireGO;

	/// <summary>
	/// Set on the first player contact so the death effects and the loader call run only once;
	/// nothing in this class clears it.
	/// </summary>
	bool playerHit;
	/// <summary>
	/// movingBool marks that pacing has started. The forward and backward flags are both false
	/// during a turn, so FixedUpdate neither pushes nor retriggers a turn while the timed steps
	/// run.
	/// </summary>
	bool movingForwardBool, movingBackwardBool, movingBool;

	MeshCollider meshColl;
	CapsuleCollider capsuleColl;

	Vector3 movingForce, transPos;
	float speedLimit;

	/// <summary>
	/// Guards so that each kind of hit is handled once, until its position check clears it.
	/// </summary>
	bool bulletHit, WOHit;


	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody> ();
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider> ();
		capsuleColl = GetComponent<CapsuleCollider> ();
		speedLimit = 0.8f;
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;
		bulletHit = false;
		WOHit = false;
	}

	void OnTriggerEnter(Collider otherObject) {
		// Order matters here: transPos is captured before spawning, so the explosion sits 0.5 and
		// the fire 0.05 above that point. UpdateFireLocation then moves the fire onto the body
		// every 0.02 s and is not cancelled in this class.
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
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
			playerHit = true;
		}

		// Obstacles only unfreeze the body; no sound or effect is spawned for them.
		if ((otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag)) && !WOHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			InvokeRepeating ("WOHitCheckPosition", 1f, 1f);
			WOHit = true;
		}

		if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// The tag is on a child collider, so the bullet is identified to the loader by its
			// parent's name.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			// Polled once a second, starting one second after the hit.
			InvokeRepeating ("BulletHitCheckPosition", 1f, 1f);
			bulletHit=true;
			loaderRef.ShotPersonWithPin ();
		}
	}

	void WOHitCheckPosition () {
		// Example: with playerZPositionInt at 100 this clears once z drops below 85. Clearing the
		// flags and WOHit lets a later obstacle hit be handled again; rotation stays unfrozen, so
		// FixedUpdate still does not push.
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke ("WOHitCheckPosition");
		}
	}

	void BulletHitCheckPosition () {
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit=false;
			CancelInvoke ("BulletHitCheckPosition");
		}
	}

	void FixedUpdate () {
		// Pacing runs only while rotation is frozen.
		if (rb.freezeRotation) {
			// On the first frame the character faces +x (yaw 90) and starts the forward leg.
			if (!movingBool) {
				transform.rotation = Quaternion.Euler (0f, 90f, 0f);
				movingBool = true;
				movingForwardBool = true;
			}

			if (movingBool && movingForwardBool) {
				// The forward leg ends at x -2.1. Below that, a (5, 3, 0) push is applied only
				// while x velocity is at most 0.8.
				if (transform.position.x >= -2.1f) {
					StopAndTurnAndStartBack ();
				} else if (transform.position.x < -2.1f) {
					movingForce = new Vector3 (5f, 3f, 0);
					if (rb.velocity.x <= speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}

			if (movingBool && movingBackwardBool) {
				// The backward leg ends at x -3.1, pushing (-7, 10, 0) while x velocity is no
				// lower than -0.8, so the walk spans about one unit.
				if (transform.position.x <= -3.1f) {
					StartOver ();
				} else if (transform.position.x > -3.1f) {
					movingForce = new Vector3 (-7f, 10f, 0);
					if (rb.velocity.x >= -speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}

		}
	}

	/// <summary>
	/// Turn sequence: zero the velocity, wait 0.5 s, rotate from yaw 120 through 270 in steps 0.03
	/// s apart, then after a further 0.5 s enable backward motion. The whole turn takes about 1.15
	/// s.
	/// </summary>
	void StopAndTurnAndStartBack () {
		if (rb.freezeRotation) {
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StopAndTurnAndStartBack1", 0.5f);
		}
	}

	void StopAndTurnAndStartBack1 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StopAndTurnAndStartBack2", 0.03f);
		}
	}
	void StopAndTurnAndStartBack2 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StopAndTurnAndStartBack3", 0.03f);
		}
	}
	void StopAndTurnAndStartBack3 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StopAndTurnAndStartBack4", 0.03f);
		}
	}
	void StopAndTurnAndStartBack4 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StopAndTurnAndStartBack5", 0.03f);
		}
	}
	void StopAndTurnAndStartBack5 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StopAndTurnAndStartBack6", 0.03f);
		}
	}
	void StopAndTurnAndStartBack6 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 270f, 0f);
			Invoke ("StopAndTurnAndStartBack7", 0.5f);
		}
	}
	void StopAndTurnAndStartBack7 () {
		if (rb.freezeRotation) {
			movingBackwardBool = true;
		}
	}

	/// <summary>
	/// Mirrors StopAndTurnAndStartBack with the same timings: yaw goes from 240 back down to 90,
	/// then forward motion resumes.
	/// </summary>
	void StartOver () {
		if (rb.freezeRotation) {
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StartOver1", 0.5f);
		}
	}

	void StartOver1 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StartOver2", 0.03f);
		}
	}
	void StartOver2 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StartOver3", 0.03f);
		}
	}
	void StartOver3 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StartOver4", 0.03f);
		}
	}
	void StartOver4 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StartOver5", 0.03f);
		}
	}
	void StartOver5 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StartOver6", 0.03f);
		}
	}
	void StartOver6 () {
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			Invoke ("StartOver7", 0.5f);
		}
	}
	void StartOver7 () {
		if (rb.freezeRotation) {
			movingForwardBool = true;
		}
	}

	void UpdateFireLocation () {
		// The fire was instantiated without a parent, so its local position is its world position.
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
