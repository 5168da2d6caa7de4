/*
 * Drives a physics character that paces back and forth along x until something hits it.
 * FixedUpdate pushes the rigidbody toward x = -2.1 and back toward x = -3.1. At each end a chain
 * of Invoke calls stops the body, turns it in 30-degree steps and then allows pushing the other
 * way. FixedUpdate and every chain step act only while rb.freezeRotation is true, so
 * OnTriggerEnter halts pacing just by unfreezing rotation. After an obstacle or bullet hit, a
 * once-a-second poll clears that hit's flag once the body's z is more than 15 below the player's.
 */
using UnityEngine;

public class OldManNewspaperDesert : MonoBehaviour {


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
	/// Set on the first player contact and not cleared in this class, so the explosion, fire and
	/// death handling run at most once per instance.
	/// </summary>
	private bool playerHit = false;

	/// <summary>
	/// movingBool marks that pacing has started. movingForwardBool and movingBackwardBool pick
	/// which push FixedUpdate applies, and both stay false while a turn chain runs.
	/// </summary>
	private bool movingForwardBool;

	private bool movingBackwardBool;

	private bool movingBool;

	private MeshCollider meshColl;

	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;

	/// <summary>
	/// FixedUpdate adds force only while x speed is within this bound; Start sets it to 1.0.
	/// </summary>
	private float speedLimit;

	private bool bulletHit;

	private bool WOHit;

	private Vector3 transPos;


	private void Start () {

		rb = GetComponent<Rigidbody> ();

		rb.freezeRotation = true;

		playerHit = false;

		meshColl = GetComponent<MeshCollider>();

		capsuleColl = GetComponent<CapsuleCollider>();

		speedLimit = 1.0f;

		movingBool = false;

		movingForwardBool = false;

		movingBackwardBool = false;

		bulletHit = false;

		WOHit = false;
	}


	void OnTriggerEnter(Collider otherObject){

		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {			

			// Every hit branch swaps the capsule for the mesh collider and unfreezes rotation,
			// which is also what stops pacing and any pending turn step.
			meshColl.enabled = true;

			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive (false);

			uniPlaceHolderObject.SetActive(false);

			pinsPlaceHolderObject.SetActive(false);

			PlayerController.playerDead = true;

			transPos = transform.position;

			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			// The fire is created without a parent, so the localPosition writes in
			// UpdateFireLocation are world positions. It follows the body every 0.02 s.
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

			InvokeRepeating ("WOHitCheckPosition", 1.0f, 1.0f);

			WOHit = true;

		} else if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {

			meshColl.enabled = true;

			capsuleColl.enabled = false;

			rb.freezeRotation = false;

			// Assumes the bullet's collider sits under a parent transform, whose name is what the
			// loader receives.
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);

			AudioSource.PlayClipAtPoint (hitSound, transform.position);

			InvokeRepeating ("BulletHitCheckPosition", 1.0f, 1.0f);		

			bulletHit = true;

			loaderRef.ShotPersonWithPin ();
		}
	}


	/// <summary>
	/// Polled each second from 1 s after an obstacle hit. With the player at z 100, the body must
	/// drop below z 85. Then the pacing flags reset, so a FixedUpdate running with rotation frozen
	/// restarts from the yaw-90 forward state, and polling stops.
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
	/// Boundary checks come before the pushes, in separate ifs. A boundary call clears the
	/// direction flag, so the push block after it is skipped on that step.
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

					// Force is withheld only while x velocity exceeds 1.0, so speed hovers near
					// the bound rather than being clamped to it.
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
	/// Clearing the forward flag first keeps FixedUpdate from calling this again on every step
	/// while x stays at or past -2.1.
	/// </summary>
	private void StopAndTurnAndStartBack(){

		if (rb.freezeRotation) {

			movingForwardBool = false;

			rb.velocity = Vector3.zero;

			// The turn takes a 0.3 s pause, then five 0.03 s steps to yaw 270, then 0.25 s: 0.7 s
			// before backward pushing begins.
			Invoke ("StopAndTurnAndStartBack1", 0.3f);
		}
	}


	private void StopAndTurnAndStartBack1(){

		// Each step rechecks freezeRotation, so a hit mid-turn leaves the body at whatever yaw it
		// had reached.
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

			Invoke ("StopAndTurnAndStartBack7", 0.25f);
		}
	}


	private void StopAndTurnAndStartBack7(){

		if (rb.freezeRotation) {

			movingBackwardBool = true;
		}

	}


	/// <summary>
	/// Mirror of the front turn, with yaw going from 240 down to 90. 0.25 + 0.15 + 1.0 = 1.4 s pass
	/// before forward pushing resumes, most of it a pause facing +x.
	/// </summary>
	private void StartOver(){

		if (rb.freezeRotation) {

			movingBackwardBool = false;

			rb.velocity = Vector3.zero;

			Invoke ("StartOver1", 0.25f);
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

			Invoke ("StartOver7", 1.0f);
		}
	}


	private void StartOver7(){

		if (rb.freezeRotation) {

			movingForwardBool = true;
			
		}

	}


	/// <summary>
	/// Keeps the fire 0.05 above the body's current position.
	/// </summary>
	private void UpdateFireLocation(){
	
		transPos = transform.position;

		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
