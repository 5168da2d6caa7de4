/*
 * Moves a rigidbody character back and forth between x = -2.1 and x = -3.1 with capped pushes,
 * turning it through timed Invoke chains at each end. The motion runs only while rotation is
 * frozen. A trigger contact from the player, an obstacle or a bullet unfreezes rotation and
 * switches colliders. A player contact also ends the run: it hides placeholder objects, sets
 * PlayerController.playerDead and spawns an explosion and a following fire. Obstacle and bullet
 * hits start separate polls that reset the pacing flags once the body falls 15 z-units behind the
 * player.
 */
using UnityEngine;

public class OldManWithCaneDesert : MonoBehaviour {


	public GameObject characterPlaceHolderObject;

	public GameObject pinsPlaceHolderObject;

	public GameObject uniPlaceHolderObject;

	public Loader loaderRef;

	public GameObject explosion, fire;
	public Rigidbody rb;

	public AudioClip explosionSound;
	public AudioClip hitSound;

	private GameObject fireGO;

	/// <summary>
	/// Never reset here; a second player contact matches no branch and is ignored.
	/// </summary>
	private bool playerHit = false;

	private bool movingForwardBool;

	/// <summary>
	/// Both direction flags are false during a turn, so FixedUpdate applies no force until the
	/// chain's last step sets one.
	/// </summary>
	private bool movingBackwardBool;

	private bool movingBool;

	private MeshCollider meshColl;

	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;

	/// <summary>
	/// 0.8 here, the lowest push cutoff of the desert walkers in this document.
	/// </summary>
	private float speedLimit;

	private bool bulletHit;

	private bool WOHit;

	private Vector3 transPos;


	/// <summary>
	/// Rotation is frozen from the start; that frozen state is what lets FixedUpdate and the turn
	/// chains run.
	/// </summary>
	private void Start () {

		rb = GetComponent<Rigidbody> ();

		rb.freezeRotation = true;

		playerHit = false;

		meshColl = GetComponent<MeshCollider>();

		capsuleColl = GetComponent<CapsuleCollider>();

		speedLimit = 0.8f;

		movingBool = false;

		movingForwardBool = false;

		movingBackwardBool = false;

		bulletHit = false;

		WOHit = false;
	}


	void OnTriggerEnter(Collider otherObject){

		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {			

			meshColl.enabled = true;

			capsuleColl.enabled = false;

			// Unfreezing rotation is what stops pacing. Any turn step already scheduled finds
			// freezeRotation false and does nothing.
			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive (false);

			uniPlaceHolderObject.SetActive(false);

			pinsPlaceHolderObject.SetActive(false);

			PlayerController.playerDead = true;

			transPos = transform.position;

			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270.0f, 0.0f, 0.0f));

			// Repeats every 0.02 s, starting at once, to drag the fire along while the body
			// tumbles.
			InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);

			AudioSource.PlayClipAtPoint(explosionSound, transPos);

			loaderRef.playerDiedInstantiatePinsAndUni ();

			playerHit = true;
		} else if ((otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (
				Loader.WOTag) || 
			otherObject.CompareTag (Loader.WOMoving2Tag) || 
			otherObject.CompareTag (Loader.WOMoving4Tag) || 
			otherObject.CompareTag (Loader.WOMoving6Tag)) && 
			!WOHit) {

			meshColl.enabled = true;

			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// First check after 1 s and then every second; the bullet poll is independent, so both
			// can run together.
			InvokeRepeating ("WOHitCheckPosition", 1.0f, 1.0f);

			WOHit = true;

		} else if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {

			meshColl.enabled = true;

			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// Needs otherObject.transform.parent to exist; its name identifies the bullet to the
			// loader.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);

			AudioSource.PlayClipAtPoint (hitSound, transform.position);

			InvokeRepeating ("BulletHitCheckPosition", 1.0f, 1.0f);		

			bulletHit = true;

			loaderRef.ShotPersonWithPin ();
		}
	}


	/// <summary>
	/// Example: with Loader.playerZPositionInt at 40, the body is cleared once its z is below 25.
	/// Only the obstacle flag is reset; bulletHit has its own poll.
	/// </summary>
	private void WOHitCheckPosition(){

		if (transform.position.z < Loader.playerZPositionInt - 15) {

			movingBool = false;

			movingForwardBool = false;

			movingBackwardBool = false;

			WOHit = false;

			CancelInvoke ("WOHitCheckPosition");
		}

	}


	private void BulletHitCheckPosition(){

		if (transform.position.z < Loader.playerZPositionInt - 15) {

			movingBool = false;

			movingForwardBool = false;

			movingBackwardBool = false;

			bulletHit = false;

			CancelInvoke ("BulletHitCheckPosition");
		}

	}


	/// <summary>
	/// On the first frozen step, or after a reset, the body is faced to yaw 90 and set moving
	/// forward before the boundary tests.
	/// </summary>
	void FixedUpdate(){	

		if (rb.freezeRotation) {

			if (!movingBool) {

				transform.rotation = Quaternion.Euler (0.0f, 90.0f, 0.0f);

				movingBool = true;

				movingForwardBool = true;
			}

			if (movingBool && movingForwardBool) {

				if (transform.position.x >= -2.1f) {

					StopAndTurnAndStartBack ();
				}
			}

			if (movingBool && movingForwardBool) {

				if (transform.position.x < -2.1f) {

					movingForce = new Vector3 (5.0f, 3.0f, 0.0f);

					// With speedLimit 0.8, the (5, 3, 0) push is added only on steps where x
					// velocity is at or below 0.8.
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

			if (movingBool && movingBackwardBool) {


				if (transform.position.x > -3.1f) {

					// The backward push is stronger in x and far larger in y than the forward one.
					movingForce = new Vector3 (-7.0f, 10.0f, 0.0f);

					if (rb.velocity.x >= -speedLimit) {

						rb.AddForce (movingForce);
					}
				}
			}
		}
	}


	/// <summary>
	/// Zeroing velocity halts the body at the front end before the 0.5 s pause that opens the turn.
	/// </summary>
	private void StopAndTurnAndStartBack(){

		if (rb.freezeRotation) {

			movingForwardBool = false;

			rb.velocity = Vector3.zero;

			// The whole turn is 0.5 + 5 × 0.03 + 0.5 = 1.15 s before backward pushing starts.
			Invoke ("StopAndTurnAndStartBack1", 0.5f);
		}
	}


	private void StopAndTurnAndStartBack1(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 120.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack2", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack2(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 150.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack3", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack3(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 180.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack4", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack4(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 210.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack5", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack5(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 240.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack6", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack6(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 270.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack7", 0.5f);
		}
	}


	private void StopAndTurnAndStartBack7(){

		if (rb.freezeRotation) {

			movingBackwardBool = true;
		}

	}


	/// <summary>
	/// Triggered once x reaches -3.1 while moving backward; clearing the flag first prevents repeat
	/// calls on later steps.
	/// </summary>
	private void StartOver(){

		if (rb.freezeRotation) {

			movingBackwardBool = false;

			rb.velocity = Vector3.zero;

			Invoke ("StartOver1", 0.5f);
		}
	}


	private void StartOver1(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 240.0f, 0.0f);

			Invoke ("StartOver2", 0.03f);
		}
	}

	private void StartOver2(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 210.0f, 0.0f);

			Invoke ("StartOver3", 0.03f);
		}
	}


	private void StartOver3(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 180.0f, 0.0f);

			Invoke ("StartOver4", 0.03f);
		}
	}


	private void StartOver4(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 150.0f, 0.0f);

			Invoke ("StartOver5", 0.03f);
		}
	}


	private void StartOver5(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 120.0f, 0.0f);

			Invoke ("StartOver6", 0.03f);
		}
	}


	private void StartOver6(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 90.0f, 0.0f);

			// The return turn also totals 0.5 + 0.15 + 0.5 = 1.15 s before forward pushing
			// resumes.
			Invoke ("StartOver7", 0.5f);
		}
	}


	private void StartOver7(){

		if (rb.freezeRotation) {

			movingForwardBool = true;

		}

	}

	/// <summary>
	/// Called by InvokeRepeating; fireGO is set just before that schedule starts, so it is present
	/// on the first call.
	/// </summary>
	private void UpdateFireLocation(){

		transPos = transform.position;

		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
