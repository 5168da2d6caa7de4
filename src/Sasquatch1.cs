/*
 * Runs a patrolling figure that paces back and forth along x while its rotation is frozen, and
 * turns it into a loose physics body when something hits it. FixedUpdate drives the patrol through
 * three flags: it pushes toward +x until x reaches -2.1, then hands off to the timed
 * StopAndTurnAndStartBack chain, which turns it round, hops and roars. It then pushes toward -x
 * until x reaches -3.1, and the StartOver chain turns it back. Any hit unfreezes rotation, and
 * since FixedUpdate and every chain step check rb.freezeRotation, that also halts the patrol.
 * After a world-object or bullet hit, a once-a-second poll clears the movement flags when the
 * figure is more than 15 units behind the player's z.
 */
using UnityEngine;

public class Sasquatch1 : MonoBehaviour {
	public GameObject characterPlaceHolderObject; 			//Set this in the Unity editor
	public GameObject pinsPlaceHolderObject; 				//Set this in the Unity editor
	public GameObject uniPlaceHolderObject; 				//Set this in the Unity editor
	public Loader loaderRef; 								//Need to set this in the Unity editor.
	public GameObject explosion;							//Set this in the Unity editor
	public GameObject fire;									//Set this in the Unity editor
	public Rigidbody rb;									//Set this in the Unity editor
	public AudioClip explosionSound;						//Set this in the Unity editor
	public AudioClip hitSound;								//Set this in the Unity editor

	private GameObject fireGO;

	private bool playerHit;
	private bool movingForwardBool ;
	private bool movingBackwardBool;
	private bool movingBool;
	private MeshCollider meshColl;
	private	CapsuleCollider capsuleColl;
	private Vector3 movingForce;
	private float speedLimit;
	private bool bulletHit;
	private bool WOHit;

	private Vector3 transPos;

	//--------------------------------------------------------

	void Start () {
		// Replaces any inspector-assigned rb with this object's own Rigidbody. Setting
		// freezeRotation true here also works as the "still patrolling" switch read by FixedUpdate
		// and every turn step.
		rb = GetComponent<Rigidbody>(); 
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		// Caps the x velocity at which force is still added: forward pushes only while velocity.x
		// is at most 1.5, backward pushes only while it is at least -1.5.
		speedLimit = 1.5f;
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;
		bulletHit = false;
		WOHit = false;
	}

	//--------------------------------------------------------

	void OnTriggerEnter (Collider otherObject) {  
		// playerHit lets the kill sequence run at most once for this instance.
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			// Swapping the capsule for the mesh collider and unfreezing rotation lets the body
			// tumble, and that also stops every patrol branch.
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true; 
			transPos = transform.position;

			GameObject.Instantiate(explosion, new Vector3(transPos .x, transPos .y + 0.5f, transPos .z), transform.rotation);
			// The fire sits 0.05 above the body, and Euler(270,0,0) tips it so it points up.
			fireGO = GameObject.Instantiate(fire, new Vector3(transPos .x, transPos .y + 0.05f, transPos .z), Quaternion.Euler (270f, 0f, 0f));
			// Re-places the fire every 0.02 s so it follows the tumbling body.
			InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}

		if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || 
			otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag)
			|| otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			InvokeRepeating ("WOHitCheckPosition", 1.0f, 1.0f);
			WOHit = true;
		}

		if(otherObject.CompareTag(Loader.bulletTag) && !bulletHit){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;

			// The trigger belongs to a child of the bullet, so its parent's name is what
			// identifies the bullet to loaderRef.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			InvokeRepeating ("BulletHitCheckPosition", 1.0f, 1.0f);
			bulletHit = true;
			loaderRef.SecretSasqHit();
		}
	}
		
	//--------------------------------------------------------

	private void WOHitCheckPosition(){
		// For example, if playerZPositionInt is 100, the flags clear on the first poll where z is
		// below 85.
		if(transform.position.z < Loader.playerZPositionInt - 15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke ("WOHitCheckPosition");
		}
	}

	//--------------------------------------------------------

	private void BulletHitCheckPosition(){
		if(transform.position.z < Loader.playerZPositionInt - 15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke ("BulletHitCheckPosition");
		}
	}

	//--------------------------------------------------------

	private void FixedUpdate (){
		if(rb.freezeRotation){
			// On the first physics step, or after a poll has cleared the flags, this faces the
			// figure toward +x at 90° and starts the forward phase.
			if(!movingBool){
				transform.rotation = Quaternion.Euler (0f, 90f, 0f);
				movingBool = true;
				movingForwardBool = true;
			}

			// Once x reaches -2.1, StopAndTurnAndStartBack clears movingForwardBool, so the push
			// branch below is skipped in that same step. Both direction flags then stay false for
			// the whole turn chain, and FixedUpdate does nothing during it.
			if(movingBool == true && movingForwardBool == true){
				if(transform.position.x >= -2.1f){
					StopAndTurnAndStartBack();
				}
			}

			if(movingBool == true && movingForwardBool == true){
				if(transform.position.x < -2.1f){
					// The y component adds a small lift with each push.
					movingForce = new Vector3 (5f, 3f, 0f);
					if(rb.velocity.x <= speedLimit){
						rb.AddForce (movingForce);
					}
				}
			}


			if(movingBool == true && movingBackwardBool == true){
				if(transform.position.x <= -3.1f){
					StartOver();
				}
			}

			if(movingBool == true && movingBackwardBool == true){
				if(transform.position.x > -3.1f){
					// The return push is stronger and has more lift than the forward one.
					movingForce = new Vector3 (-7f, 10f, 0f);
					if(rb.velocity.x >= -speedLimit){
						rb.AddForce (movingForce);
					}
				}
			}
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack(){
		if(rb.freezeRotation){
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			// The chain continues through Invoke calls spaced 0.03, 0.03, 0.03, 0.3, 0.3, 0.3,
			// 0.5, 0.03, 0.03 and 0.03 s. That is 1.58 s from the stop until the backward phase
			// begins. If rotation unfreezes partway, the next step does nothing and the chain ends
			// there.
			Invoke ("StopAndTurnAndStartBack1", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StopAndTurnAndStartBack2", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StopAndTurnAndStartBack3", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StopAndTurnAndStartBack4", 0.3f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack4(){
		if(rb.freezeRotation){
			// This is the first of three 60-unit upward pushes, each 0.3 s apart.
			loaderRef.SasquatchSound(transform.position);
			rb.AddForce(new Vector3 (0f, 60f, 0f));
			Invoke ("StopAndTurnAndStartBack5", 0.3f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack5(){
		if(rb.freezeRotation){
			rb.AddForce(new Vector3 (0f, 60f, 0f));
			Invoke ("StopAndTurnAndStartBack6", 0.3f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack6(){
		if(rb.freezeRotation){
			rb.AddForce(new Vector3 (0f, 60f, 0f));
			Invoke ("StopAndTurnAndStartBack7", 0.5f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack7(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StopAndTurnAndStartBack8", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack8(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StopAndTurnAndStartBack9", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack9(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 270f, 0f);
			Invoke ("StopAndTurnAndStartBack10", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StopAndTurnAndStartBack10(){
		if(rb.freezeRotation){
			// Turning on the backward flag lets FixedUpdate start the -x push on its next step.
			movingBackwardBool = true;
		}
	}

	//--------------------------------------------------------

	private void StartOver(){
		if(rb.freezeRotation){
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			// The turn back runs from 240° down to 90° in 0.03 s steps, then waits 1.5 s. The
			// forward phase resumes 1.68 s after the stop.
			Invoke ("StartOver1", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StartOver1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 240f, 0f);
			Invoke ("StartOver2", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StartOver2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 210f, 0f);
			Invoke ("StartOver3", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StartOver3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 180f, 0f);
			Invoke ("StartOver4", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StartOver4(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 150f, 0f);
			Invoke ("StartOver5", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StartOver5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 120f, 0f);
			Invoke ("StartOver6", 0.03f);
		}
	}

	//--------------------------------------------------------

	private void StartOver6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0f, 90f, 0f);
			Invoke ("StartOver7", 1.5f);
		}
	}

	//--------------------------------------------------------

	private void StartOver7(){
		if(rb.freezeRotation){
			// movingBool stays true throughout, so setting this flag alone resumes the +x push
			// branch.
			movingForwardBool = true;
		}
	}

	//--------------------------------------------------------

	private void UpdateFireLocation(){
		transPos = transform.position;
		// Keeps the fire 0.05 above the current body position.
		fireGO.transform.localPosition = new Vector3  (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
