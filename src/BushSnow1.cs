/*
 * Makes a bush react to trigger contacts. A listed tag frees its rigidbody so physics can push it.
 * Player contact kills the player once, spawns an explosion and fire, and keeps the fire on the
 * bush. A bullet hit notifies the loader once, then polls every second from 2 s on, until the bush
 * is 15 units behind the player's z. At that point it can count another bullet hit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BushSnow1 : MonoBehaviour {
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public GameObject fire;
	public Rigidbody rb;
	public AudioClip explosionSound;
	public AudioClip hitSound;
	bool playerHit, bulletHit;
	GameObject fireGO;
	Vector3 transPos;
	
	void Start () {
		// Overwrites any inspector-assigned body with this object's own `Rigidbody`.
		rb = GetComponent<Rigidbody>();
		rb.isKinematic = true;
		playerHit = false;
		bulletHit = false;
	}
	
	void OnTriggerEnter (Collider otherObject)
	{
		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.playerTag) || otherObject.CompareTag (Loader.bulletTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag) || otherObject.CompareTag (Loader.WOMoving6Tag)) {
			rb.isKinematic = false;
		}
		// `playerHit` is never cleared in this class, so this branch runs at most once per
		// component lifetime.
		if (otherObject.CompareTag (Loader.playerTag) && playerHit == false) {
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
			fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270, 0, 0));
			InvokeRepeating("UpdateFireLocation", 0, 0.02f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);

			loaderRef.playerDiedInstantiatePinsAndUni();
			loaderRef.RanIntoTreeOrBush();
			playerHit = true;
		} 

		if (otherObject.CompareTag (Loader.bulletTag)) {
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (hitSound, transform.position);
			// `bulletHit` limits the loader notification to one per pass. Later bullets still get
			// the sound and the bullet release.
			if (bulletHit == false) {
				InvokeRepeating("BulletHitCheckPosition", 2, 1);
				bulletHit = true;
				loaderRef.HitTreesAndBushesWithPin();
			}
		}
	}

	void BulletHitCheckPosition() {
		// With `playerZPositionInt` at 100, this re-arms once the bush's z drops below 85.
		if (transform.position.z < Loader.playerZPositionInt - 15) {
			bulletHit = false;
			CancelInvoke("BulletHitCheckPosition");
		}
	}

	void UpdateFireLocation() {
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
