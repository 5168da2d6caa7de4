/*
 * Runs a rigidbody character on a two-ended patrol along x, using capped forces in FixedUpdate and
 * Invoke-timed turns at x = -2.1 and x = -3.1. At the front end the turn pauses facing yaw 180,
 * asks the loader for a sound and gives three upward pushes before finishing the turn. Every
 * motion step depends on rb.freezeRotation staying true, and any trigger hit clears it. A player
 * contact ends the run with explosion, fire and PlayerController.playerDead. A bullet hit reports
 * Loader.SecretSasqHit, and obstacle and bullet hits each poll until the body is 15 z-units behind
 * the player.
 */
using UnityEngine;

public class SasquatchDesert : MonoBehaviour {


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
	/// Guards the player branch so the death handling, explosion and PlayerController.playerDead
	/// assignment happen only once.
	/// </summary>
	private bool playerHit = false;

	private bool movingForwardBool;

	/// <summary>
	/// movingBackwardBool is set only by the last turn step, StopAndTurnAndStartBack10, after the
	/// hop sequence finishes.
	/// </summary>
	private bool movingBackwardBool;

	private bool movingBool;

	private MeshCollider meshColl;

	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;

	/// <summary>
	/// 1.5 in Start, so this body may speed up more than the others before pushing is withheld.
	/// </summary>
	private float speedLimit;

	private bool bulletHit;

	private bool WOHit;

	private Vector3 transPos;


	/// <summary>
	/// Rotation starts frozen, which is the condition FixedUpdate and every Invoke step check
	/// before acting.
	/// </summary>
	private void Start () {

		rb = GetComponent<Rigidbody> ();

		rb.freezeRotation = true;

		playerHit = false;

		meshColl = GetComponent<MeshCollider>();

		capsuleColl = GetComponent<CapsuleCollider>();

		speedLimit = 1.5f;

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

			// Clearing freezeRotation stops the patrol and cancels the hop sequence's effect,
			// since each later step checks it first.
			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive (false);

			uniPlaceHolderObject.SetActive(false);

			pinsPlaceHolderObject.SetActive(false);

			PlayerController.playerDead = true;

			transPos = transform.position;

			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			// Spawned at root with a fixed 270-degree x rotation; UpdateFireLocation then moves it
			// with the body.
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270.0f, 0.0f, 0.0f));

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

			// Starts the obstacle poll; WOHit keeps repeated obstacle contacts from stacking polls
			// until it is cleared.
			InvokeRepeating ("WOHitCheckPosition", 1.0f, 1.0f);

			WOHit = true;

		} else if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {

			meshColl.enabled = true;

			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// The bullet's collider must have a parent transform; the loader is given that
			// parent's name.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);

			AudioSource.PlayClipAtPoint (hitSound, transform.position);

			InvokeRepeating ("BulletHitCheckPosition", 1.0f, 1.0f);		

			bulletHit = true;

			// Unlike the bullet handling for the other walkers in this document, this one reports
			// SecretSasqHit to the loader.
			loaderRef.SecretSasqHit ();
		}
	}


	/// <summary>
	/// Example: player z 60, body z 44.5: 44.5 &lt; 45, so the flags reset and the poll cancels
	/// itself. At body z 45.5 it keeps polling.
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
	/// Same push-and-turn loop as the other walkers, but with a speed cutoff of 1.5 in both
	/// directions.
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

					// Force (5, 3, 0) is added only while x velocity is at or below 1.5.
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

					movingForce = new Vector3 (-7.0f, 10.0f, 0.0f);

					if (rb.velocity.x >= -speedLimit) {

						rb.AddForce (movingForce);
					}
				}
			}
		}
	}


	/// <summary>
	/// Zeroing velocity stops the body at x ≥ -2.1; the turn starts only 0.03 s later.
	/// </summary>
	private void StopAndTurnAndStartBack(){

		if (rb.freezeRotation) {

			movingForwardBool = false;

			rb.velocity = Vector3.zero;

			// The full turn takes 3 × 0.03 + 3 × 0.3 + 0.5 + 3 × 0.03 = 1.58 s before backward
			// pushing starts.
			Invoke ("StopAndTurnAndStartBack1", 0.03f);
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

			// Holds at yaw 180 for 0.3 s before the hop sequence begins.
			Invoke ("StopAndTurnAndStartBack4", 0.3f);
		}
	}


	private void StopAndTurnAndStartBack4(){

		if (rb.freezeRotation) {

			// Passes the current position to the loader, then adds the first of three 60-unit
			// upward forces, 0.3 s apart.
			loaderRef.SasquatchSound (transform.position);

			rb.AddForce(new Vector3(0.0f, 60.0f, 0.0f));

			Invoke ("StopAndTurnAndStartBack5", 0.3f);
		}
	}


	private void StopAndTurnAndStartBack5(){

		if (rb.freezeRotation) {

			rb.AddForce(new Vector3(0.0f, 60.0f, 0.0f));

			Invoke ("StopAndTurnAndStartBack6", 0.3f);
		}
	}


	private void StopAndTurnAndStartBack6(){

		if (rb.freezeRotation) {

			rb.AddForce(new Vector3(0.0f, 60.0f, 0.0f));

			// A 0.5 s gap after the last push before the turn continues to yaw 210.
			Invoke ("StopAndTurnAndStartBack7", 0.5f);
		}
	}


	private void StopAndTurnAndStartBack7(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 210.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack8", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack8(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 240.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack9", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack9(){

		if (rb.freezeRotation) {

			transform.rotation = Quaternion.Euler (0.0f, 270.0f, 0.0f);

			Invoke ("StopAndTurnAndStartBack10", 0.03f);
		}
	}


	private void StopAndTurnAndStartBack10(){

		if (rb.freezeRotation) {

			// Only after this is set does FixedUpdate apply the (-7, 10, 0) backward push.
			movingBackwardBool = true;
		}

	}


	/// <summary>
	/// Has no hop sequence; after 0.03 s it rotates back from yaw 240 to 90 in 0.03 s steps.
	/// </summary>
	private void StartOver(){

		if (rb.freezeRotation) {

			movingBackwardBool = false;

			rb.velocity = Vector3.zero;

			Invoke ("StartOver1", 0.03f);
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

			// The 1.5 s hold facing +x makes the return turn 0.03 + 0.15 + 1.5 = 1.68 s in total.
			Invoke ("StartOver7", 1.5f);
		}
	}


	private void StartOver7(){

		if (rb.freezeRotation) {

			movingForwardBool = true;
			
		}

	}

	/// <summary>
	/// Called every 0.02 s after a player hit, keeping the fire 0.05 above the body.
	/// </summary>
	private void UpdateFireLocation(){

		transPos = transform.position;

		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
