/*
 * Handles crashes for a moving obstacle that is driven by trigger contacts. When the player
 * touches it, it marks the player dead and hides three placeholder objects. It then spawns an
 * explosion and fire, sets the body tumbling with random torque and launches an invisible block
 * with a force shaped by the player's current steering flags. Contact with a meteor or
 * world-object tag causes the same wreck without the player death. The flags `playerHit` and
 * `worldObjectHit` stop a crash from repeating. After a crash, two repeating invokes keep the fire
 * on the body and poll its position, and `CheckAndReset` clears the flags, makes the body
 * kinematic again and deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AirplaneSnowCollision : MonoBehaviour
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
	bool playerHit;
	bool worldObjectHit;
	GameObject fireGO;
	GameObject explosionOfCar;
	BoxCollider explosionOfCarBoxCollider;
	Rigidbody explosionOfCarRB;
	Renderer explosionOfCarRenderer;
	bool needToSpeedUp;
	bool needToSlowDown;
	bool needToBeRotatedLeft;
	bool needToBeRotatedRight;
	int rand0_x, rand0_y, rand0_z;
	Vector3 transPos;

	void Start () {
		rb = GetComponent<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
	}

	void OnTriggerEnter (Collider otherObject)
	{
		// Runs at most once until `CheckAndReset` clears `playerHit`. `worldObjectHit` is not
		// checked here, so a player contact still counts after a world-object crash.
		if (otherObject.CompareTag (Loader.playerTag) && playerHit == false) {
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			transPos = transform.position;
			rb.freezeRotation = false;
			rb.isKinematic = false;
			// The integer `Random.Range` excludes its maximum, so each torque axis falls in
			// -500..499.
			int randX = Random.Range (-500, 500);
			int randY = Random.Range (-500, 500);
			int randZ = Random.Range (-500, 500);
			rb.AddTorque(new Vector3(randX,randY,randZ));
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			Instantiate (explosion, transPos, transform.rotation);
			fireGO = Instantiate (fire, transPos, Quaternion.Euler (270, 0, 0));
			// The fire follows the body every 0.02 s. The reset check waits 1 s before it starts
			// polling every 0.1 s.
			InvokeRepeating("UpdateFireLocation", 0, 0.02f);
			InvokeRepeating("CheckAndReset", 1, 0.1f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			// `transPos` must already hold this position, because `Explosion` places the block
			// relative to it.
			Explosion(otherObject.transform);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		} else if (worldObjectHit == false && playerHit == false) {
			if (otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag)) {
				transPos = transform.position;
				rb.freezeRotation = false;
				rb.isKinematic = false;
				int randX = Random.Range (-500, 500);
				int randY = Random.Range (-500, 500);
				int randZ = Random.Range (-500, 500);
				rb.AddTorque(new Vector3(randX,randY,randZ));
				Instantiate (explosion, transPos, transform.rotation);
				fireGO = Instantiate (fire, transPos, Quaternion.Euler (270, 0, 0));
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				InvokeRepeating("UpdateFireLocation", 0, 0.02f);
				InvokeRepeating("CheckAndReset", 1, 0.1f);
				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
				worldObjectHit = true;
				loaderRef.AirplaneHit ();
			}
		}


		// This check is independent of both crash flags, so every bullet contact plays the hit
		// sound.
		if (otherObject.CompareTag (Loader.bulletTag)) {
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
		}
	}

	/// <summary>
	/// Spawns the hidden block 0.1 below and 0.15 behind the crash point. Its collider is disabled
	/// after 0.5 s. The default force is x -150..149, y 3800..4799 and z 800..1199. A speed-up flag
	/// replaces y and z, and a slow-down flag then replaces them again, so slow-down wins if both
	/// are set. The left or right flag replaces x, with right checked last.
	/// </summary>
	void Explosion (Transform otherObjectTransform) {
		explosionOfCar = Instantiate (cubeForCarExplosion, new Vector3 (transPos.x, transPos.y-0.1f, transPos.z-0.15f), Quaternion.Euler (0, 0, 0));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
		Invoke("RemoveBoxColliderFromExplosion", 0.5f);
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
		explosionOfCarRB.mass = 5;
		rand0_x = Random.Range (-150, 150);
		rand0_y = Random.Range (3800, 4800);
		rand0_z = Random.Range (800, 1200);
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;
		if (needToSpeedUp) {
			rand0_y = Random.Range (5200, 6500);
			rand0_z = Random.Range (1500, 2200);
		}
		if (needToSlowDown) {
			rand0_y = Random.Range (2500, 3500);
			rand0_z = Random.Range (500, 700);
		}
		if (needToBeRotatedLeft) {
			rand0_x = Random.Range (-1000, -700);
		}
		if (needToBeRotatedRight) {
			rand0_x = Random.Range (700, 1000);
		}
		// The force is applied at the block's x and z but at a fixed height of 0.15, so it can
		// also add spin.
		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
	}

	void RemoveBoxColliderFromExplosion() {
		explosionOfCarBoxCollider.enabled = false;
	}

	void CheckAndReset() {
		transPos = transform.position;
		// For example, with `playerZPositionInt` at 100, the reset happens when z < 85, z > 125 or
		// y < 0.2.
		if (transPos.z < Loader.playerZPositionInt - 15 || transPos.z > Loader.playerZPositionInt + 25 || transPos.y < 0.2f) {
			UnityEngine.Object.Destroy(fireGO);
			worldObjectHit = false;
			playerHit = false;
			rb.freezeRotation = true;
			rb.isKinematic = true;
			gameObject.SetActive(false);
			CancelInvoke("UpdateFireLocation");
			CancelInvoke("CheckAndReset");
		}
	}

	void UpdateFireLocation() {
		transPos = transform.position;
		// `fireGO` was instantiated without a parent, so setting its local position places it in
		// world space, 0.05 above the body.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
