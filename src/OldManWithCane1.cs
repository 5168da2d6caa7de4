/*
 * Drives a character that paces along the x axis between about -3.1 and -2.1 while
 * rb.freezeRotation is true, using force in FixedUpdate and Invoke chains that turn it in
 * 30-degree steps. Any hit clears that flag and enables the mesh collider, ending the pacing.
 * Player contact kills the player and spawns an explosion and a following fire. World-object and
 * bullet hits start a once-per-second check that clears movement flags once the body is 15 units
 * behind Loader.playerZPositionInt. Its speed cap is 0.8, its turn pauses are 0.5 s, and a bullet
 * hit reports ShotOldManWithCane before ShotPersonWithPin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OldManWithCane1 : MonoBehaviour {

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
	/// Fire instance that UpdateFireLocation keeps on the body.
	/// </summary>
	private GameObject fireGO;
	/// <summary>
	/// Player-contact guard; no method here clears it.
	/// </summary>
	private bool playerHit;
	private bool movingForwardBool;
	private bool movingBackwardBool;
	/// <summary>
	/// False until FixedUpdate sets the starting heading; the reset checks clear it so the heading
	/// is set again.
	/// </summary>
	private bool movingBool;
	private MeshCollider meshColl;
	private CapsuleCollider capsuleColl;
	private Vector3 movingForce;
	/// <summary>
	/// 0.8 here, so force stops once the x speed passes 0.8 in the travel direction.
	/// </summary>
	private float speedLimit;
	private bool bulletHit;
	/// <summary>
	/// Guards against repeat world-object or bullet triggers, cleared by the matching check method.
	/// </summary>
	private bool WOHit;
	private Vector3 transPos;

	// Use this for initialization
	void Start () 
	{
		rb = GetComponent<Rigidbody>();
		// Walking only happens while rotation is frozen; a hit unfreezes it.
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
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit)
		{
			// The mesh collider plus free rotation lets the body tumble after the hit.
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
			// Keeps the fire on the body every 0.02 s from now on.
			InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}
		
		// Six tags count as a world-object hit.
		if((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) 
			|| otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) 
			|| otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
		    && !WOHit)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			InvokeRepeating("WOHitCheckPosition", 1f, 1f);
			WOHit = true;
		}
		if(otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
		{
			meshColl.enabled = true;
			capsuleColl.enabled = false;
			rb.freezeRotation = false;
			// Uses the parent name of the bullet collider, so that collider must have a parent.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			InvokeRepeating("BulletHitCheckPosition", 1f, 1f);
			bulletHit = true;
			// Reported first, then the general ShotPersonWithPin.
			loaderRef.ShotOldManWithCane();
			loaderRef.ShotPersonWithPin();
		}
	}

	void WOHitCheckPosition()
	{
		// Example: playerZPositionInt 40 gives a reset once z < 25.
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
			if(movingBool == false)
			{
				transform.rotation = Quaternion.Euler(0, 90, 0);
				movingBool = true;
				movingForwardBool = true;
			}
			if(movingBool == true && movingForwardBool == true)
			{
				// At x >= -2.1 the turn starts; it clears the forward flag, so this fires once.
				if(transform.position.x >= -2.1f)
				{
					StopAndTurnAndStartBack();
				}
			}
			if(movingBool == true && movingForwardBool == true)
			{
				if(transform.position.x < -2.1f)
				{
					movingForce = new Vector3(5f, 3f, 0f);
					// Example: vx 0.7 gets the (5,3,0) push; vx 0.9 does not.
					if(rb.velocity.x <= speedLimit)
					{
						rb.AddForce(movingForce);
					}
				}
			}

			if(movingBool == true && movingBackwardBool == true)
			{
				// The backward leg ends at x <= -3.1.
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
					// Pushes with (-7,10,0) while vx >= -0.8.
					if(rb.velocity.x >= -speedLimit)
					{
						rb.AddForce(movingForce);
					}
				}
			}
		}
	}

	/// <summary>
	/// Zeroes velocity, then after 0.5 s steps the yaw from 120 to 270 at 0.03 s intervals. The
	/// backward leg starts 0.5 s after the last step, about 1.15 s in all. Each step rechecks
	/// freezeRotation, so a hit cancels the rest.
	/// </summary>
	void StopAndTurnAndStartBack()
	{
		if(rb.freezeRotation == true)
		{
			movingForwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StopAndTurnAndStartBack1", 0.5f);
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
			Invoke("StopAndTurnAndStartBack7", 0.5f);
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
	/// Mirror turn: 0.5 s pause, yaw 240 down to 90 in 0.03 s steps, then 0.5 s before the forward
	/// leg, about 1.15 s total.
	/// </summary>
	void StartOver()
	{
		if(rb.freezeRotation == true)
		{
			movingBackwardBool = false;
			rb.velocity = Vector3.zero;
			Invoke("StartOver1", 0.5f);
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
			Invoke("StartOver7", 0.5f);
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
	/// The fire has no parent, so setting localPosition places it in world space.
	/// </summary>
	void UpdateFireLocation()
	{
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
