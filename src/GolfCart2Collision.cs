/*
 * Handles a golf cart's collisions. A player touch or a hit from a tagged obstacle stops the cart,
 * spawns an explosion and a fire that follows it, and swaps its capsule collider for a convex mesh
 * collider. A bullet is only handed back to the loader with a sound. A player hit also kills the
 * player, hides the placeholder objects and throws a hidden cube with a random force from
 * CarExplosion. Both hit paths start repeating UpdateFireLocation and CheckAndReset, and
 * CheckAndReset clears the hit state and deactivates the cart once it is behind the player or low
 * enough.
 */
using System;
using UnityEngine;

public class GolfCart2Collision : MonoBehaviour
{
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip bulletHitSound;
	public AudioClip explosionSound;
	public AudioClip softExplosionSound;
	
	/// <summary>
	/// Fire that follows the cart. The null check before spawning stops a second hit from creating
	/// another fire, and Destroy in CheckAndReset lets the next hit spawn a new one.
	/// </summary>
	GameObject fireGO;
	
	
	GameObject explosionOfCar;
	
	
	/// <summary>
	/// Latches that let each hit branch run once per cycle, and only CheckAndReset clears them.
	/// Once playerHit is set, world-object hits are ignored as well.
	/// </summary>
	bool playerHit;
	bool worldObjectHit;
	
	MeshCollider meshColl;
	BoxCollider explosionOfCarBoxCollider;
	Rigidbody explosionOfCarRB;
	Renderer explosionOfCarRenderer;
	CapsuleCollider capsuleColl;
	
	bool needToSpeedUp;
	bool needToSlowDown;
	bool needToBeRotatedLeft;
	bool needToBeRotatedRight;
	
	int rand0_x;
	int rand0_y;
	int rand0_z;

	/// <summary>
	/// Cached cart position, refreshed before each use; CarExplosion reads the value set just
	/// before it is called.
	/// </summary>
	Vector3 transPos;
	
	void Start()
	{
		rb = GetComponentInChildren<Rigidbody>();
		capsuleColl = GetComponent<CapsuleCollider>();
		rb.isKinematic = true;
		
		playerHit = false;
		worldObjectHit = false;
		
		// The mesh collider is added at runtime and stays disabled until a hit. It is made convex,
		// as Unity requires for a mesh collider on a non-kinematic rigidbody.
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
		meshColl.enabled = false;
	}

	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.playerTag) && !playerHit){
			
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			
			rb.velocity = new Vector3 (0, 0, 0);
			rb.freezeRotation = false;
			
			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			
			PlayerController.playerDead = true;
			
			transPos = transform.position;

			Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);

			if (!fireGO){
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
				// The fire tracks the cart every 0.02 s. The reset check starts after 1 s and then
				// runs every 0.1 s; on the world-object path it runs every 0.2 s.
				InvokeRepeating("UpdateFireLocation", 0, 0.02f);
				InvokeRepeating("CheckAndReset", 1f, 0.1f);
			}
		
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			
			// Must come after the transPos assignment above, since CarExplosion places the cube
			// relative to it.
			CarExplosion(otherObject.transform);
			
			// The capsule stays active for 0.5 s before the mesh collider replaces it.
			Invoke("TurnOffCapsuleCollider", 0.5f);
			
			loaderRef.playerDiedInstantiatePinsAndUni();
			
			playerHit = true;

			loaderRef.CarRanInto();
		}

		if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag)) && !worldObjectHit && !playerHit){
			
			// Velocity is zeroed after 0.1 s rather than at once, so the cart keeps moving briefly
			// after impact.
			Invoke("SetCarVelocityToZero", 0.1f);
			rb.freezeRotation = false;
			
			if (!meshColl.enabled){
				meshColl.enabled = true;
			}
			
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			
			transPos = transform.position;
			
			Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);

			if (!fireGO){
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
				InvokeRepeating("UpdateFireLocation", 0, 0.02f);
				InvokeRepeating("CheckAndReset", 1f, 0.2f);
			}
			
			Invoke("TurnOffCapsuleCollider", 0.2f);
			
			AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
			
			worldObjectHit = true;
		}
		
		// Bullets are not latched: every bullet trigger returns that bullet to the loader and
		// plays the sound, even after a crash.
		if(otherObject.CompareTag(Loader.bulletTag)){
			
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
		}
	}
	void TurnOffCapsuleCollider (){
		if (!meshColl.enabled){
			meshColl.enabled = true;
		}
		if (capsuleColl.enabled){
			capsuleColl.enabled = false;
		}
	}
	void SetCarVelocityToZero (){
		rb.velocity = new Vector3 (0, 0, 0);
	}
	
	void CarExplosion (Transform otherObjectTransform){
		// The cube spawns 0.336 below and 0.15 behind the cart position, in world axes.
		explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y-0.336f, transPos.z-0.15f), Quaternion.Euler(0, 0, 0));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
		Invoke("RemoveBoxColliderFromExplosion", 0.5f);
		
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		// The cube is never drawn; only its rigidbody and its collider act, and the collider turns
		// off after 0.5 s.
		explosionOfCarRenderer.enabled = false;
		
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();

		explosionOfCarRB.mass = 5;
		
		// Integer Random.Range excludes the upper bound, so by default x is -350..349, y is
		// 4000..4499 and z is 1200..1399.
		rand0_x = UnityEngine.Random.Range(-350, 350);
		
		rand0_y = UnityEngine.Random.Range(4000, 4500);
		rand0_z = UnityEngine.Random.Range(1200, 1400);
		
		// The player's input flags, read at the moment of the crash, choose a stronger or weaker
		// throw.
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;
		
		// Example: speeding up while turning left gives y in 4900..5499, z in 1100..1599 and,
		// below, x in -1700..-1301. The slow-down block runs later, so it wins if both flags are
		// set, and a right turn likewise overrides a left turn for x.
		if (needToSpeedUp){
			if (needToBeRotatedLeft || needToBeRotatedRight){
				rand0_y =  UnityEngine.Random.Range(4900, 5500);
				rand0_z = UnityEngine.Random.Range(1100, 1600);
			}
			else{
				rand0_y =  UnityEngine.Random.Range(5500, 6000);
				rand0_z =  UnityEngine.Random.Range(1300, 1800);
			}
		}
	
		if (needToSlowDown){
			if (needToBeRotatedLeft || needToBeRotatedRight){
				rand0_y = UnityEngine.Random.Range(2800, 3200);
				rand0_z = UnityEngine.Random.Range(600, 800);
			}
			else{
				rand0_y = UnityEngine.Random.Range(3000, 3400);
				rand0_z = UnityEngine.Random.Range(500, 700);
			}
		}
		
		if (needToBeRotatedLeft){
			rand0_x = UnityEngine.Random.Range(-1700, -1300);
		}
		if (needToBeRotatedRight){
			rand0_x = UnityEngine.Random.Range(1300, 1700);
		}
		
		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x,rand0_y,rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
	}
	
	void RemoveBoxColliderFromExplosion (){
		explosionOfCarBoxCollider.enabled = false;
	}
	
	void CheckAndReset (){
		
		transPos = transform.position;
		
		// Example: with the player at z 100, the cart resets once its z drops below 87 or its y
		// drops below 0.2.
		if (transPos.z < Loader.playerZPositionInt-13f || transPos.y < 0.2f){
			
			Destroy(fireGO);
			worldObjectHit = false;
			
			playerHit = false;
			
			// Returns the colliders and rotation to the state Start set up, so the cart can be hit
			// again when reactivated.
			meshColl.enabled = false;
			rb.freezeRotation = true;
			this.gameObject.SetActive(false);
			capsuleColl.enabled = true;
			CancelInvoke("UpdateFireLocation");
			CancelInvoke("CheckAndReset");
		}
	}
	
	void UpdateFireLocation(){
		
		transPos = transform.position;
		
		// The fire was instantiated without a parent, so this local position is the world position
		// 0.05 above the cart.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y+0.05f, transPos.z);
	}
}
