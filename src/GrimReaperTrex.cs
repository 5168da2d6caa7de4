/*
 * Moves a figure back and forth along the x axis with physics forces until something knocks it
 * loose. While rb.freezeRotation is true, FixedUpdate pushes it right to x -2.1, an Invoke chain
 * turns it in yaw steps, and FixedUpdate pushes it left to x -3.1, where a second chain turns it
 * back. Any hit frees rotation and switches to the mesh collider, which halts FixedUpdate and
 * every pending chain step. Player contact also runs the death effects. Bullet and world-object
 * hits start a once-per-second check against the player's z.
 */
using UnityEngine;

public class GrimReaperTrex : MonoBehaviour {

	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	public AudioClip hitSound;

	private GameObject fireGO;

	/// <summary>
	/// Set on the first player contact and never cleared in this class, so the explosion, fire and
	/// death handling run at most once.
	/// </summary>
	private bool playerHit;

	/// <summary>
	/// Patrol state read by FixedUpdate: movingBool false means the patrol has not started, the
	/// forward or backward flag picks which leg gets force, and both are false during a turn so no
	/// force is added mid-turn.
	/// </summary>
	private bool movingForwardBool;
	private bool movingBackwardBool;
	private bool movingBool;

	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;
	private float speedLimit;

	/// <summary>
	/// Each blocks repeat handling of its hit kind until the matching position check clears it.
	/// </summary>
	private bool bulletHit;
	private bool WOHit;

	private Vector3 transPos;

	// Use this for initialization
	void Start () {
		// Replaces any rb assigned in the inspector; frozen rotation is the flag that keeps the
		// patrol alive.
		rb = GetComponent<Rigidbody> ();
		rb.freezeRotation = true;

		playerHit = false;

		meshColl = GetComponent<MeshCollider> ();
		capsuleColl = GetComponent<CapsuleCollider> ();

		speedLimit = 2f;

		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;

		bulletHit = false;
		WOHit = false;
	}

	void OnTriggerEnter(Collider otherObject){
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
			// The mesh collider plus free rotation lets the body tumble; freeing rotation also
			// stops FixedUpdate and any turn step still pending.
			meshColl.enabled = true;
			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y+ 0.5f, transPos.z), transform.rotation);

			fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270,0,0));

			// Keeps the fire on the moving body every 0.02 s; nothing in this class cancels it.
			InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);

			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni ();

			playerHit = true;
		}

		if ((otherObject.CompareTag (Loader.airplaneTag)
		    || otherObject.CompareTag (Loader.meteorTag)
		    || otherObject.CompareTag(Loader.WOTag)
		    || otherObject.CompareTag(Loader.WOMoving2Tag)
		    || otherObject.CompareTag(Loader.WOMoving4Tag)
		    || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit) {
		
			meshColl.enabled = true;
			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// First check one second later, then every second.
			InvokeRepeating ("WOHitCheckPosition", 1.0f, 1.0f);
			WOHit = true;
		}

		if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {

			meshColl.enabled = true;
			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// Looks the bullet up by its parent's name, so the bullet collider must sit on a child
			// object.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			InvokeRepeating ("BulletHitCheckPosition", 1.0f, 1.0f);
			bulletHit = true;

			loaderRef.SecretGrimHit ();
		}
	}

	void WOHitCheckPosition(){
		// Example: with playerZPositionInt 100 the flags clear once z drops below 85. Resetting
		// movingBool lets FixedUpdate restart from its first branch if rotation is frozen again;
		// collider and rotation state stay as the hit left them.
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke ("WOHitCheckPosition");
		}
	}

	void BulletHitCheckPosition(){
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke ("BulletHitCheckPosition");
		}
	}

	void FixedUpdate(){
		// True only before any hit.
		if (rb.freezeRotation) {
			// First physics step: face yaw 90 and start the forward leg; if the body already sits
			// at or right of -2.1, the block below starts a turn in the same step.
			if (!movingBool) {
				transform.rotation = Quaternion.Euler (0f, 90f, 0f);
				movingBool = true;
				movingForwardBool = true;
			}

			// StopAndTurnAndStartBack clears movingForwardBool, so this schedules one turn chain
			// rather than one per step while x stays at or past -2.1.
			if (movingBool && movingForwardBool) {
				if (transform.position.x >= -2.1f) {
					StopAndTurnAndStartBack ();
				}
			}

			if (movingBool && movingForwardBool) {
				if (transform.position.x < -2.1f) {
					// Force is added only while x velocity is at most speedLimit (2).
					movingForce = new Vector3 (7f, 3f, 0f);
					if (rb.velocity.x <= speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}
				
			// Reaching x -3.1 calls StartOver, which clears movingBackwardBool so the push below
			// is skipped in the same step.
			if (movingBool && movingBackwardBool) {
				if (transform.position.x <= -3.1f) {
					StartOver ();
				}
			}

			if (movingBool && movingBackwardBool) {
				if (transform.position.x > -3.1f) {
					movingForce = new Vector3 (-7f, 7f, 0f);
					if (rb.velocity.x <= speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}

		}
	}

	/// <summary>
	/// Stops, then sets yaw 120, 150, 180, 210, 240, 270, pausing 0.5 s at 180; the backward leg
	/// begins about 0.75 s after the stop. Each step returns early once rotation is unfrozen,
	/// ending the chain.
	/// </summary>
	void StopAndTurnAndStartBack(){
		if (rb.freezeRotation) {
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StopAndTurnAndStartBack1", 0.03f);
		}
	}

	void StopAndTurnAndStartBack1(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StopAndTurnAndStartBack2", 0.03f);
		}
	}

	void StopAndTurnAndStartBack2(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StopAndTurnAndStartBack3", 0.03f);
		}
	}

	void StopAndTurnAndStartBack3(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StopAndTurnAndStartBack4", 0.5f);
		}
	}

	void StopAndTurnAndStartBack4(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StopAndTurnAndStartBack5", 0.03f);
		}
	}

	void StopAndTurnAndStartBack5(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StopAndTurnAndStartBack6", 0.03f);
		}
	}

	void StopAndTurnAndStartBack6(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 270f, 0f);
			Invoke ("StopAndTurnAndStartBack7", 0.1f);
		}
	}

	void StopAndTurnAndStartBack7(){
		if (rb.freezeRotation) {
			movingBackwardBool = true;
		}
	}

	/// <summary>
	/// Rotates back through 240 down to 90, then waits 1.25 s before the forward leg resumes, about
	/// 1.43 s in all.
	/// </summary>
	void StartOver(){
		if (rb.freezeRotation) {
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StartOver1", 0.03f);
		}
	}

	void StartOver1(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StartOver2", 0.03f);
		}
	}

	void StartOver2(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StartOver3", 0.03f);
		}
	}

	void StartOver3(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StartOver4", 0.03f);
		}
	}

	void StartOver4(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StartOver5", 0.03f);
		}
	}

	void StartOver5(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StartOver6", 0.03f);
		}
	}

	void StartOver6(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			Invoke ("StartOver7", 1.25f);
		}
	}

	void StartOver7(){
		if (rb.freezeRotation) {
			movingForwardBool = true;
		}
	}

	/// <summary>
	/// fire was instantiated with no parent, so localPosition here is a world position, kept 0.05
	/// above the body.
	/// </summary>
	void UpdateFireLocation () {
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
