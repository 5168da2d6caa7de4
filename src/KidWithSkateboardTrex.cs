/*
 * Moves a figure back and forth along the x axis with physics forces and reacts to contacts with
 * the player, world objects and bullets. While rb.freezeRotation is true, FixedUpdate pushes it
 * right until x reaches -2.1. An Invoke chain then spins it in 30 degree yaw steps, FixedUpdate
 * pushes it left until x reaches -3.1, and a second chain spins it back. Every hit frees rotation
 * and switches to the mesh collider, which stops FixedUpdate and every pending chain step. Player
 * contact also runs the death effects once; bullet and world-object hits start a once-per-second
 * check against the player's z.
 */
using UnityEngine;

public class KidWithSkateboardTrex : MonoBehaviour {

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
	/// Set on the first player contact and never cleared in this class, so the death effects run at
	/// most once.
	/// </summary>
	private bool playerHit;

	/// <summary>
	/// FixedUpdate's patrol state: movingBool false means not started; the forward or backward flag
	/// chooses which leg receives force, and both are false while a spin chain runs.
	/// </summary>
	private bool movingForwardBool;
	private bool movingBackwardBool;
	private bool movingBool;

	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;
	private float speedLimit;

	/// <summary>
	/// Guard their hit kinds against repeats until the matching position check clears them.
	/// </summary>
	private bool bulletHit;
	private bool WOHit;

	private Vector3 transPos;

	// Use this for initialization
	void Start () {
		// Overwrites any inspector value; frozen rotation is what keeps FixedUpdate and the spin
		// chains running.
		rb = GetComponent<Rigidbody> ();
		rb.freezeRotation = true;

		playerHit = false;

		meshColl = GetComponent<MeshCollider> ();
		capsuleColl = GetComponent<CapsuleCollider> ();

		// Bounds x speed in both directions: forward force needs x velocity at most 3, backward
		// force needs it at least -3.
		speedLimit = 3f;

		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;

		bulletHit = false;
		WOHit = false;
	}

	void OnTriggerEnter(Collider otherObject){
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
			// Mesh collider plus free rotation lets the body tumble from the impact.
			meshColl.enabled = true;
			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

			// Fire spawns with no parent, rotated 270 about x, 0.05 above the body;
			// UpdateFireLocation then keeps it there.
			fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270,0,0));

			// Starts at once and repeats every 0.02 s; nothing in this class cancels it.
			InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);

			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni ();

			playerHit = true;
		}

		// Any of these six tags counts as a world-object hit; it only knocks the body loose, with
		// no sound or loader call.
		if ((otherObject.CompareTag (Loader.airplaneTag)
		    || otherObject.CompareTag (Loader.meteorTag)
		    || otherObject.CompareTag(Loader.WOTag)
		    || otherObject.CompareTag(Loader.WOMoving2Tag)
		    || otherObject.CompareTag(Loader.WOMoving4Tag)
		    || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit) {

			meshColl.enabled = true;
			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// First check after one second, then each second.
			InvokeRepeating ("WOHitCheckPosition", 1.0f, 1.0f);
			WOHit = true;
		}

		if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {

			meshColl.enabled = true;
			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// The bullet is found by its parent's name, so the bullet's collider must be on a
			// child.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			InvokeRepeating ("BulletHitCheckPosition", 1.0f, 1.0f);
			bulletHit = true;

			loaderRef.ShotPersonWithPin ();
		}
	}

	void WOHitCheckPosition(){
		// Example: with playerZPositionInt 40 the flags clear once z falls below 25. Clearing
		// movingBool means FixedUpdate would restart the patrol at yaw 90 if rotation were frozen
		// again; colliders and rotation are left as the hit set them.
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
		if (rb.freezeRotation) {
			// First physics step before any hit: face yaw 90 and begin the forward leg.
			if (!movingBool) {
				transform.rotation = Quaternion.Euler (0f, 90f, 0f);
				movingBool = true;
				movingForwardBool = true;
			}

			// StopAndTurnAndStartBack clears movingForwardBool, so this schedules one spin chain
			// rather than one per step while x stays at or past -2.1.
			if (movingBool && movingForwardBool) {
				if (transform.position.x >= -2.1f) {
					StopAndTurnAndStartBack ();
				}
			}

			if (movingBool && movingForwardBool) {
				if (transform.position.x < -2.1f) {
					movingForce = new Vector3 (7f, 10f, 0f);
					if (rb.velocity.x <= speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}

			if (movingBool && movingBackwardBool) {
				if (transform.position.x <= -3.1f) {
					StartOver ();
				}
			}

			// At or past -3.1 the block above calls StartOver, which clears movingBackwardBool, so
			// this push is skipped in that same step.
			if (movingBool && movingBackwardBool) {
				if (transform.position.x > -3.1f) {
					movingForce = new Vector3 (-7f, 10f, 0f);
					if (rb.velocity.x >= -speedLimit) {
						rb.AddForce (movingForce);
					}
				}
			}
		}
	}

	/// <summary>
	/// Zeroes velocity, then sets yaw 120, 150 and onward through a full extra turn to 270: 18
	/// steps of 30 degrees covering 540 degrees, each 0.02 s apart. The backward leg begins about
	/// 0.38 s after the stop, and each step returns early once rotation is unfrozen.
	/// </summary>
	void StopAndTurnAndStartBack(){
		if (rb.freezeRotation) {
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StopAndTurnAndStartBack1", 0.02f);
		}
	}

	void StopAndTurnAndStartBack1(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StopAndTurnAndStartBack2", 0.02f);
		}
	}

	void StopAndTurnAndStartBack2(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StopAndTurnAndStartBack3", 0.02f);
		}
	}

	void StopAndTurnAndStartBack3(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StopAndTurnAndStartBack4", 0.02f);
		}
	}

	void StopAndTurnAndStartBack4(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StopAndTurnAndStartBack5", 0.02f);
		}
	}

	void StopAndTurnAndStartBack5(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StopAndTurnAndStartBack6", 0.02f);
		}
	}

	void StopAndTurnAndStartBack6(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 270f, 0f);
			Invoke ("StopAndTurnAndStartBack7", 0.02f);
		}
	}

	/// <summary>
	/// Passing 270 here starts the second lap of the spin; 300, 330, 0, 30 continue it.
	/// </summary>
	void StopAndTurnAndStartBack7(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 300f, 0f);
			Invoke ("StopAndTurnAndStartBack8", 0.02f);
		}
	}

	void StopAndTurnAndStartBack8(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 330f, 0f);
			Invoke ("StopAndTurnAndStartBack9", 0.02f);
		}
	}

	void StopAndTurnAndStartBack9(){
		if (rb.freezeRotation) {
			// Yaw 0 and 360 are the same heading, so the chain wraps here.
			transform.rotation = Quaternion.Euler (0f, 0f, 0f);
			Invoke ("StopAndTurnAndStartBack10", 0.02f);
		}
	}

	void StopAndTurnAndStartBack10(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 30f, 0f);
			Invoke ("StopAndTurnAndStartBack11", 0.02f);
		}
	}

	void StopAndTurnAndStartBack11(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 60f, 0f);
			Invoke ("StopAndTurnAndStartBack12", 0.02f);
		}
	}

	void StopAndTurnAndStartBack12(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			Invoke ("StopAndTurnAndStartBack13", 0.02f);
		}
	}

	void StopAndTurnAndStartBack13(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StopAndTurnAndStartBack14", 0.02f);
		}
	}

	void StopAndTurnAndStartBack14(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StopAndTurnAndStartBack15", 0.02f);
		}
	}

	void StopAndTurnAndStartBack15(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StopAndTurnAndStartBack16", 0.02f);
		}
	}

	void StopAndTurnAndStartBack16(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StopAndTurnAndStartBack17", 0.02f);
		}
	}

	void StopAndTurnAndStartBack17(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StopAndTurnAndStartBack18", 0.02f);
		}
	}

	void StopAndTurnAndStartBack18(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 270f, 0f);
			Invoke ("StopAndTurnAndStartBack19", 0.02f);
		}
	}

	/// <summary>
	/// Ends the chain; no rotation is set because step 18 already left yaw at 270.
	/// </summary>
	void StopAndTurnAndStartBack19(){
		if (rb.freezeRotation) {
			movingBackwardBool = true;
		}
	}

	/// <summary>
	/// Reverse spin: yaw goes 240 down through 0 to 90 again, another 540 degrees in 18 steps of
	/// 0.02 s, then a 1.0 s pause, about 1.36 s in total.
	/// </summary>
	void StartOver(){
		if (rb.freezeRotation) {
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StartOver1", 0.02f);
		}
	}

	void StartOver1(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StartOver2", 0.02f);
		}
	}

	void StartOver2(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StartOver3", 0.02f);
		}
	}

	void StartOver3(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StartOver4", 0.02f);
		}
	}

	void StartOver4(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StartOver5", 0.02f);
		}
	}

	void StartOver5(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StartOver6", 0.02f);
		}
	}

	void StartOver6(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			Invoke ("StartOver7", 0.02f);
		}
	}

	void StartOver7(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 60f, 0f);
			Invoke ("StartOver8", 0.02f);
		}
	}

	void StartOver8(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 30f, 0f);
			Invoke ("StartOver9", 0.02f);
		}
	}

	/// <summary>
	/// Wraps past 0 so the next step sets 330.
	/// </summary>
	void StartOver9(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 0f, 0f);
			Invoke ("StartOver10", 0.02f);
		}
	}

	void StartOver10(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 330f, 0f);
			Invoke ("StartOver11", 0.02f);
		}
	}

	void StartOver11(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 300f, 0f);
			Invoke ("StartOver12", 0.02f);
		}
	}

	void StartOver12(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 270f, 0f);
			Invoke ("StartOver13", 0.02f);
		}
	}

	void StartOver13(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StartOver14", 0.02f);
		}
	}

	void StartOver14(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StartOver15", 0.02f);
		}
	}

	void StartOver15(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StartOver16", 0.02f);
		}
	}

	void StartOver16(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StartOver17", 0.02f);
		}
	}

	void StartOver17(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StartOver18", 0.02f);
		}
	}

	/// <summary>
	/// Last rotation step; the 1.0 s delay is the rest before the forward leg.
	/// </summary>
	void StartOver18(){
		if (rb.freezeRotation) {
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			Invoke ("StartOver19", 1.0f);
		}
	}

	/// <summary>
	/// Setting only the forward flag lets FixedUpdate's forward blocks take over on the next
	/// physics step.
	/// </summary>
	void StartOver19(){
		if (rb.freezeRotation) {
			movingForwardBool = true;
		}
	}

	/// <summary>
	/// Instantiated without a parent, so localPosition acts as a world position, tracking 0.05
	/// above the body.
	/// </summary>
	void UpdateFireLocation () {
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
