/*
 * Drives a physics-based snow character that shuttles along the x axis between -3.1 and -2.1. It
 * pushes itself with capped forces in FixedUpdate and spins through chained Invoke calls at each
 * end before reversing. The Rigidbody's freezeRotation doubles as the patrol switch: movement and
 * every link of the turn chains run only while it is true, and each trigger response clears it so
 * the body tumbles freely. Touching the player kills them, spawns an explosion and a fire that
 * follows the body, and notifies loaderRef; bullet and world-object hits start a once-per-second
 * position check.
 */
using UnityEngine;
using UnityEngine.UI;

public class KidWithSkateboardSnow : MonoBehaviour {
	/// <summary>
	/// Objects hidden when the player runs into this character, just before
	/// loaderRef.playerDiedInstantiatePinsAndUni is called.
	/// </summary>
	public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;

	public Loader loaderRef;
	public GameObject explosion, fire;
	public Rigidbody rb;
	public AudioClip explosionSound, hitSound;

    /// <summary>
    /// Fire instance created on the player hit; UpdateFireLocation moves it every 0.02 s, so it
    /// must be assigned before that repeat starts.
    /// </summary>
    private GameObject fireGO;

    /// <summary>
    /// playerHit lets the player-hit branch run once. movingBool false makes FixedUpdate restart
    /// the patrol facing +x. movingForwardBool and movingBackwardBool pick which push is applied,
    /// and both are false while a turn chain runs.
    /// </summary>
    private bool playerHit, movingForwardBool, movingBackwardBool, movingBool;

	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;

	/// <summary>
	/// Cap on the x speed checked before each push: force is added only while the speed is at or
	/// under 3, so the body hovers near that speed instead of accelerating further.
	/// </summary>
	private float speedLimit;

	/// <summary>
	/// bulletHit blocks a repeat bullet response until BulletHitCheckPosition clears it; WOHit is
	/// cleared by WOHitCheckPosition.
	/// </summary>
	private bool bulletHit, WOHit;

	private Vector3 transPos;

	void Start () {
		rb = GetComponent <Rigidbody>();
		// Frozen rotation keeps the body upright and also marks it as patrolling, since
		// FixedUpdate and every turn step test this flag.
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		speedLimit = 3.0f;
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false; 
		bulletHit = false;
		WOHit = false;
	}
	
	/// <summary>
	/// Each branch swaps the capsule collider for the mesh collider and unfreezes rotation, which
	/// ends the patrol; in this class only Start sets freezeRotation to true.
	/// </summary>
	void OnTriggerEnter(Collider otherObject) {
		if (otherObject.CompareTag(Loader.playerTag) && playerHit == false){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			// Explosion appears half a unit above the body with its rotation; the fire sits 0.05
			// above and is turned 270 degrees about x.
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270,0,0));
            StopAllCoroutines();
            // Zero initial delay places the fire on the body at once, then every 0.02 s as the
            // body tumbles.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();	
			playerHit = true;
		}
		if(otherObject.CompareTag(Loader.airplaneTag) ||
			otherObject.CompareTag(Loader.meteorTag) ||
			otherObject.CompareTag(Loader.WOTag) ||
			otherObject.CompareTag(Loader.WOMoving2Tag) ||
			otherObject.CompareTag(Loader.WOMoving4Tag) ||
			otherObject.CompareTag(Loader.WOMoving6Tag) &&
			WOHit == false){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			InvokeRepeating("WOHitCheckPosition",1.0f,1f);
			WOHit = true;
		}

		if(otherObject.CompareTag(Loader.bulletTag) &&
			bulletHit == false){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// Loader is told which bullet to release by the name of the hit collider's parent, so
			// a bullet collider needs a parent transform here.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			InvokeRepeating("BulletHitCheckPosition",1.0f,1f);
			bulletHit = true;
			loaderRef.ShotPersonWithPin();
		}
    }

	/// <summary>
	/// Polled every second, starting one second after a world-object hit. Once the body's z is more
	/// than 15 behind Loader.playerZPositionInt (player at 100, body at 84.5) it clears the
	/// movement flags, re-arms WOHit and stops repeating; before that it keeps polling.
	/// </summary>
	void WOHitCheckPosition(){
		if(transform.position.z < Loader.playerZPositionInt - 15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke("WOHitCheckPosition");
		}
	}

	/// <summary>
	/// Same 15-unit check as WOHitCheckPosition, for the bullet case, re-arming bulletHit instead.
	/// </summary>
	void BulletHitCheckPosition(){
		if(transform.position.z < Loader.playerZPositionInt - 15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}

    /// <summary>
    /// Keeps the patrol between x = -3.1 and x = -2.1 while rotation is frozen. Each leg tests its
    /// turn point before pushing, so the step that starts a turn clears the direction flag and adds
    /// no force.
    /// </summary>
    void FixedUpdate(){

		if(rb.freezeRotation){
			if(!movingBool){
				// Start or reset state: face +x (yaw 90) and begin the forward leg.
				transform.rotation = Quaternion.Euler(0, 90, 0);
				movingBool = true;
				movingForwardBool = true;
			}

			if(movingBool && movingForwardBool){
				if(transform.position.x >= -2.1f){
					StopAndTurnAndStartBack();
				}
			}

			if(movingBool && movingForwardBool){
				if(transform.position.x < -2.1f){
					// Forward push also lifts by 10 on y, applied only while velocity.x is at most
					// 3.
					movingForce = new Vector3 (7f, 10f, 0);
					if (rb.velocity.x <= speedLimit){
						rb.AddForce (movingForce);
					}
				}
			}

			if(movingBool && movingBackwardBool){
				if(transform.position.x <= -3.1f){
					// StartOver clears movingBackwardBool, so this fires only once per backward
					// leg.
					StartOver();
				}
			}

			if(movingBool && movingBackwardBool){
				if(transform.position.x > -3.1f){
					// Backward push mirrors the forward one: -7 on x with the same lift, only
					// while velocity.x is at least -3.
					movingForce = new Vector3 (-7f, 10f, 0);
					if (rb.velocity.x >= -speedLimit){
						rb.AddForce (movingForce);
					}
				}
			}
		}
    }

	/// <summary>
	/// Runs once per forward leg because it clears movingForwardBool. Zeroed velocity stops the
	/// slide, then the numbered steps, 0.02 s apart, raise the yaw 30 degrees at a time from 120
	/// round through 0 up to 270: one and a half spins ending facing -x. Each step checks
	/// freezeRotation, so a hit mid-spin drops the rest of the chain.
	/// </summary>
	void StopAndTurnAndStartBack(){
		if(rb.freezeRotation){
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1", 0.02f);
		}
	}

	void StopAndTurnAndStartBack1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StopAndTurnAndStartBack2", 0.02f);
		}
	}

	void StopAndTurnAndStartBack2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StopAndTurnAndStartBack3", 0.02f);
		}
	}

	void StopAndTurnAndStartBack3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StopAndTurnAndStartBack4", 0.02f);
		}
	}

	void StopAndTurnAndStartBack4(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StopAndTurnAndStartBack5", 0.02f);
		}
	}

	void StopAndTurnAndStartBack5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StopAndTurnAndStartBack6", 0.02f);
		}
	}

	void StopAndTurnAndStartBack6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 270, 0);
			Invoke("StopAndTurnAndStartBack7", 0.02f);
		}
	}

	void StopAndTurnAndStartBack7(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 300, 0);
			Invoke("StopAndTurnAndStartBack8", 0.02f);
		}
	}

	void StopAndTurnAndStartBack8(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 330, 0);
			Invoke("StopAndTurnAndStartBack9", 0.02f);
		}
	}

	void StopAndTurnAndStartBack9(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 0, 0);
			Invoke("StopAndTurnAndStartBack10", 0.02f);
		}
	}

	void StopAndTurnAndStartBack10(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 30, 0);
			Invoke("StopAndTurnAndStartBack11", 0.02f);
		}
	}

	void StopAndTurnAndStartBack11(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 60, 0);
			Invoke("StopAndTurnAndStartBack12", 0.02f);
		}
	}

	void StopAndTurnAndStartBack12(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 90, 0);
			Invoke("StopAndTurnAndStartBack13", 0.02f);
		}
	}

	void StopAndTurnAndStartBack13(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StopAndTurnAndStartBack14", 0.02f);
		}
	}

	void StopAndTurnAndStartBack14(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StopAndTurnAndStartBack15", 0.02f);
		}
	}

	void StopAndTurnAndStartBack15(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StopAndTurnAndStartBack16", 0.02f);
		}
	}

	void StopAndTurnAndStartBack16(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StopAndTurnAndStartBack17", 0.02f);
		}
	}

	void StopAndTurnAndStartBack17(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StopAndTurnAndStartBack18", 0.02f);
		}
	}

	void StopAndTurnAndStartBack18(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 270, 0);
			Invoke("StopAndTurnAndStartBack19", 0.02f);
		}
	}

	/// <summary>
	/// Last link, about 0.38 s after the stop (19 delays of 0.02 s): the backward leg begins.
	/// </summary>
	void StopAndTurnAndStartBack19(){
		if(rb.freezeRotation){
			movingBackwardBool = true;
		}
	}
	/// <summary>
	/// Turn at the -3.1 end: clears movingBackwardBool, stops the body, and lowers the yaw 30
	/// degrees per 0.02 s step from 240 round to 90, one and a half spins back to facing +x.
	/// </summary>
	void StartOver(){
		if(rb.freezeRotation){
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1", 0.02f);
		}
	}

	void StartOver1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StartOver2", 0.02f);
		}
	}

	void StartOver2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StartOver3", 0.02f);
		}
	}

	void StartOver3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StartOver4", 0.02f);
		}
	}

	void StartOver4(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StartOver5", 0.02f);
		}
	}

	void StartOver5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StartOver6", 0.02f);
		}
	}

	void StartOver6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 90, 0);
			Invoke("StartOver7", 0.02f);
		}
	}

	void StartOver7(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 60, 0);
			Invoke("StartOver8", 0.02f);
		}
	}

	void StartOver8(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 30, 0);
			Invoke("StartOver9", 0.02f);
		}
	}

	void StartOver9(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 0, 0);
			Invoke("StartOver10", 0.02f);
		}
	}

	void StartOver10(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 330, 0);
			Invoke("StartOver11", 0.02f);
		}
	}

	void StartOver11(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 300, 0);
			Invoke("StartOver12", 0.02f);
		}
	}

	void StartOver12(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 270, 0);
			Invoke("StartOver13", 0.02f);
		}
	}

	void StartOver13(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StartOver14", 0.02f);
		}
	}

	void StartOver14(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StartOver15", 0.02f);
		}
	}

	void StartOver15(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StartOver16", 0.02f);
		}
	}

	void StartOver16(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StartOver17", 0.02f);
		}
	}

	void StartOver17(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StartOver18", 0.02f);
		}
	}

	void StartOver18(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 90, 0);
			// Facing +x again, it waits a full second before the forward leg resumes, so this turn
			// takes about 1.36 s in all.
			Invoke("StartOver19", 1f);
		}
	}

	void StartOver19(){
		if(rb.freezeRotation){
			movingForwardBool = true;
		}
	}

    /// <summary>
    /// fireGO is instantiated without a parent, so its localPosition is a world position, kept 0.05
    /// above the body.
    /// </summary>
    void UpdateFireLocation(){
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
