/*
 * Plays effects for a stationary character when it is hit by the player, obstacles or bullets; the
 * character has no movement of its own. A player hit and an obstacle hit both spawn an explosion
 * and two water streams. In the obstacle case the class polls once a second, stops the streams
 * once the character is 12 units behind the player, and re-arms the obstacle branch.
 */
using UnityEngine;

public class Tourist : MonoBehaviour {

	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public AudioClip bulletHitSound;
	public AudioClip explosionSound;
	public AudioClip duckSound;
	public ParticleSystem waterStreamPS;

	/// <summary>
	/// playerHit is never cleared, so after a player hit the obstacle branch no longer fires.
	/// </summary>
	bool playerHit;
	bool objectHit;
	ParticleSystem waterStreamPSObject1;
	ParticleSystem waterStreamPSObject2;	

	// Use this for initialization
	void Start () {
		playerHit = false;
		objectHit = false;
	}

	void OnTriggerEnter(Collider otherObject) {
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
			characterPlaceHolderObject.SetActive (false);
			uniPlaceHolderObject.SetActive (false);
			pinsPlaceHolderObject.SetActive (false);
			PlayerController.playerDead = true;
			Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
			// Two streams sit 0.325 to either side in x, at heights 0.35 and 0.15, yawed 90 and
			// 270 so they point outward.
			waterStreamPSObject1 = Instantiate (waterStreamPS, new Vector3 (transform.position.x + 0.325f, transform.position.y + 0.35f, transform.position.z), Quaternion.Euler (0, 90, 0));
			waterStreamPSObject2 = Instantiate (waterStreamPS, new Vector3 (transform.position.x - 0.325f, transform.position.y + 0.15f, transform.position.z), Quaternion.Euler (0, 270, 0));
			AudioSource.PlayClipAtPoint (explosionSound, otherObject.transform.position);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			playerHit = true;
			// Delayed by 0.5 s; the sound plays one unit ahead of the character in z.
			Invoke ("PlayDuckSound", 0.5f);
		}

		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag)) {
			if (!objectHit && !playerHit) {
				Instantiate (explosion, new Vector3 (transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
				AudioSource.PlayClipAtPoint (explosionSound, otherObject.transform.position);
				waterStreamPSObject1 = Instantiate (waterStreamPS, new Vector3 (transform.position.x + 0.325f, transform.position.y + 0.35f, transform.position.z), Quaternion.Euler (0, 90, 0));
				waterStreamPSObject2 = Instantiate (waterStreamPS, new Vector3 (transform.position.x - 0.325f, transform.position.y + 0.15f, transform.position.z), Quaternion.Euler (0, 270, 0));
				InvokeRepeating ("WaterStreamPositionCheck", 1f, 1f);
				objectHit = true;
			}
		}

		// There is no guard: every bullet entry plays the sound and passes the bullet's parent
		// name to the loader.
		if (otherObject.CompareTag (Loader.bulletTag)) {
			loaderRef.removeKinematicFromBullet (otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
		}
	}

	void WaterStreamPositionCheck () {
		// Stops whichever streams the fields currently hold. Example: with playerZPositionInt at
		// 40 they stop once z falls below 28.
		if (transform.position.z < Loader.playerZPositionInt - 12) {
			waterStreamPSObject1.Stop ();
			waterStreamPSObject2.Stop ();
			objectHit = false;
			CancelInvoke ("WaterStreamPositionCheck");
		}
	}

	void PlayDuckSound () {
		AudioSource.PlayClipAtPoint (duckSound, new Vector3(transform.position.x, transform.position.y, transform.position.z+1));
	}

}
