/*
 * Destroys the car when something hits it. When the player hits it, the player dies, the
 * placeholders are disabled, an explosion and a fire are spawned and a hidden cube is flung with
 * steering-dependent force. When an airplane, meteor or world-object tag hits it, the car stops
 * after 0.1 s, burns and plays the soft explosion clip. The single fire object is moved with the
 * car every 0.02 s. CheckAndReset clears the flags, the collider and the fire and deactivates the
 * car once it is behind the player or near the ground.
 */
using UnityEngine;

public class Car9HummerHollywood : MonoBehaviour {
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;

	/// <summary>
	/// fireGO is null until the first hit. After that it blocks a second fire and duplicate
	/// repeating calls.
	/// </summary>
	GameObject fireGO, explosionOfCar;
	/// <summary>
	/// These flags keep each kind of hit to a single effect until CheckAndReset clears them.
	/// </summary>
	bool playerHit, worldObjectHit;
    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
	bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
	int rand0_x, rand0_y, rand0_z;
	Vector3 transPos;

	public AudioClip bulletHitSound, explosionSound, softExplosionSound;

	void Start() {
		rb = GetComponentInChildren<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
		// The mesh collider begins disabled, and only a hit enables it.
		meshColl.enabled = false;
	}

    void OnTriggerEnter(Collider otherObject){
		if (otherObject.CompareTag (Loader.playerTag) && playerHit == false) {
			if (meshColl.enabled == false) {
				meshColl.enabled = true;
            }
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			rb.velocity = new Vector3 (0, 0, 0);
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, transPos.y + .5f, transPos.z), transform.rotation);
			if(fireGO == null) {
				fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + .05f, transPos.z), Quaternion.Euler(270f, 0, 0));
				InvokeRepeating("UpdateFireLocation", 0, 0.02f);
				// The player-hit path checks for a reset every 0.1 s. The world-hit path below
				// checks every 0.2 s.
				InvokeRepeating("CheckAndReset", 1f, 0.1f);
			}
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			CarExplosion(otherObject.transform);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			// Because playerHit is now true, the world-object branch below is skipped on this same
			// call.
			playerHit = true;
			loaderRef.CarRanInto();
		}
		// After a world-object hit, only the player branch can still react. The existing fire and
		// its 0.2 s reset schedule are kept.
		if (worldObjectHit == false && playerHit == false) {
			if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) ||
			   otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) ||
			   otherObject.CompareTag (Loader.WOMoving4Tag)) {
				// The velocity is zeroed after 0.1 s, so the car slides briefly after the impact.
				Invoke("SetCarVelocityToZero", .1f);
				rb.freezeRotation = false;
                if (meshColl.enabled == false) {
					meshColl.enabled = true;
                }
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
				Instantiate(explosion, new Vector3(transPos.x, transPos.y + .5f, transPos.z), transform.rotation);
                if(fireGO == null) {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + .05f, transPos.z), Quaternion.Euler(270f, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }
        // Bullets are handled whether or not the car has already been hit.
        if (otherObject.CompareTag(Loader.bulletTag)) {
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
        }
    }

	void SetCarVelocityToZero() {
		rb.velocity = new Vector3 (0, 0, 0);
	}

	void CarExplosion(Transform otherObjectTransform){
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - .336f, transPos.z - .15f), 
			Quaternion.Euler(0f, 0f, 0f));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
		Invoke("RemoveBoxColliderFromExplosion", .5f);
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer> ();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody> ();
		explosionOfCarRB.mass = 5;
		// The upper bound of an integer Random.Range is exclusive, so the default force is x
		// -350..349, y 4000..4499 and z 1200..1399.
		rand0_x = Random.Range (-350, 350);
		rand0_y = Random.Range (4000, 4500);
		rand0_z = Random.Range (1200, 1400);
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;
		// Example: speeding up straight ahead gives y 5500..5999 and z 1300..1799, while x keeps
		// the default range.
		if (needToSpeedUp) {
			if (needToBeRotatedLeft || needToBeRotatedRight) {
				rand0_y = Random.Range (4900, 5500);
				rand0_z = Random.Range (1100, 1600);
			} else {
				rand0_y = Random.Range (5500, 6000);
				rand0_z = Random.Range (1300, 1800);
			}
		}
		// If both speed-up and slow-down are set, this later block overwrites the speed-up values.
		if (needToSlowDown) {
			if (needToBeRotatedLeft || needToBeRotatedRight) {
				rand0_y = Random.Range (2800, 3200);
				rand0_z = Random.Range (600, 800);
			} else {
				rand0_y = Random.Range (3000, 3400);
				rand0_z = Random.Range (500, 700);
			}
		}
		if (needToBeRotatedLeft) {
			rand0_x = Random.Range (-1700, -1300);
		}
		// When both turn flags are set, this later check replaces the left range with the right
		// one.
		if (needToBeRotatedRight) {
			rand0_x = Random.Range (1300, 1700);
		}
		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), 
			new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
	}

	void RemoveBoxColliderFromExplosion() {
		explosionOfCarBoxCollider.enabled = false;
	}

	void CheckAndReset() {
		transPos = transform.position;
		// Example: with the player at z 200, the car resets when its z falls below 187 or its y
		// below 0.2.
		if (transPos.z < (Loader.playerZPositionInt - 13f) || transPos.y < 0.2f) {
			Destroy(fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			rb.freezeRotation = true;
			gameObject.SetActive (false);
			CancelInvoke ("UpdateFireLocation");
			CancelInvoke ("CheckAndReset");
		}
	}

	void UpdateFireLocation() {
		transPos = transform.position;
		// This runs every 0.02 s so the fire keeps pace with the car.
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + .05f, transPos.z);
	}
}
