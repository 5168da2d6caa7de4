/*
 * Drives a pacing figure on a physics body and reacts when it is struck. While rb.freezeRotation
 * stays true, FixedUpdate pushes it along +x until x reaches -2.1. A chain of Invoke calls then
 * stops it, turns its yaw from 90 to 270 degrees, and lets it push back until x falls to -3.1,
 * where a mirrored chain turns it to face 90 again. A contact with the player, a world object or a
 * bullet swaps the capsule collider for the mesh collider and unfreezes rotation, which stops the
 * pacing and makes every pending turn step do nothing. Each kind of hit has its own flag, so it
 * takes effect once until a position check clears it.
 */
using UnityEngine;

public class OldManWithCaneTrex : MonoBehaviour
{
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
	/// Set on the first player contact and never cleared in this class, so the death effects run at
	/// most once.
	/// </summary>
	bool playerHit;
	
	/// <summary>
	/// Pacing state: movingBool false makes the next FixedUpdate face 90 degrees and start forward;
	/// forward and backward are both false while a turn chain runs.
	/// </summary>
	bool movingForwardBool;
	bool movingBackwardBool;
	bool movingBool;
	
	MeshCollider meshColl;
	CapsuleCollider capsuleColl;
	
	Vector3 movingForce;
	/// <summary>
	/// Force is added only while velocity.x stays within this cap in the current direction, so the
	/// body tops up its speed instead of accelerating without end.
	/// </summary>
	float speedLimit;
	
	bool bulletHit;
	bool WOHit;
	
	Vector3 transPos;
	
    void Start()
    {
		rb = GetComponent<Rigidbody>();//Declare the rigid body
		// Frozen rotation also serves as the gate for walking: FixedUpdate and every turn step
		// test it and do nothing once a hit clears it.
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
	
	void OnTriggerEnter(Collider otherObject)
    {
		// The collider swap and unfrozen rotation let the body tumble on its mesh shape; from then
		// on FixedUpdate no longer pushes it.
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false); 
			pinsPlaceHolderObject.SetActive(false); 
			
			PlayerController.playerDead = true;
			
			transPos = this.transform.position;
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), this.transform.rotation);
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
			// UpdateFireLocation is never cancelled in this class, so the fire keeps following the
			// body after this point.
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f); //Choose 0.02 these close to 0.0166667 so it's in sync movements and not start shaking, because different frame time
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}if((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag)
			|| otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// Polls once a second, starting one second after the hit, until the body is more than
			// 15 units behind the player's z.
			InvokeRepeating("WOHitCheckPosition", 1.0f, 1.0f);
			WOHit = true;
		}if(otherObject.CompareTag(Loader.bulletTag) && !bulletHit){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name); //Pass the name of the bullet and remove the kinematic from that
			AudioSource.PlayClipAtPoint(hitSound, this.transform.position);
			InvokeRepeating("BulletHitCheckPosition", 1.0f, 1.0f);
			bulletHit = true;
			loaderRef.ShotPersonWithPin();
		}
	}
	
	/// <summary>
	/// Example: with Loader.playerZPositionInt at 100, the flags clear once z &lt; 85. Clearing
	/// movingBool restarts the walk only if rb.freezeRotation is true again.
	/// </summary>
	void WOHitCheckPosition(){
		//After hit should be 15 (for now) meters behind and check if in that position
		if(this.transform.position.z < Loader.playerZPositionInt - 15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke("WOHitCheckPosition");
		}
	}
	
	void BulletHitCheckPosition(){
		//After hit should be 15 (for now) meters behind and check if in that position
		if(this.transform.position.z < Loader.playerZPositionInt - 15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}
	
	/// <summary>
	/// Example: moving forward at x = -2.5, the force (5, 3, 0) is applied on each step while
	/// velocity.x &lt;= 0.8. Once x &gt;= -2.1, the turn chain starts.
	/// </summary>
	void FixedUpdate()
	{
		if(rb.freezeRotation){
			
			//Move the object
			if(!movingBool){
				transform.rotation = Quaternion.Euler (0, 90, 0);
				movingBool = true;
				movingForwardBool = true;
			}
			
			if(movingBool && movingForwardBool){
				if(this.transform.position.x >= -2.1f){
					// The turn clears movingForwardBool at once, so this branch does not fire
					// again on later physics steps while the turn plays.
					StopAndTurnAndStartBack();
				}else if(this.transform.position.x < -2.1f){
					movingForce = new Vector3(5, 3, 0);
					if(rb.velocity.x <= speedLimit){
						rb.AddForce(movingForce);
					}
				}
			}
			
			if(movingBool && movingBackwardBool){
				if(this.transform.position.x <= -3.1f){
					StartOver();
				}else if(this.transform.position.x > -3.1f){
					movingForce = new Vector3(-7, 10, 0);
					if(rb.velocity.x >= -speedLimit){
						rb.AddForce(movingForce);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Turn chain: velocity is zeroed, then after 0.5 s six steps set yaw to 120, 150, 180, 210,
	/// 240 and 270, 0.03 s apart. After a further 0.5 s, backward movement is enabled.
	/// </summary>
	void StopAndTurnAndStartBack(){//movingForwardBool should be also false while turning
		if(rb.freezeRotation){
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1", 0.5f);
		}
	}
	void StopAndTurnAndStartBack1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 120, 0);
			Invoke("StopAndTurnAndStartBack2", 0.03f);
		}
	}
	void StopAndTurnAndStartBack2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 150, 0);
			Invoke("StopAndTurnAndStartBack3", 0.03f);
		}
	}
	void StopAndTurnAndStartBack3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 180, 0);
			Invoke("StopAndTurnAndStartBack4", 0.03f);
		}
	}
	void StopAndTurnAndStartBack4(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 210, 0);
			Invoke("StopAndTurnAndStartBack5", 0.03f);
		}
	}
	void StopAndTurnAndStartBack5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 240, 0);
			Invoke("StopAndTurnAndStartBack6", 0.03f);
		}
	}
	void StopAndTurnAndStartBack6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 270, 0);
			Invoke("StopAndTurnAndStartBack7", 0.5f);
		}
	}
	void StopAndTurnAndStartBack7(){
		if(rb.freezeRotation){
			movingBackwardBool = true;
		}
	}
	/// <summary>
	/// Mirror of the forward turn: velocity is zeroed, the yaw steps from 240 down to 90, and
	/// forward movement resumes after 0.5 s.
	/// </summary>
	void StartOver(){
		if(rb.freezeRotation){
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1", 0.5f);
		}
	}
	void StartOver1(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 240, 0);
			Invoke("StartOver2", 0.03f);
		}
	}
	void StartOver2(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 210, 0);
			Invoke("StartOver3", 0.03f);
		}
	}
	void StartOver3(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 180, 0);
			Invoke("StartOver4", 0.03f);
		}
	}
	void StartOver4(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 150, 0);
			Invoke("StartOver5", 0.03f);
		}
	}
	void StartOver5(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 120, 0);
			Invoke("StartOver6", 0.03f);
		}
	}
	void StartOver6(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 90, 0);
			Invoke("StartOver7", 0.5f);
		}
	}
	void StartOver7(){
		if(rb.freezeRotation){
			movingForwardBool = true;
		}
	}
	
	/// <summary>
	/// Instantiate without a parent makes the fire a root object, so its localPosition is a world
	/// position: 0.05 above the body.
	/// </summary>
	void UpdateFireLocation(){
		transPos = this.transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
