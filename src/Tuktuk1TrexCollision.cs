/*
 * Handles crashes for a vehicle obstacle. On player contact, it stops the body, kills the player,
 * spawns an explosion, adds fire once and launches an invisible block with a force chosen from the
 * player's steering flags. It later swaps the capsule collider for a convex mesh collider. A
 * meteor, airplane or world-object contact causes a lighter wreck that zeroes velocity after 0.1
 * s. `CheckAndReset` polls until the body is 13 units behind the player or below y 0.2. It then
 * removes the fire, restores both colliders and the flags, and deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tuktuk1TrexCollision : MonoBehaviour {	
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
	GameObject fireGO;
	GameObject explosionOfCar;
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
	int rand0_x, rand0_y, rand0_z;
	Vector3 transPos;
	
	void Start () {
		// The body may sit on a child object, so this is searched in the children too.
		rb = GetComponentInChildren<Rigidbody>();
		capsuleColl = GetComponent<CapsuleCollider>();
		rb.isKinematic = true;
		playerHit = false;
		worldObjectHit = false;
		// The mesh collider stays disabled until a crash, when `TurnOffCapsuleCollider` switches
		// collision to it. It is convex so that it can work with rigidbodies.
		meshColl = gameObject.AddComponent<MeshCollider>();
		meshColl.convex = true;
		meshColl.enabled = false;
	}
	
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.CompareTag (Loader.playerTag) && playerHit == false) {
			// The swap is scheduled at 0.2 s and again at 0.5 s. Because of the state checks in
			// `TurnOffCapsuleCollider`, the second call changes nothing if the first has run.
			Invoke("TurnOffCapsuleCollider", 0.2f);
			loaderRef.setMovingObjectToNotMoving(transform.parent.name);
			rb.velocity = new Vector3 (0, 0, 0);
			rb.freezeRotation = false;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
			// Unity's implicit bool makes this false only when no fire is alive. This stops a
			// second crash from adding duplicate fire and invokes.
			if (!fireGO) {
				fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270, 0, 0));
				InvokeRepeating("UpdateFireLocation", 0, 0.02f);
				InvokeRepeating("CheckAndReset", 1, 0.1f);
			}
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			CarExplosion(otherObject.transform);
			Invoke("TurnOffCapsuleCollider", 0.5f);

			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
			loaderRef.CarRanInto();
		} 

		// `playerHit` was just set above, so a player contact never also enters this branch.
		if (worldObjectHit == false && playerHit == false) {
			if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag)) {
				Invoke("SetCarVelocityToZero", 0.1f);
				rb.freezeRotation = false;
				loaderRef.setMovingObjectToNotMoving(transform.parent.name);
				transPos = transform.position;
				Instantiate (explosion, new Vector3 (transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
				if (!fireGO) {
					fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270, 0, 0));
					InvokeRepeating("UpdateFireLocation", 0, 0.02f);
					// The reset poll runs every 0.2 s here but every 0.1 s after a player crash.
					// The branch that created the fire sets the rate.
					InvokeRepeating("CheckAndReset", 1, 0.2f);
				}
				Invoke("TurnOffCapsuleCollider", 0.2f);
				AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
				worldObjectHit = true;
			}
		}


		if (otherObject.CompareTag (Loader.bulletTag)) {
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
		}
	}

	void TurnOffCapsuleCollider() {
		if (meshColl.enabled == false) {
			meshColl.enabled = true;
		}
		if (capsuleColl.enabled == true) {
			capsuleColl.enabled = false;
		}

	}
	void SetCarVelocityToZero() {
		rb.velocity = new Vector3 (0, 0, 0);
	}
	void CarExplosion (Transform otherObjectTransform) {
		// The block spawns 0.336 below and 0.15 behind the crash point.
		explosionOfCar = Instantiate (cubeForCarExplosion, new Vector3 (transPos.x, transPos.y-0.336f, transPos.z-0.15f), Quaternion.Euler (0, 0, 0));
		explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
		Invoke("RemoveBoxColliderFromExplosion", 0.5f);
		explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
		explosionOfCarRenderer.enabled = false;
		explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
		explosionOfCarRB.mass = 5;
		rand0_x = Random.Range (-350, 350);

		rand0_y = Random.Range (4000, 4500);
		rand0_z = Random.Range (1200, 1400);
		needToSpeedUp = PlayerController.needToSpeedUp;
		needToSlowDown = PlayerController.needToSlowDown;
		needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
		needToBeRotatedRight = PlayerController.needToBeRotatedRight;
		// With speed-up and a turn, y is 4900..5499 and z is 1100..1599. Going straight, y is
		// 5500..5999 and z is 1300..1799. The slow-down block runs after this one, so it wins if
		// both flags are set.
		if (needToSpeedUp) {
			if (needToBeRotatedLeft || needToBeRotatedRight) {
				rand0_y = Random.Range (4900, 5500);
				rand0_z = Random.Range (1100, 1600);
			} else {
				rand0_y = Random.Range (5500, 6000);
				rand0_z = Random.Range (1300, 1800);
			}
		}
		if (needToSlowDown) {
			if (needToBeRotatedLeft || needToBeRotatedRight) {
				rand0_y = Random.Range (2800, 3200);
				rand0_z = Random.Range (600, 800);
			} else {
				rand0_y = Random.Range (3000, 3400);
				rand0_z = Random.Range (500, 700);
			}
		}
		// Turning forces x to -1700..-1301 for left or 1300..1699 for right. Right is checked
		// last, so it wins if both flags are set.
		if (needToBeRotatedLeft) {
			rand0_x = Random.Range (-1700, -1300);
		}
		if (needToBeRotatedRight) {
			rand0_x = Random.Range (1300, 1700);
		}
		// The force is applied at the block's own pivot position.
		explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x,rand0_y,rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
	}

	void RemoveBoxColliderFromExplosion() {
		explosionOfCarBoxCollider.enabled = false;
	}

	void CheckAndReset() {
		transPos = transform.position;
		// For example, with `playerZPositionInt` at 100, the reset happens when z < 87 or y < 0.2.
		// There is no forward bound here.
		if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f) {
			UnityEngine.Object.Destroy(fireGO);
			worldObjectHit = false;
			playerHit = false;
			meshColl.enabled = false;
			rb.freezeRotation = true;
			gameObject.SetActive(false);
			// The capsule is re-enabled so that the next crash starts from the pre-crash collider
			// setup.
			capsuleColl.enabled = true;
			CancelInvoke("UpdateFireLocation");
			CancelInvoke("CheckAndReset");
		}
	}

	void UpdateFireLocation() {
		transPos = transform.position;
		// `fireGO` has no parent, so this local position is its world position, 0.05 above the
		// vehicle.
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
