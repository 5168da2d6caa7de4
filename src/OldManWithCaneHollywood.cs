/*
 * Drives a character that paces back and forth along the x axis under physics forces while its
 * rotation is frozen, and lets it fall over when something hits it. FixedUpdate pushes it forward
 * until x reaches -2.1, then a chain of delayed Invoke calls turns it in 30-degree steps to face
 * back; it is pushed back to x -3.1 and turned around the same way. OnTriggerEnter unfreezes
 * rotation on a hit, which halts FixedUpdate and every pending turn step, and a player hit also
 * sets off explosion, fire and the loader's death handling. Repeating position checks clear the
 * hit flags once the player has moved 15 units past it.
 */
using UnityEngine;

public class OldManWithCaneHollywood : MonoBehaviour {
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	public AudioClip hitSound;
	/// <summary>
	/// Fire effect spawned on a player hit; UpdateFireLocation keeps moving it to follow this
	/// object.
	/// </summary>
	GameObject fireGO;
	/// <summary>
	/// Latch so the player-hit effects run only once.
	/// </summary>
	bool playerHit;
	bool movingForwardBool;
	bool movingBackwardBool;
	/// <summary>
	/// While false, the next FixedUpdate faces the character to yaw 90 and starts the forward leg.
	/// </summary>
	bool movingBool;
	MeshCollider meshColl;
	CapsuleCollider capsuleColl;
	Vector3 movingForce;
	/// <summary>
	/// Cap on x speed past which no more patrol force is added.
	/// </summary>
	float speedLimit;
	bool bulletHit;
	bool WOHit;
	Vector3 transPos;

	void Start () {
		rb = GetComponent<Rigidbody> ();
		// Frozen rotation also serves as the walking flag: FixedUpdate and every turn step test
		// it, and each kind of hit clears it.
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

	void OnTriggerEnter (Collider otherObject){
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
			// Swapping the capsule for the mesh collider and unfreezing rotation lets the body
			// tumble, and stops the patrol and any pending turn step.
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			// Explosion sits 0.5 above the pivot; fire sits 0.05 above, rotated 270 degrees about
			// x, and follows the body every 0.02 s.
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270f, 0f, 0f));
			InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			playerHit = true;
		}

		// Airplanes, meteors and the tagged world objects knock the character over without marking
		// the player dead; the position check starts after one second and repeats each second.
		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) ||
			otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag) && !WOHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			InvokeRepeating ("WOHitCheckPosition", 1, 1);
			WOHit = true;
		}

		if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// The bullet's parent object name is passed, so the bullet collider must sit under a
			// parent transform or this line throws.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			InvokeRepeating ("BulletHitCheckPosition", 1, 1);
			bulletHit = true;
			loaderRef.ShotPersonWithPin ();
		}
	}

	/// <summary>
	/// With the player at z 100 this acts once the object's z drops below 85, clearing the movement
	/// flags and the hit latch and ending its own repetition.
	/// </summary>
	void WOHitCheckPosition(){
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
		// Once a hit has unfrozen rotation, no patrol force or turning happens.
		if (!rb.freezeRotation) {
			return;
		}
		if (!movingBool) {
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			movingBool = true;
			movingForwardBool = true;
		}
		if (movingBool && movingForwardBool) {
			float x = transform.position.x;
			// StopAndTurnAndStartBack clears movingForwardBool at once, so this branch fires only
			// one time even though x stays past the limit for several steps.
			if (x >= -2.1f) {
				StopAndTurnAndStartBack ();
			} else if (x < -2.1f) {
				movingForce = new Vector3 (5f, 3f, 0f);
				// Force is added only while x velocity is at or below speedLimit, so with 0.8 the
				// push pauses as soon as it exceeds 0.8 and resumes when it falls back.
				if (rb.velocity.x <= speedLimit) {
					rb.AddForce (movingForce);
				}
			}
		}
		if (movingBool && movingBackwardBool) {
			float x = transform.position.x;
			if (x <= -3.1f) {
				StartOver ();
			} else if (x > -3.1f) {
				// The backward push is stronger, -7 in x with 10 upward, and stops whenever x
				// velocity is below -speedLimit.
				movingForce = new Vector3 (-7f, 10f, 0f);
				if (rb.velocity.x >= -speedLimit) {
					rb.AddForce (movingForce);
				}
			}
		}
	}

	/// <summary>
	/// Stops the body, then after 0.5 s turns yaw 90 to 270 in six 30-degree steps, the later ones
	/// 0.03 s apart, and waits 0.5 s more before the backward leg, about 1.15 s in all.
	/// </summary>
	void StopAndTurnAndStartBack(){
		if (rb.freezeRotation) {
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StopAndTurnAndStartBack1", 0.5f);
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
			Invoke ("StopAndTurnAndStartBack4", 0.03f);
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
			Invoke ("StopAndTurnAndStartBack7", 0.5f);
		}
	}
	void StopAndTurnAndStartBack7(){
		if (rb.freezeRotation) {
			// movingForwardBool was cleared at the start of the turn, so FixedUpdate now runs only
			// the backward branch.
			movingBackwardBool = true;
		}
	}
	/// <summary>
	/// Mirror of the forward turn: stops, turns 270 back to 90 through the same steps and pauses,
	/// then resumes the forward leg.
	/// </summary>
	void StartOver(){
		if (rb.freezeRotation) {
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StartOver1", 0.5f);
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
			Invoke ("StartOver7", 0.5f);
		}
	}
	void StartOver7(){
		if (rb.freezeRotation) {
			movingForwardBool = true;
		}
	}
	void UpdateFireLocation(){
		transPos = transform.position;
		// Places the fire 0.05 above this object's current position on each call.
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
