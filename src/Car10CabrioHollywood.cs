/*
 * Destroys the car when something hits it. When the player hits it, the player dies, the
 * placeholder objects are hidden, the car catches fire and a hidden physics cube is thrown. When
 * an airplane, meteor or world object hits it, the car only stops, catches fire and plays a softer
 * sound. Either hit turns on the mesh collider and spawns one fire object. It also starts two
 * repeating calls: UpdateFireLocation moves the fire with the car, and CheckAndReset later clears
 * the state and deactivates the car. A bullet is only passed to the loader with a hit sound.
 */
using UnityEngine;

public class Car10CabrioHollywood : MonoBehaviour {
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;

	/// <summary>
	/// fireGO is also a guard: while it exists, later hits spawn no second fire and do not schedule
	/// the repeating calls again.
	/// </summary>
	GameObject fireGO, explosionOfCar;
	/// <summary>
	/// Each flag stops its kind of hit from running twice, until CheckAndReset clears both.
	/// </summary>
	bool playerHit, worldObjectHit;
    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
	/// <summary>
	/// These are copies of the PlayerController steering flags, read at the moment of the explosion
	/// to choose the force ranges.
	/// </summary>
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
		// The collider stays off until one of the hit branches in OnTriggerEnter turns it on.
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
				// With a one-second interval, the car can go up to a second past the reset point
				// before it is deactivated.
				InvokeRepeating("CheckAndReset", 1f, 1f);
			}
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			CarExplosion(otherObject.transform);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			// playerHit is set here, so the world-object check below, which needs playerHit false,
			// is skipped for this same collider.
			playerHit = true;
			loaderRef.CarRanInto();
		}
		// A car already burning from a world-object hit can still be hit by the player. Because
		// fireGO then exists, the 0.1 s CheckAndReset schedule from that first hit stays in place.
		if (worldObjectHit == false && playerHit == false) {
			if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) ||
			   otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) ||
			   otherObject.CompareTag (Loader.WOMoving4Tag)) {
				// The velocity is cleared after 0.1 s, not at once, so the car keeps moving
				// briefly after the impact.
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
                    InvokeRepeating("CheckAndReset", 1f, 0.1f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }
        // This check ignores both hit flags, so every bullet is passed on, even after the car is
        // wrecked.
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
		// Random.Range on ints leaves out the upper bound, so the default force is x in -350..349,
		// y in 4000..4499 and z in 1200..1399.
		rand0_x = Random.Range (-350, 350);
		rand0_y = Random.Range (4000, 4500);
		rand0_z = Random.Range (1200, 1400);
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;
		if (needToSpeedUp) {
			if (needToBeRotatedLeft || needToBeRotatedRight) {
				rand0_y = Random.Range (4900, 5500);
				rand0_z = Random.Range (1100, 1600);
			} else {
				rand0_y = Random.Range (5500, 6000);
				rand0_z = Random.Range (1300, 1800);
			}
		}
		// This runs after the speed-up case, so if both flags are set, the slow-down ranges
		// replace the speed-up ones.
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
		// Example: turning right while speeding up gives x 1300..1699, y 4900..5499 and z
		// 1100..1599. If both turn flags are set, right wins.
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
		// Example: with the player at z 100, the car resets once its z drops below 87, or its
		// height drops below 0.2.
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
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + .05f, transPos.z);
	}
}
