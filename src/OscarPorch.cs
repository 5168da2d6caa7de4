/*
 * Moves a character back and forth along the x axis with physics forces while its rotation is
 * frozen, and lets it fall over when hit. Forward force runs until x reaches -2.1, a timed Invoke
 * chain swings the yaw from 90 to 270, backward force runs until x -3.1, and a second chain swings
 * it back to 90. A hit from the player, a bullet or a tagged obstacle unfreezes rotation and swaps
 * colliders, which ends the patrol; only the player hit also spawns explosion and fire and reports
 * to the loader. Periodic checks clear the hit latches once the object lies 15 units behind the
 * player's z.
 */
using UnityEngine;

public class OscarPorch : MonoBehaviour {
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
	/// Latch so the player-hit effects and loader calls run only once.
	/// </summary>
	bool playerHit;
	bool movingForwardBool;
	bool movingBackwardBool;
	bool movingBool;
	MeshCollider meshColl;
	CapsuleCollider capsuleColl;
	Vector3 movingForce;
	float speedLimit;
	bool bulletHit;
    bool WOHit;
	Vector3 transPos;

	void Start () {
		rb = GetComponent<Rigidbody> ();
		// Frozen rotation is the walking flag tested by FixedUpdate and every turn step; each hit
		// branch clears it.
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider> ();
		capsuleColl = GetComponent<CapsuleCollider> ();
		// With a cap of 1 the forward push stops whenever x velocity exceeds 1 and resumes below
		// it.
		speedLimit = 1f;
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;
		bulletHit = false;
        WOHit = false;
    }

	void OnTriggerEnter (Collider otherObject){
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing rotation after swapping to the mesh collider lets the body tumble and
            // ends the patrol and any pending turn step.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Fire starts 0.05 above the pivot, rotated 270 degrees about x, and is re-placed
            // every 0.02 s so it stays on the falling body.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            // Runs after the death handling, once per latch.
            loaderRef.CollectedOscar();
            playerHit = true;
        }
            
        // Obstacle and projectile tags knock the character over without marking the player dead;
        // the position check starts one second later and repeats each second.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) ||
             otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			InvokeRepeating("WOHitCheckPosition",1,1);
            WOHit = true;
		}

		// A bullet hit only knocks the body over and plays a sound; the bullet's parent name goes
		// to the loader, so its collider needs a parent transform.
		if (otherObject.CompareTag (Loader.bulletTag) && !bulletHit) {
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			InvokeRepeating("BulletHitCheckPosition",1,1);
			bulletHit = true;
		}

	}

	/// <summary>
	/// Example: with the player at z 100 this acts once z drops below 85, resetting the movement
	/// flags so the patrol restarts from yaw 90, clearing the latch and ending its own repetition.
	/// </summary>
	void WOHitCheckPosition(){
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
            WOHit = false;
			CancelInvoke("WOHitCheckPosition");
		}
	}

	void BulletHitCheckPosition(){
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}

	void FixedUpdate(){
        // All patrol movement is skipped once a hit has unfrozen rotation.
        if (rb.freezeRotation) {
            if (!movingBool) {
                transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                movingBool = true;
                movingForwardBool = true;
            }
            if (movingBool && movingForwardBool) {
                // StopAndTurnAndStartBack clears movingForwardBool straight away, so this branch
                // triggers just once per forward leg.
                if (transform.position.x >= -2.1f) {
                    StopAndTurnAndStartBack();
                } else if (transform.position.x < -2.1f) {
                    movingForce = new Vector3(5f, 3f, 0f);
                    if (rb.velocity.x <= speedLimit) {
                        rb.AddForce(movingForce);
                    }
                }
            }
            if (movingBool && movingBackwardBool) {
                if (transform.position.x <=  -3.1f) {
                    StartOver();
                } else if (transform.position.x > -3.1f) {
                    // The backward leg pushes harder, -7 in x with 10 upward, and is capped at
                    // -speedLimit.
                    movingForce = new Vector3(-7f, 10f, 0f);
                    if (rb.velocity.x >= -speedLimit) {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
	}

    /// <summary>
    /// Timing: 0.3 s pause, then 30-degree steps 0.03 s apart up to yaw 270, then 0.25 s before the
    /// backward leg, about 0.7 s in all.
    /// </summary>
    void StopAndTurnAndStartBack(){
		if (rb.freezeRotation) {
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StopAndTurnAndStartBack1", 0.3f);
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
			Invoke ("StopAndTurnAndStartBack7", 0.25f);
		}
	}
    /// <summary>
    /// Only the backward flag is raised; the forward flag stays cleared from the start of the turn.
    /// </summary>
    void StopAndTurnAndStartBack7(){
		if (rb.freezeRotation) {
			movingBackwardBool = true;
		}
	}
    /// <summary>
    /// Timing: 0.25 s pause, steps from 240 down to 90 at 0.03 s each, then a full second before
    /// walking forward, about 1.4 s in all.
    /// </summary>
    void StartOver(){
		if (rb.freezeRotation) {
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke ("StartOver1", 0.25f);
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
			Invoke ("StartOver7", 1f);
		}
	}
    void StartOver7(){
		if (rb.freezeRotation) {
			movingForwardBool = true;
		}
	}
    void UpdateFireLocation(){
		transPos = transform.position;
        // Moves the fire to 0.05 above this object's current position on each call.
        fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
