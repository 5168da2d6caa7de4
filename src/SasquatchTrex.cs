/*
 * Drives a pacing figure on a physics body that pauses and hops in the middle of each outbound
 * turn, and reacts when it is struck. While rb.freezeRotation is true, FixedUpdate pushes it
 * toward x -2.1 and back toward x -3.1, with x velocity capped at 1.5. At each end, a chain of
 * Invoke calls zeroes the velocity and steps the yaw 30 degrees at a time. The outbound chain
 * stops facing 180 degrees, calls the loader's sound method and applies three upward pushes before
 * finishing at 270. Player, world-object and bullet contacts unfreeze rotation, which stops the
 * pacing and makes every pending step do nothing.
 */
using UnityEngine;

public class SasquatchTrex : MonoBehaviour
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
	/// Never cleared in this class, so the player-death effects run at most once.
	/// </summary>
	bool playerHit;
	
	/// <summary>
	/// movingBool false makes the next FixedUpdate face 90 degrees and start forward; forward and
	/// backward are both false during a turn chain.
	/// </summary>
	bool movingForwardBool;
	bool movingBackwardBool;
	bool movingBool;
	
	MeshCollider meshColl;
	CapsuleCollider capsuleColl;
	
	Vector3 movingForce;
	float speedLimit;
	
	/// <summary>
	/// Each flag blocks its trigger branch until the matching position check clears it.
	/// </summary>
	bool bulletHit;
	bool WOHit;
	
	Vector3 transPos;
	
    void Start()
    {
		rb = GetComponent<Rigidbody>();//Declare the rigid body
		// Frozen rotation is the gate for walking: FixedUpdate and every turn step test it.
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
	
	void OnTriggerEnter(Collider otherObject)
    {
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			// Switching to the mesh collider and unfreezing rotation lets the body tumble;
			// FixedUpdate stops pushing it from then on.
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
			// UpdateFireLocation is never cancelled in this class, so the fire keeps tracking the
			// body.
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f); //Choose 0.02 these close to 0.0166667 so it's in sync movements and not start shaking, because different frame time
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}if((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag)
			|| otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit){
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// Polls every second, starting one second after the hit, until the body is more than
			// 15 units behind the player.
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
			loaderRef.SecretSasqHit();
		}
	}
	
	/// <summary>
	/// Example: with playerZPositionInt at 100, the flags clear once z &lt; 85. The walk restarts
	/// only if rb.freezeRotation is true again.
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
	/// Example: moving forward at x = -2.5, the force (5, 3, 0) is applied while velocity.x &lt;=
	/// 1.5. At x &gt;= -2.1, the turn starts.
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
					// The turn clears movingForwardBool immediately, so this does not fire again
					// on later physics steps.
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
	/// Timing: the yaw goes to 120, 150 and 180 at 0.03 s steps. Then come a 0.3 s wait, the sound
	/// and a push, two more pushes 0.3 s apart, and a 0.5 s wait. The yaw then goes to 210, 240 and
	/// 270 at 0.03 s steps, and backward movement is enabled.
	/// </summary>
	void StopAndTurnAndStartBack(){//movingForwardBool should be also false while turning
		if(rb.freezeRotation){
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1", 0.03f);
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
			Invoke("StopAndTurnAndStartBack4", 0.3f);
		}
	}
	void StopAndTurnAndStartBack4(){
		if(rb.freezeRotation){
			loaderRef.SasquatchSound(transform.position);
			// AddForce in its default mode acts for one physics step, so each call gives only a
			// brief upward nudge.
			rb.AddForce(new Vector3(0, 60, 0));
			Invoke("StopAndTurnAndStartBack5", 0.3f);
		}
	}
	
	void StopAndTurnAndStartBack5(){
		if(rb.freezeRotation){
			rb.AddForce(new Vector3(0, 60, 0));
			Invoke("StopAndTurnAndStartBack6", 0.3f);
		}
	}
	void StopAndTurnAndStartBack6(){
		if(rb.freezeRotation){
			rb.AddForce(new Vector3(0, 60, 0));
			Invoke("StopAndTurnAndStartBack7", 0.5f);
		}
	}
	void StopAndTurnAndStartBack7(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 210, 0);
			Invoke("StopAndTurnAndStartBack8", 0.03f);
		}
	}
	void StopAndTurnAndStartBack8(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 240, 0);
			Invoke("StopAndTurnAndStartBack9", 0.03f);
		}
	}
	void StopAndTurnAndStartBack9(){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler (0, 270, 0);
			Invoke("StopAndTurnAndStartBack10", 0.03f);
		}
	}
	void StopAndTurnAndStartBack10(){
		if(rb.freezeRotation){
			movingBackwardBool = true;
		}
	}
	/// <summary>
	/// Mirror turn: the yaw steps from 240 down to 90, then forward movement waits 1.5 s, three
	/// times the outbound pause.
	/// </summary>
	void StartOver(){
		if(rb.freezeRotation){
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1", 0.03f);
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
			Invoke("StartOver7", 1.5f);
		}
	}
	void StartOver7(){
		if(rb.freezeRotation){
			movingForwardBool = true;
		}
	}
	
	/// <summary>
	/// The fire is a root object, so localPosition is a world position: 0.05 above the body.
	/// </summary>
	void UpdateFireLocation(){
		transPos = this.transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
