/*
 * Drives a grim reaper figure that paces along the x axis between -3.1 and -2.1 while its rotation
 * is frozen, and reacts to triggers from the player, world objects and bullets. FixedUpdate pushes
 * the body with forces. At each end it hands off to a chain of Invoke steps that stop the figure
 * and turn it in 30-degree increments before the next leg. Any hit unfreezes rotation and swaps
 * the capsule collider for the mesh collider, which halts FixedUpdate's patrol and every pending
 * turn step, because each step checks rb.freezeRotation. World-object and bullet hits start a
 * one-second poll that clears the movement flags once the figure is behind the player.
 */
using UnityEngine;

public class GrimReaper1 : MonoBehaviour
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
	bool playerHit;
	bool movingForwardBool;
	bool movingBackwardBool;
	bool movingBool;
	MeshCollider meshColl;
	CapsuleCollider capsuleColl;
	
	Vector3 movingForce;
	/// <summary>
	/// Forces are added only while velocity.x is at most this value (2.0).
	/// </summary>
	float speedLimit;

	/// <summary>
	/// Latches for the obstacle and bullet branches, each cleared by its own poll. playerHit is
	/// reset only in Start.
	/// </summary>
	bool bulletHit;
	bool WOHit;
	
	Vector3 transPos;

	void Start()
	{
		rb = GetComponent<Rigidbody>();
		// Frozen rotation is the condition that enables the patrol in FixedUpdate.
		rb.freezeRotation = true;
		
		playerHit = false;
		
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		
		speedLimit = 2.0f;
		
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;
		
		bulletHit = false;
		WOHit = false;
	}
	void OnTriggerEnter (Collider otherObject)
	{
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){

			// The mesh collider takes over from the capsule and the body is free to tumble.
			// Unfreezing also stops the patrol and any turn chain in progress.
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			
			rb.freezeRotation = false;
			
			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			
			PlayerController.playerDead = true;
			
			transPos = transform.position;
			
			Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
			
			// Fire is spawned without a null check; the playerHit latch is what limits it to one
			// per hit.
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
			InvokeRepeating("UpdateFireLocation", 0, 0.02f);
			
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			
			loaderRef.playerDiedInstantiatePinsAndUni();
			
			playerHit = true;
		}

		// Unlike the cart's obstacle branch, this does not check playerHit, so an obstacle can
		// still trigger it after the player was hit.
		if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || 
		    otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit){
			
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			
			rb.freezeRotation = false;

			// Polls every second, starting after one second.
			InvokeRepeating("WOHitCheckPosition", 1f, 1f);

			WOHit = true;
		}
		
		if(otherObject.CompareTag(Loader.bulletTag) && !bulletHit){

			meshColl.enabled = true;
			capsuleColl.enabled = false;
			
			rb.freezeRotation = false;
			
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			
			InvokeRepeating("BulletHitCheckPosition", 1f, 1f);
			
			bulletHit = true;

			loaderRef.SecretGrimHit();
		}
	}
	void WOHitCheckPosition (){
		// Example: with the player at z 100, the flags clear once z is below 85. Clearing
		// movingBool makes FixedUpdate face 90 degrees and start forward again, but only while
		// rotation is frozen.
		if (transform.position.z < Loader.playerZPositionInt-15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke("WOHitCheckPosition");
		}
	}
	void BulletHitCheckPosition (){
		if (transform.position.z < Loader.playerZPositionInt-15){
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}
	void FixedUpdate (){
		
		if (rb.freezeRotation == true){
		
			// Runs on the first step after a start or a poll reset: the figure faces +x (90
			// degrees) and begins the forward leg.
			if(!movingBool){
				transform.rotation = Quaternion.Euler(0, 90, 0);
				movingBool = true;
				movingForwardBool = true;
			}
			
			if(movingBool && movingForwardBool){
				
				// Reaching -2.1 ends the forward leg. StopAndTurnAndStartBack clears
				// movingForwardBool, so the force block below skips this step.
				if(transform.position.x >= (-2.1f)){
					StopAndTurnAndStartBack();
				}
			}
			
			if(movingBool && movingForwardBool){
				
				if(transform.position.x < (-2.1f)){
					// The forward push also lifts slightly. It is applied each physics step until
					// x reaches -2.1, and only while velocity.x is at most speedLimit.
					movingForce = new Vector3(7.0f, 3, 0);
					if (rb.velocity.x <= speedLimit){
						rb.AddForce(movingForce);
					}
				}
			}

			if(movingBool && movingBackwardBool){
				
				// Reaching -3.1 ends the backward leg, and StartOver clears movingBackwardBool
				// before the force block below runs.
				if(transform.position.x <= (-3.1f)){
					StartOver();
				}
			}
			
			if(movingBool && movingBackwardBool){
				
				if(transform.position.x > (-3.1f)){
					// The backward push has a larger upward part than the forward one.
					movingForce = new Vector3(-7.0f, 7, 0);
					if (rb.velocity.x <= speedLimit){
						rb.AddForce(movingForce);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Turnaround chain: zero the velocity, then turn to 120, 150 and 180 (holding there 0.5 s),
	/// then 210, 240 and 270, and after 0.1 s start backward, about 0.75 s in all. Each step does
	/// nothing once a hit has unfrozen rotation, which ends the chain.
	/// </summary>
	void StopAndTurnAndStartBack (){
		if(rb.freezeRotation){
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1",0.03f);
		}
	}
	void StopAndTurnAndStartBack1 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StopAndTurnAndStartBack2",0.03f);
		}
	}
	void StopAndTurnAndStartBack2 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StopAndTurnAndStartBack3",0.03f);
		}
	}
	void StopAndTurnAndStartBack3 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StopAndTurnAndStartBack4",0.5f);
		}
	}
	void StopAndTurnAndStartBack4 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StopAndTurnAndStartBack5",0.03f);
		}
	}
	void StopAndTurnAndStartBack5 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StopAndTurnAndStartBack6",0.03f);
		}
	}
	void StopAndTurnAndStartBack6 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 270, 0);
			Invoke("StopAndTurnAndStartBack7",0.1f);
		}
	}
	void StopAndTurnAndStartBack7 (){
		if(rb.freezeRotation){
			movingBackwardBool = true;
		}
	}
	/// <summary>
	/// Reverse chain: turn from 240 back down to 90 in 0.03 s steps, then wait 1.25 s before the
	/// next forward leg, about 1.43 s in all.
	/// </summary>
	void StartOver (){
		if(rb.freezeRotation){
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1",0.03f);
		}
	}
	void StartOver1 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StartOver2",0.03f);
		}
	}
	void StartOver2 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StartOver3",0.03f);
		}
	}
	void StartOver3 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StartOver4",0.03f);
		}
	}
	void StartOver4 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StartOver5",0.03f);
		}
	}
	void StartOver5 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StartOver6",0.03f);
		}
	}
	void StartOver6 (){
		if(rb.freezeRotation){
			transform.rotation = Quaternion.Euler(0, 90, 0);
			Invoke("StartOver7",1.25f);
		}
	}
	void StartOver7 (){
		if(rb.freezeRotation){
			movingForwardBool = true;
		}
	}
	
	void UpdateFireLocation(){

		transPos = transform.position;
		
		// The fire was instantiated without a parent, so this local position is the world position
		// 0.05 above the figure.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y+0.05f, transPos.z);
	}
}
