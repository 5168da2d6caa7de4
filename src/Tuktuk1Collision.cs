/*
 * Handles collisions for a moving vehicle. When the player hits it, it halts the vehicle through
 * loaderRef, kills the player, spawns an explosion and fire, and launches an invisible debris cube
 * whose force depends on how the player was steering. A world-object hit halts it and sets it
 * burning with a softer sound. A repeating CheckAndReset watches the burning vehicle. Once it
 * falls behind the player or drops low, it destroys the fire, restores the colliders and flags,
 * and deactivates the object.
 */
using UnityEngine;

public class Tuktuk1Collision : MonoBehaviour {
	public GameObject characterPlaceHolderObject; 			//Set this in the Unity editor
	public GameObject pinsPlaceHolderObject; 				//Set this in the Unity editor
	public GameObject uniPlaceHolderObject; 				//Set this in the Unity editor
	public GameObject cubeForCarExplosion;					//Set this in the Unity editor
	public Loader loaderRef; 								//Need to set this in the Unity editor.
	public GameObject explosion;							//Set this in the Unity editor
	public GameObject fire;									//Set this in the Unity editor
	public Rigidbody rb;									//Set this in the Unity editor
	public AudioClip bulletHitSound;						//Set this in the Unity editor
	public AudioClip explosionSound;						//Set this in the Unity editor
	public AudioClip softExplosionSound;					//Set this in the Unity editor

	private GameObject fireGO;
	private GameObject explosionOfCar;
	private bool playerHit;
	private bool worldObjectHit;
	private bool bulletHit;
	private MeshCollider meshColl;
	private BoxCollider explosionOfCarBoxCollider;
	private Rigidbody explosionOfCarRB;
	private Renderer explosionOfCarRenderer;
	private CapsuleCollider capsuleColl;

	private bool needToSpeedUp;
	private bool needToSlowDown;
	private bool needToBeRotatedLeft;
	private bool needToBeRotatedRight;

	private int rand0_x;
	private int rand0_y;
	private int rand0_z;

	private Vector3 transPos;

	//-------------------------------------------------------------------------

	void Start () {
		// The Rigidbody may sit on this object or one of its children.
		rb = GetComponentInChildren<Rigidbody>(); 
		capsuleColl = GetComponent<CapsuleCollider>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
		bulletHit = false;
		// The mesh collider is convex because Unity only lets convex mesh colliders collide on a
		// non-kinematic Rigidbody. It stays off until TurnOffCapsuleCollider swaps it in.
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
		meshColl.enabled = false;
	}

	//-------------------------------------------------------------------------

	void OnTriggerEnter (Collider otherObject) {  
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			// This is scheduled at 0.2 s and again at 0.5 s. The second call changes nothing,
			// because the method only flips colliders that are still in the old state.
			Invoke ("TurnOffCapsuleCollider", 0.2f);
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			rb.velocity = new Vector3(0f, 0f, 0f);
			rb.freezeRotation = false;

			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true; 
			transPos = transform.position;

			GameObject.Instantiate(explosion, new Vector3(transPos .x, transPos .y + 0.5f, transPos .z), transform.rotation);

			// Checking fireGO keeps a vehicle already burning from a world-object hit from getting
			// a second fire and duplicate repeating invokes.
			if(!fireGO){
				fireGO = GameObject.Instantiate(fire, new Vector3(transPos .x, transPos .y + 0.05f, transPos .z), Quaternion.Euler (270f, 0f, 0f));
				InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);
				// Here the poll runs every 0.1 s; the world-object branch polls every 0.2 s.
				InvokeRepeating ("CheckAndReset", 1f, 0.1f);
			}

			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			// CarExplosion reads transPos, so transPos must be set before this call.
			CarExplosion(otherObject.transform);
			Invoke ("TurnOffCapsuleCollider", 0.5f);
			loaderRef.playerDiedInstantiatePinsAndUni();
			loaderRef.CarRanInto();
			playerHit = true;


		}

		// playerHit has just been set if the player branch ran, so the same contact never also
		// takes this branch.
		if(!worldObjectHit && !playerHit ){
			if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag)
				|| otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag)){
				

				// The velocity is cleared after 0.1 s rather than at once, so the vehicle carries
				// a little momentum into the impact.
				Invoke ("SetCarVelocityToZero", 0.1f);
				rb.freezeRotation = false;
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);

				transPos = transform.position;
				GameObject.Instantiate(explosion, new Vector3(transPos .x, transPos .y + 0.5f, transPos .z), transform.rotation);

				if(!fireGO){
					fireGO = GameObject.Instantiate(fire, new Vector3(transPos .x, transPos .y + 0.05f, transPos .z), Quaternion.Euler (270f, 0f, 0f));
					InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);
					InvokeRepeating ("CheckAndReset", 1f, 0.2f);
				}
				Invoke ("TurnOffCapsuleCollider", 0.2f);
				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
				worldObjectHit = true;
			}	
		}

		if(otherObject.CompareTag(Loader.bulletTag)){
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
			// bulletHit only throttles itself and clears after 1.5 s; the sound and the handoff to
			// loaderRef run on every bullet.
			if(!bulletHit){
				bulletHit = true;
				Invoke ("ResetBulletBool", 1.5f);
			}
		}
	}

	//-------------------------------------------------------------------------

	private void ResetBulletBool(){
		bulletHit = false;
	}

	//-------------------------------------------------------------------------

	private void TurnOffCapsuleCollider(){

		if(!meshColl.enabled){
			meshColl.enabled = true;
		}

		if(capsuleColl.enabled){
			capsuleColl.enabled = false;
		}
	}

	//-------------------------------------------------------------------------

	private void SetCarVelocityToZero(){
		rb.velocity = new Vector3(0f, 0f, 0f);
	}

	//-------------------------------------------------------------------------

	private void CarExplosion(Transform otherObjectTransform){
	    // The cube spawns 0.336 below and 0.15 behind the vehicle in z. It is hidden, given a new
	    // 5 kg Rigidbody, and has its box collider turned off after 0.5 s.
	    explosionOfCar = GameObject.Instantiate(cubeForCarExplosion, 
			new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler (0f, 0f, 0f));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>(); 
		Invoke ("RemoveBoxColliderFromExplosion", 0.5f);
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5f;

		// These are the default force ranges, with the integer upper bounds excluded. For example,
		// if the player is speeding up and turning left, the force is x in [-1700,-1300), y in
		// [4900,5500) and z in [1100,1600).
		rand0_x = Random.Range(-350, 350);
		rand0_y = Random.Range(4000, 4500);
		rand0_z = Random.Range(1200, 1400);

		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;

		if(needToSpeedUp){
			if(needToBeRotatedLeft || needToBeRotatedRight){
				rand0_y = Random.Range(4900, 5500);
				rand0_z = Random.Range(1100, 1600);
			}else{
				rand0_y = Random.Range(5500, 6000);
				rand0_z = Random.Range(1300, 1800);
			}
		}

		// The flags are checked in order, so slow-down overrides speed-up if both are set, and a
		// right turn overrides a left turn.
		if(needToSlowDown){
			if(needToBeRotatedLeft || needToBeRotatedRight){
				rand0_y = Random.Range(2800, 3200);
				rand0_z = Random.Range(600, 800);
			}else{
				rand0_y = Random.Range(3000, 3400);
				rand0_z = Random.Range(500, 700);
			}
		}

		if(needToBeRotatedLeft){
			rand0_x = Random.Range(-1700, -1300);
		}

		if(needToBeRotatedRight){
			rand0_x = Random.Range(1300, 1700);
		}

        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), 
			new Vector3(explosionOfCar.transform.position.x, 
				explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
	}

	//-------------------------------------------------------------------------

	private void RemoveBoxColliderFromExplosion(){
		explosionOfCarBoxCollider.enabled = false;
	}

	//-------------------------------------------------------------------------

	private void CheckAndReset(){
		transPos = transform.position;

		// For example, with playerZPositionInt at 100, the reset happens when z falls below 87 or
		// y drops under 0.2.
		if(transPos.z < Loader.playerZPositionInt - 13f || transPos.y < 0.2f){
			Destroy (fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			// Freezing rotation, resetting both hit flags and re-enabling the capsule collider
			// puts the vehicle back in its original state before it is deactivated.
			rb.freezeRotation = true;
			gameObject.SetActive(false);
			capsuleColl.enabled = true;
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
		}
	}

	//-------------------------------------------------------------------------

	private void UpdateFireLocation(){
		transPos = transform.position;
		// Keeps the fire 0.05 above the vehicle's current position.
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
