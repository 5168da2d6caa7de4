/*
 * Moves a physics snow character back and forth along x between -3.1 and -2.1, adding capped
 * forces in FixedUpdate and running timed Invoke chains to turn at each end. Frozen rotation on
 * the Rigidbody means the character is still patrolling; player, bullet and world-object triggers
 * unfreeze it. The player hit also kills the player, spawns an explosion and a following fire, and
 * notifies loaderRef. At the forward end the turn pauses, plays a sound through loaderRef and hops
 * before heading back.
 */
using UnityEngine;
using UnityEngine.UI;

public class LadyWithRollingPinSnow : MonoBehaviour {
	public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;

	public Loader loaderRef;
	public GameObject explosion, fire;
	public Rigidbody rb;
	public AudioClip explosionSound, hitSound;

    private GameObject fireGO;

    private bool playerHit, movingForwardBool, movingBackwardBool, movingBool;

	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;

	private Vector3 movingForce;

	private float speedLimit;

	private bool bulletHit, WOHit;

	private Vector3 transPos;

	void Start () {
		rb = GetComponent <Rigidbody>();
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		// Force is added only while the x speed is at most 2.
		speedLimit = 2.0f;
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false; 
		bulletHit = false;
		WOHit = false;
	}
	
	void OnTriggerEnter(Collider otherObject) {
		// playerHit limits this to one run: placeholders hidden, player flagged dead, effects
		// spawned, then Loader notified.
		if (otherObject.CompareTag(Loader.playerTag) && playerHit == false){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270,0,0));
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
			// The bullet is named to Loader through the hit collider's parent, so that parent must
			// exist.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			InvokeRepeating("BulletHitCheckPosition",1.0f,1f);
			bulletHit = true;
			loaderRef.ShotPersonWithPin();
		}
    }

	/// <summary>
	/// Polled each second after a world-object hit; once z is more than 15 behind
	/// Loader.playerZPositionInt it clears the movement flags, re-arms WOHit and stops.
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
    /// Each leg checks its turn point before pushing, so a turn start adds no force on that step;
    /// nothing here runs once rotation is unfrozen.
    /// </summary>
    void FixedUpdate(){

		if(rb.freezeRotation){
			if(!movingBool){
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
					// Forward push lifts by only 3 on y, while the backward push uses 10.
					movingForce = new Vector3 (7f, 3f, 0);
					if (rb.velocity.x <= speedLimit){
						rb.AddForce (movingForce);
					}
				}
			}

			if(movingBool && movingBackwardBool){
				if(transform.position.x <= -3.1f){
					StartOver();
				}
			}

			if(movingBool && movingBackwardBool){
				if(transform.position.x > -3.1f){
					movingForce = new Vector3 (-7f, 10f, 0);
					if (rb.velocity.x >= -speedLimit){
						rb.AddForce (movingForce);
					}
				}
			}
		}
    }

	/// <summary>
	/// Fires once per forward leg since it clears movingForwardBool. The chain pauses 0.25 s, turns
	/// to 120, 150 and 180 in 0.03 s steps, holds 0.5 s, then hops; every link checks
	/// freezeRotation, so a hit halts it.
	/// </summary>
	void StopAndTurnAndStartBack(){
		if(rb.freezeRotation){
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1", 0.25f);
		}
	}

	void StopAndTurnAndStartBack1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StopAndTurnAndStartBack2", 0.03f);
		}
	}

	void StopAndTurnAndStartBack2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StopAndTurnAndStartBack3", 0.03f);
		}
	}

	void StopAndTurnAndStartBack3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StopAndTurnAndStartBack4", 0.5f);
		}
	}

	void StopAndTurnAndStartBack4(){
		if(rb.freezeRotation){
			// Sound plays at the current position through loaderRef, then a single upward force of
			// 105 makes the hop; the 1 s wait lets it land before turning on.
			loaderRef.LadyWithRollingPinSound(transform.position);

			rb.AddForce(new Vector3 (0,105,0));
			Invoke("StopAndTurnAndStartBack5", 1.0f);
		}
	}

	void StopAndTurnAndStartBack5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StopAndTurnAndStartBack6", 0.03f);
		}
	}

	void StopAndTurnAndStartBack6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StopAndTurnAndStartBack7", 0.03f);
		}
	}

	void StopAndTurnAndStartBack7(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 270, 0);
			// Facing -x (yaw 270), waits 0.15 s before the backward leg, about 2.02 s after the
			// stop.
			Invoke("StopAndTurnAndStartBack8", 0.15f);
		}
	}

	void StopAndTurnAndStartBack8(){
		if(rb.freezeRotation){
			movingBackwardBool = true;
		}
	}

	/// <summary>
	/// Turn at the -3.1 end: pause 0.25 s, lower the yaw from 240 to 90 every 0.03 s, then wait 1 s
	/// before moving forward, about 1.40 s in total.
	/// </summary>
	void StartOver(){
		if(rb.freezeRotation){
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1", 0.25f);
		}
	}

	void StartOver1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StartOver2", 0.03f);
		}
	}

	void StartOver2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StartOver3", 0.03f);
		}
	}

	void StartOver3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StartOver4", 0.03f);
		}
	}

	void StartOver4(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StartOver5", 0.03f);
		}
	}

	void StartOver5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StartOver6", 0.03f);
		}
	}

	void StartOver6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 90, 0);
			Invoke("StartOver7", 1f);
		}
	}

	void StartOver7(){
		if(rb.freezeRotation){
			movingForwardBool = true;
		}
	}

    /// <summary>
    /// fireGO has no parent, so this localPosition keeps the fire 0.05 above the body in world
    /// space.
    /// </summary>
    void UpdateFireLocation(){
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
