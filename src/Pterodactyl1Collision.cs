/*
 * Makes a flying object crash when it touches the player or certain world objects, then hides it
 * once it falls or leaves range. The body stays kinematic until a hit. A hit makes it dynamic,
 * spins it with random torque, spawns explosion and fire, and starts two repeating calls: one
 * moves the fire with the body, and CheckAndReset deactivates the object and restores its
 * kinematic state. A player hit also throws an invisible cube whose launch force depends on the
 * player's steering and speed flags, read at the moment of the crash.
 */
using UnityEngine;

public class Pterodactyl1Collision : MonoBehaviour
{
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	
	public GameObject cubeForCarExplosion;
	public GameObject explosion;
	public GameObject fire;
	public Loader loaderRef;
	public AudioClip bulletHitSound;
	public AudioClip explosionSound;
	public AudioClip softExplosionSound;
	Rigidbody rb;

	/// <summary>
	/// Both flags are cleared only by CheckAndReset; the world-object branch also needs playerHit
	/// to be false.
	/// </summary>
	bool playerHit;
	bool worldObjectHit;
	GameObject fireGO;
	
	GameObject explosionOfCar;

	BoxCollider explosionOfCarBoxCollider;
	Rigidbody explosionOfCarRB;
	Renderer explosionOfCarRenderer;
	
	/// <summary>
	/// Snapshot of the PlayerController flags, taken in Explosion, that shapes the cube's launch
	/// force.
	/// </summary>
	bool needToSpeedUp;
	bool needToSlowDown;
	bool needToBeRotatedLeft;
	bool needToBeRotatedRight;
	
	int rand0_x;
	int rand0_y;
	int rand0_z;
	
	Vector3 transPos;
	
    void Start()
    {
        rb = GetComponent<Rigidbody>();
	
		// Kinematic, so forces and gravity leave it alone until a hit makes it dynamic.
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
    }
	
	void OnTriggerEnter(Collider otherObject)
    {
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			
			transPos = this.transform.position;
			
			rb.freezeRotation = false;
			rb.isKinematic = false;
			
			// Random.Range with int bounds excludes the maximum, so each torque axis falls in
			// -500..499.
			int rand0_a = Random.Range(-500, 500);
			int rand0_b = Random.Range(-500, 500);
			int rand0_c = Random.Range(-500, 500);
			rb.AddTorque(new Vector3(rand0_a, rand0_b, rand0_c));
			
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false); 
			pinsPlaceHolderObject.SetActive(false); 
			
			PlayerController.playerDead = true;
			
			Instantiate(explosion, transPos, this.transform.rotation);
			fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f); //Choose 0.02 these close to 0.0166667 so it's in sync movements and not start shaking, because different frame time
			// Starts after 1 s, then checks every 0.1 s.
			InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			Explosion(otherObject.transform);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}
		
		// Checked after the player branch, so on a player hit playerHit is already true and this
		// block is skipped.
		if(!worldObjectHit && !playerHit){
			if(otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) 
				|| otherObject.CompareTag(Loader.WOMoving2Tag)
				|| otherObject.CompareTag(Loader.WOMoving4Tag)){
				
				transPos = this.transform.position;
				
				rb.freezeRotation = false;
				rb.isKinematic = false;
				
				int rand0_a = Random.Range(-500, 500);
				int rand0_b = Random.Range(-500, 500);
				int rand0_c = Random.Range(-500, 500);
				rb.AddTorque(new Vector3(rand0_a, rand0_b, rand0_c));
				
				Instantiate(explosion, transPos, this.transform.rotation);
				fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));
				
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				
				InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f); //Choose 0.02 these close to 0.0166667 so it's in sync movements and not start shaking, because different frame time
				InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
				worldObjectHit = true;
			}
		}

		//Check if it's hit by bullet
		if(otherObject.CompareTag(Loader.bulletTag)){
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name); //Pass the name of the bullet and remove the kinematic from that
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
		}
	}
	
	/// <summary>
	/// Spawns a hidden cube 0.1 below and 0.15 behind the crash point, with mass 5, and pushes it
	/// at height 0.15. By default x is in -150..149, y in 3800..4799 and z in 800..1199. Speeding
	/// up raises y and z, slowing down lowers them, and left or right steering replaces x. If both
	/// speed flags are set, slowing down wins because it is checked last.
	/// </summary>
	void Explosion(Transform otherObjectTransform){
		explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
		
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
		// The cube's collider is switched off 0.5 s after launch.
		Invoke("RemoveBoxColliderFromExplosion", 0.5f);
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
		
		explosionOfCarRB.mass = 5;
		rand0_x = Random.Range(-150, 150);
		rand0_y = Random.Range(3800, 4800);
		rand0_z = Random.Range(800, 1200);
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;
		if(needToSpeedUp){
			rand0_y = Random.Range(5200, 6500);
			rand0_z = Random.Range(1500, 2200);
		}if(needToSlowDown){
			rand0_y = Random.Range(2500, 3500);
			rand0_z = Random.Range(500, 700);
		}if(needToBeRotatedLeft){
			rand0_x = Random.Range(-1000, -700);
		}if(needToBeRotatedRight){
			rand0_x = Random.Range(700, 1000);
		}
		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
	}
	
	void RemoveBoxColliderFromExplosion(){
		explosionOfCarBoxCollider.enabled = false;
	}
	
	/// <summary>
	/// Example: with playerZPositionInt at 100, the reset happens when z &lt; 85, z &gt; 125 or y
	/// &lt; 0.2.
	/// </summary>
	void CheckAndReset(){
		transPos = this.transform.position;
		//Reset it once it's out of range or on the floor
		if(transPos.z < (Loader.playerZPositionInt - 15) || transPos.z > (Loader.playerZPositionInt + 25) || transPos.y < 0.2f){
			Destroy (fireGO);
			worldObjectHit = false;
			playerHit = false;
			rb.freezeRotation = true;
			rb.isKinematic = true;
			this.gameObject.SetActive(false);
			CancelInvoke("UpdateFireLocation");
			CancelInvoke("CheckAndReset");
		}
	}
	
	/// <summary>
	/// The fire has no parent, so setting localPosition puts it 0.05 above the body in world space.
	/// </summary>
	void UpdateFireLocation(){
		transPos = this.transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
