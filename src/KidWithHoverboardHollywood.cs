/*
 * A character that patrols along x between -3.10 and -2.10 under physics forces while its
 * Rigidbody rotation is frozen, spinning round in timed steps at each end. The frozen-rotation
 * flag serves as the patrol switch: FixedUpdate and every turn step do nothing once it is false. A
 * hit by the player, a bullet or a listed obstacle tag swaps the capsule collider for the mesh
 * collider and unfreezes rotation. Player contact also triggers death effects and a loader call,
 * and bullet contact reports a shot to the loader. Polling methods then wait until the character
 * is 15 units behind the player before clearing the patrol flags.
 */
using UnityEngine;

public class KidWithHoverboardHollywood : MonoBehaviour {

	
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;

	public GameObject explosion;
	public GameObject fire;
	private GameObject fireGO;

	public Rigidbody rb;
	private bool playerHit;
	/// <summary>
	/// movingBool marks that patrolling has begun, and only one direction flag is set at a time.
	/// Both direction flags are false while a turn sequence runs, so no force is added mid-turn.
	/// </summary>
	private bool movingForwardBool;
	private bool movingBackwardBool;
	private bool movingBool;
	
	/// <summary>
	/// The capsule collider is used while patrolling, and every hit branch enables the mesh
	/// collider instead.
	/// </summary>
	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;
	
	private Vector3 movingForce;
	/// <summary>
	/// Caps x speed in both directions, since force is only added while velocity.x is within ±3.
	/// </summary>
	private float speedLimit;
	
	//Sound
	public AudioClip explosionSound;	
	public AudioClip hitSound;
	
	
	private bool bulletHit;
	private bool WOHit;
	
	private Vector3 transPos;
	
	// Use this for initialization
	void Start () 
	{
		
		rb = GetComponent<Rigidbody>();
		
		
		// Frozen rotation keeps the patrol running, and clearing it in any hit branch halts both
		// FixedUpdate movement and any pending turn chain at its next step.
		rb.freezeRotation = true;
		
		playerHit = false;
		
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		
		
		speedLimit = 3.00f;
		
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;
		
		
		bulletHit = false;
		
		WOHit = false;

	}
	
	void OnTriggerEnter(Collider otherObject)
	{		

		if(otherObject.CompareTag(Loader.playerTag) && playerHit == false)
		{		
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			
			rb.freezeRotation = false;
			
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			
			PlayerController.playerDead = true;
			
			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, (transPos.y + 0.5f), transPos.z), transform.rotation); 
			
			// The fire spawns 0.05 above the character, the same offset UpdateFireLocation keeps.
			fireGO = Instantiate(fire, new Vector3(transPos.x, (transPos.y + 0.05f), transPos.z), Quaternion.Euler(270,0,0));
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
			
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			
			
			loaderRef.playerDiedInstantiatePinsAndUni();
			
			
			playerHit = true;
		}
		
		// Obstacle hits free the character into physics and start polling, after a 1 s delay and
		// then each second, for when it has fallen behind the player.
		if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag) && WOHit == false)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			
			rb.freezeRotation = false;
			
			InvokeRepeating("WOHitCheckPosition", 1.00f, 1.00f);
			
			WOHit = true;
			
			
			
		}
		
		if(otherObject.CompareTag(Loader.bulletTag) && bulletHit == false)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			
			rb.freezeRotation = false;
			
			// Tells the loader which bullet hit, by the bullet's parent name, then plays the hit
			// sound at the character.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, this.transform.position);
			
			InvokeRepeating("BulletHitCheckPosition", 1.00f, 1.00f);
			
			bulletHit = true;
			
			// bulletHit blocks further shot reports until BulletHitCheckPosition clears it.
			loaderRef.ShotPersonWithPin();
		}
		
		
	}
	
	/// <summary>
	/// When the character's z is more than 15 below Loader.playerZPositionInt (for example a player
	/// at 40 and the character at 24), it clears all patrol flags. If rotation is frozen again,
	/// FixedUpdate would then restart facing 90°. Polling then stops.
	/// </summary>
	private void WOHitCheckPosition()
	{
		if(this.transform.position.z < (Loader.playerZPositionInt - 15))
		{
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;         
			
			WOHit = false;
			
			CancelInvoke("WOHitCheckPosition");
		}
	}
	
	
	/// <summary>
	/// This works the same as WOHitCheckPosition but clears bulletHit, which allows a later bullet
	/// to report another shot.
	/// </summary>
	private void BulletHitCheckPosition()
	{
		if(this.transform.position.z < (Loader.playerZPositionInt - 15))
		{
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;         
			
			bulletHit = false;
			
			CancelInvoke("BulletHitCheckPosition");
		}
	}
	
	/// <summary>
	/// The forward and backward halves each pair an end check with a push, and the position tests
	/// within each pair exclude one another. So in any physics step the character either starts a
	/// turn or gets pushed, never both.
	/// </summary>
	private void FixedUpdate()
	{
		if(rb.freezeRotation)
		{
			if(movingBool == false)
			{
				// On the first patrol step the character is set to face 90° and starts moving
				// forward.
				transform.rotation = Quaternion.Euler(0, 90,0);
				
				movingBool = true;
				movingForwardBool = true;				
				
			}
			
			
			
			if(movingBool == true && movingForwardBool == true)
			{
				// Reaching x -2.10 starts the turn sequence, which clears movingForwardBool at
				// once so this check does not fire again next step.
				if(transform.position.x >= -2.10f)
				{
					StopAndTurnAndStartBack();
				}
			}            
			
			
			
			
			
			
			
			if(movingBool == true && movingForwardBool == true)
			{
				if(transform.position.x < -2.10f)
				{
					// The push is +7 on x with an upward 10 and is applied only while velocity.x ≤
					// 3, so the speed hovers near the cap rather than growing.
					movingForce = new Vector3(7,10,0);
					
					if(rb.velocity.x <= speedLimit)
						rb.AddForce(movingForce);  
					
					
					
				}
				
			}
			
			
			
			
			///// Moving Backward
			if(movingBool == true && movingBackwardBool == true)
			{
				
				
				
				// Reaching x -3.10 starts StartOver, which clears movingBackwardBool straight
				// away.
				if(transform.position.x <= -3.10f)
				{
					StartOver();
				}
				
			}
			
			if(movingBool == true && movingBackwardBool == true)
			{
				if(transform.position.x > -3.10f )
				{
					// This mirrors the forward push, with -7 on x, and is only applied while
					// velocity.x ≥ -3.
					movingForce = new Vector3(-7,10,0);
					
					if(rb.velocity.x >= -speedLimit)
						rb.AddForce(movingForce);  
					
					
				}
			}
			
			
			
			
		}
	}

	
	/// <summary>
	/// This stops the character dead, then chains 18 rotation steps 0.02 s apart. They go from 120°
	/// through 330°, 0° and on to 270°, which is one and a half turns, ending facing backward. Step
	/// 19 enables backward motion roughly 0.38 s after the stop.
	/// </summary>
	private void StopAndTurnAndStartBack()
	{
		if(rb.freezeRotation)
		{
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			
			Invoke("StopAndTurnAndStartBack1", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack1()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 120,0);
			
			Invoke("StopAndTurnAndStartBack2", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack2()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 150,0);
			
			Invoke("StopAndTurnAndStartBack3", 0.02f);
		}
	}
	
	
	private void StopAndTurnAndStartBack3()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 180,0);
			
			Invoke("StopAndTurnAndStartBack4", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack4()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 210,0);
			
			Invoke("StopAndTurnAndStartBack5", 0.02f);
		}
	}
	
	
	private void StopAndTurnAndStartBack5()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 240,0);
			
			Invoke("StopAndTurnAndStartBack6", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack6()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 270,0);
			
			Invoke("StopAndTurnAndStartBack7", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack7()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 300,0);
			
			Invoke("StopAndTurnAndStartBack8", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack8()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 330,0);
			
			Invoke("StopAndTurnAndStartBack9", 0.02f);
		}
	}
	
	
	private void StopAndTurnAndStartBack9()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 0,0);
			
			Invoke("StopAndTurnAndStartBack10", 0.02f);
		}
	}
	
	
	private void StopAndTurnAndStartBack10()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 30,0);
			
			Invoke("StopAndTurnAndStartBack11", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack11()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 60,0);
			
			Invoke("StopAndTurnAndStartBack12", 0.02f);
		}
	}

	
	private void StopAndTurnAndStartBack12()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 90,0);
			
			Invoke("StopAndTurnAndStartBack13", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack13()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 120,0);
			
			Invoke("StopAndTurnAndStartBack14", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack14()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 150,0);
			
			Invoke("StopAndTurnAndStartBack15", 0.02f);
		}
	}
	
	
	private void StopAndTurnAndStartBack15()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 180,0);
			
			Invoke("StopAndTurnAndStartBack16", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack16()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 210,0);
			
			Invoke("StopAndTurnAndStartBack17", 0.02f);
		}
	}
	
	
	private void StopAndTurnAndStartBack17()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 240,0);
			
			Invoke("StopAndTurnAndStartBack18", 0.02f);
		}
	}
	
	private void StopAndTurnAndStartBack18()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 270,0);
			
			Invoke("StopAndTurnAndStartBack19", 0.02f);
		}
	}
	
	/// <summary>
	/// This is the end of the forward-to-backward chain. Setting this flag lets FixedUpdate resume
	/// pushing, now toward -3.10.
	/// </summary>
	private void StopAndTurnAndStartBack19()
	{
		if(rb.freezeRotation)
		{
			movingBackwardBool = true;		
		}
	}
	
	
	/// <summary>
	/// This is the reverse spin. It zeroes velocity, then steps from 240° down through 0° to 90° in
	/// 30° decrements, 18 steps 0.02 s apart, ending facing forward again.
	/// </summary>
	private void StartOver()
	{
		if(rb.freezeRotation)
		{
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			
			Invoke("StartOver1", 0.02f);
		}
	}
	
	private void StartOver1()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 240,0);
			
			Invoke("StartOver2", 0.02f);
		}
	}
	
	private void StartOver2()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 210,0);
			
			Invoke("StartOver3", 0.02f);
		}
	}
	
	
	private void StartOver3()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 180,0);
			
			Invoke("StartOver4", 0.02f);
		}
	}
	
	private void StartOver4()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 150,0);
			
			Invoke("StartOver5", 0.02f);
		}
	}
	
	
	private void StartOver5()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 120,0);
			
			Invoke("StartOver6", 0.02f);
		}
	}
	
	private void StartOver6()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 90,0);
			
			Invoke("StartOver7", 0.02f);
		}
	}
	
	private void StartOver7()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 60,0);
			
			Invoke("StartOver8", 0.02f);
		}
	}
	
	private void StartOver8()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 30,0);
			
			Invoke("StartOver9", 0.02f);
		}
	}
	
	
	private void StartOver9()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 0,0);
			
			Invoke("StartOver10", 0.02f);
		}
	}
	
	
	private void StartOver10()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 330,0);
			
			Invoke("StartOver11", 0.02f);
		}
	}
	
	private void StartOver11()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 300,0);
			
			Invoke("StartOver12", 0.02f);
		}
	}
	
	
	private void StartOver12()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 270,0);
			
			Invoke("StartOver13", 0.02f);
		}
	}
	
	private void StartOver13()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 240,0);
			
			Invoke("StartOver14", 0.02f);
		}
	}
	
	private void StartOver14()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 210,0);
			
			Invoke("StartOver15", 0.02f);
		}
	}
	
	
	private void StartOver15()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 180,0);
			
			Invoke("StartOver16", 0.02f);
		}
	}
	
	private void StartOver16()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 150,0);
			
			Invoke("StartOver17", 0.02f);
		}
	}
	
	
	private void StartOver17()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 120,0);
			
			Invoke("StartOver18", 0.02f);
		}
	}
	
	private void StartOver18()
	{
		if(rb.freezeRotation)
		{
			transform.rotation = Quaternion.Euler(0, 90,0);
			
			// The last step waits a full second instead of 0.02 s, so the character pauses facing
			// forward before moving again.
			Invoke("StartOver19", 1.00f);
		}
	}
	
	private void StartOver19()
	{
		if(rb.freezeRotation)
		{
			movingForwardBool = true;		
		}
	}
	
	
	/// <summary>
	/// Copies the character's position, raised by 0.05, onto the fire every 0.02 s after the player
	/// hit.
	/// </summary>
	private void UpdateFireLocation()
	{
		transPos = transform.position;
		
		fireGO.transform.localPosition = new Vector3(transPos.x, (transPos.y + 0.05f), transPos.z);
	}
	
}
