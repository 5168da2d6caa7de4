/*
 * Drives a character that paces along the x axis between about -3.1 and -2.1, pushed by forces in
 * FixedUpdate and turned at each end by chains of Invoke calls that step the yaw by 30 degrees.
 * The pacing only runs while rb.freezeRotation is true. Every hit branch in OnTriggerEnter clears
 * it and swaps the capsule collider for the mesh collider, so the body tumbles freely. Player
 * contact also marks the player dead, hides the placeholders, and spawns an explosion plus a fire
 * that follows the body. World-object and bullet hits start a once-per-second check that resets
 * the movement flags and the hit guard once the body is 15 units behind Loader.playerZPositionInt.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OldManNewspaper1 : MonoBehaviour {

	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	public AudioClip hitSound;

	/// <summary>
	/// Fire spawned on player contact; UpdateFireLocation moves it every 0.02 s.
	/// </summary>
	private GameObject fireGO;
	/// <summary>
	/// Makes the player branch run once; nothing in this class resets it.
	/// </summary>
	private bool playerHit;
	/// <summary>
	/// Forward and backward pick the leg FixedUpdate pushes; both are false while a turn chain
	/// runs, so no force is added then.
	/// </summary>
	private bool movingForwardBool;
	private bool movingBackwardBool;
	private bool movingBool;
	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;
	private Vector3 movingForce;
	/// <summary>
	/// Cap on the x speed below which force is still added.
	/// </summary>
	private float speedLimit;
	private bool bulletHit;
	/// <summary>
	/// WOHit and bulletHit block repeat triggers until the matching position check clears them.
	/// </summary>
	private bool WOHit;
	private Vector3 transPos;

	// Use this for initialization
	void Start () 
	{
		rb = GetComponent<Rigidbody>();
		// Frozen rotation is the walking state; FixedUpdate and every turn step test it, so
		// unfreezing it on a hit stops them.
		rb.freezeRotation = true;
		playerHit = false;
		meshColl = GetComponent<MeshCollider>();
		capsuleColl = GetComponent<CapsuleCollider>();
		speedLimit = 1f;
		movingBool = false;
		movingForwardBool = false;
		movingBackwardBool = false;
		bulletHit = false;
		WOHit = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit)
		{
			// Switching to the mesh collider and unfreezing rotation lets the body fall over as a
			// plain physics object.
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			// Explosion sits 0.5 above the body; the fire sits 0.05 above it, rotated 270 degrees
			// about x.
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
			// Starts at once and repeats every 0.02 s; it is never cancelled here.
			InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}

		// Any of these six tags counts as a world-object hit.
		if((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) 
			|| otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) 
			|| otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
		    && !WOHit)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// First check after 1 s, then every second.
			InvokeRepeating("WOHitCheckPosition", 1f, 1f);
			WOHit = true;
		}
		if(otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// Passes the name of the bullet collider's parent, so the collider needs a parent
			// transform.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			InvokeRepeating("BulletHitCheckPosition", 1f, 1f);
			bulletHit = true;
			loaderRef.ShotPersonWithPin();
		}
	}

	void WOHitCheckPosition()
	{
		// Example: with playerZPositionInt at 100, the reset happens once z drops below 85.
		if(transform.position.z < Loader.playerZPositionInt - 15)
		{
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			WOHit = false;
			CancelInvoke("WOHitCheckPosition");
		}
	}
	void BulletHitCheckPosition()
	{
		if(transform.position.z < Loader.playerZPositionInt - 15)
		{
			movingBool = false;
			movingForwardBool = false;
			movingBackwardBool = false;
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}

	void FixedUpdate()
	{
		if(rb.freezeRotation == true)
		{
			// On the first step after Start, or after a reset, the body faces +x (yaw 90) and
			// starts the forward leg.
			if(movingBool == false)
			{
				transform.rotation = Quaternion.Euler(0, 90, 0);
				movingBool = true;
				movingForwardBool = true;
			}
			if(movingBool == true && movingForwardBool == true)
			{
				// Reaching x >= -2.1 starts the turn, which clears movingForwardBool at once, so
				// this fires only once per leg.
				if(transform.position.x >= -2.1f)
				{
					StopAndTurnAndStartBack();
				}
			}
			if(movingBool == true && movingForwardBool == true)
			{
				if(transform.position.x < -2.1f)
				{
					// Force is added only while x velocity is at most speedLimit. Example: vx 0.9
					// gets the push; vx 1.2 does not.
					movingForce = new Vector3(5f, 3f, 0f);
					if(rb.velocity.x <= speedLimit)
					{
						rb.AddForce(movingForce);
					}
				}
			}

			if(movingBool == true && movingBackwardBool == true)
			{
				// At x <= -3.1 the backward leg ends and the turn back to +x begins.
				if(transform.position.x <= -3.1f)
				{
					StartOver();
				}
			}
			if(movingBool == true && movingBackwardBool == true)
			{
				if(transform.position.x > -3.1f)
				{
					movingForce = new Vector3(-7f, 10f, 0f);
					// Mirror of the forward cap: force is added while vx >= -1.
					if(rb.velocity.x >= -speedLimit)
					{
						rb.AddForce(movingForce);
					}
				}
			}
		}
	}

	/// <summary>
	/// Stops the body and after 0.3 s runs steps 1–6, which set the yaw from 120 to 270 at 0.03 s
	/// intervals. Step 7 then enables the backward leg 0.25 s later, about 0.7 s in all. Each step
	/// rechecks freezeRotation, so a hit in the middle ends the chain.
	/// </summary>
	void StopAndTurnAndStartBack()
	{
		if(rb.freezeRotation == true)
		{
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1", 0.3f);
		}
	}
	void StopAndTurnAndStartBack1()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StopAndTurnAndStartBack2", 0.03f);
		}
	}
	void StopAndTurnAndStartBack2()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StopAndTurnAndStartBack3", 0.03f);
		}
	}
	void StopAndTurnAndStartBack3()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StopAndTurnAndStartBack4", 0.03f);
		}
	}
	void StopAndTurnAndStartBack4()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StopAndTurnAndStartBack5", 0.03f);
		}
	}
	void StopAndTurnAndStartBack5()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StopAndTurnAndStartBack6", 0.03f);
		}
	}
	void StopAndTurnAndStartBack6()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 270, 0);
			Invoke("StopAndTurnAndStartBack7", 0.25f);
		}
	}
	void StopAndTurnAndStartBack7()
	{
		if(rb.freezeRotation == true)
		{
			movingBackwardBool = true;
		}
	}


	/// <summary>
	/// Mirror turn: after 0.25 s the yaw steps from 240 down to 90, then the forward leg resumes 1
	/// s later, about 1.4 s in all.
	/// </summary>
	void StartOver()
	{
		if(rb.freezeRotation == true)
		{
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1", 0.25f);
		}
	}
	void StartOver1()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 240, 0);
			Invoke("StartOver2", 0.03f);
		}
	}
	void StartOver2()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 210, 0);
			Invoke("StartOver3", 0.03f);
		}
	}
	void StartOver3()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 180, 0);
			Invoke("StartOver4", 0.03f);
		}
	}
	void StartOver4()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 150, 0);
			Invoke("StartOver5", 0.03f);
		}
	}
	void StartOver5()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 120, 0);
			Invoke("StartOver6", 0.03f);
		}
	}
	void StartOver6()
	{
		if(rb.freezeRotation == true)
		{
			transform.rotation = Quaternion.Euler(0, 90, 0);
			Invoke("StartOver7", 1f);
		}
	}
	void StartOver7()
	{
		if(rb.freezeRotation == true)
		{
			movingForwardBool = true;
		}
	}

	/// <summary>
	/// The fire is instantiated without a parent, so its local position is its world position.
	/// </summary>
	void UpdateFireLocation()
	{
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}

}
