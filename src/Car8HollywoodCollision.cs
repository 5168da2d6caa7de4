/*
 * Destroys the car when something hits it. When the player hits it, the player dies, the
 * placeholders are hidden, the car bursts into flame and a hidden physics cube is thrown with a
 * force that depends on the player's steering. When an airplane, meteor or world-object tag hits
 * it, the car only stops after a short delay, catches fire and plays a softer sound. Both hits
 * share one fire object and two repeating calls: one keeps the fire on the car, the other resets
 * the car and deactivates it once it is behind the player or low.
 */
using UnityEngine;

public class Car8HollywoodCollision : MonoBehaviour {
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public GameObject cubeForCarExplosion;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;

	/// <summary>
	/// While fireGO exists, any later hit skips creating a fire and skips scheduling the repeating
	/// calls.
	/// </summary>
	GameObject fireGO, explosionOfCar;
	/// <summary>
	/// These flags make each kind of hit take effect once. CheckAndReset clears both.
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
		// A convex mesh collider is added here but disabled; it is turned on when either hit
		// occurs.
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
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
				// The player-hit path checks for a reset once per second. The world-hit path
				// checks every 0.1 s.
				InvokeRepeating("CheckAndReset", 1f, 1f);
			}
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			CarExplosion(otherObject.transform);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			// Setting playerHit here keeps the world-object branch below from also running on this
			// same trigger.
			playerHit = true;
			loaderRef.CarRanInto();
		}
		// This branch can run after a world-object hit only for the player. It cannot run for a
		// second world object, because worldObjectHit is already true.
		if (worldObjectHit == false && playerHit == false) {
			if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) ||
			   otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) ||
			   otherObject.CompareTag (Loader.WOMoving4Tag)) {
				// The stop is delayed by 0.1 s, so the car drifts a little after the impact.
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
        // This check is independent of the hit flags, so bullets keep reaching the loader whatever
        // the car's state.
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
		// The cube's box collider is switched off after half a second. Its renderer is hidden at
		// once.
		Invoke("RemoveBoxColliderFromExplosion", .5f);
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer> ();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody> ();
		explosionOfCarRB.mass = 5;
		// Integer Random.Range excludes the maximum, so the default force is x -350..349, y
		// 4000..4499 and z 1200..1399.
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
		// This comes after the speed-up block, so when both flags are true, the slow-down values
		// win.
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
		// Example: slowing down while turning left gives x -1700..-1301, y 2800..3199 and z
		// 600..799. If both turn flags are set, the right range replaces the left.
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
		// Example: with the player at z 50, the car resets when its z is below 37 or its y is
		// below 0.2.
		if (transPos.z < (Loader.playerZPositionInt - 13f) || transPos.y < 0.2f) {
			Destroy(fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			// The flags, collider and rotation lock go back to the state Start left them in. Then
			// both repeating calls are cancelled.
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
