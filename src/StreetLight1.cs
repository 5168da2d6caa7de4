/*
 * Makes a fixed street light react to triggers. If the player touches it, the player is killed and
 * an explosion and fire are spawned. If an airplane, meteor or certain moving world object hits
 * it, it explodes and catches fire once. A bullet hit is handed back to loaderRef and plays a
 * sound. After a world-object hit, a once-a-second poll stops the fire when the light is more than
 * 15 units behind the player's z, which lets it catch fire again.
 */
using UnityEngine;

public class StreetLight1 : MonoBehaviour {
	public GameObject characterPlaceHolderObject; 			//Set this in the Unity editor
	public GameObject pinsPlaceHolderObject; 				//Set this in the Unity editor
	public GameObject uniPlaceHolderObject; 				//Set this in the Unity editor
	public Loader loaderRef; 								//Need to set this in the Unity editor.
	public GameObject explosion;							//Set this in the Unity editor
	public AudioClip bulletHitSound;						//Set this in the Unity editor
	public AudioClip explosionSound;						//Set this in the Unity editor
	public ParticleSystem firePS;							//Set this in the Unity editor

	private bool playerHit;
	private bool objectHit;
	private ParticleSystem firePSObject;

	//-----------------------------------------------------------

	void Start () {
		playerHit = false;
		objectHit = false;
	}

	//-----------------------------------------------------------

	void OnTriggerEnter (Collider otherObject) {  
		// playerHit limits the kill sequence to one run per instance.
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;

			GameObject.Instantiate(explosion, new 
				Vector3 (transform.position.x, transform.position.y +0.25f, transform.position.z), transform.rotation);
			firePSObject = GameObject.Instantiate(firePS, new 
				Vector3  (transform.position.x, transform.position.y + 0.1f, transform.position.z), Quaternion.Euler (270f, 0f, 0f));
			// The sound plays at the colliding object's position, not at the light's.
			AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}

		if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag)){
			// Checking playerHit means a light that already killed the player does not light a
			// second fire.
			if(!objectHit && !playerHit){
				GameObject.Instantiate(explosion, new 
					Vector3 (transform.position.x, transform.position.y +0.25f, transform.position.z), transform.rotation);
				AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
				firePSObject = GameObject.Instantiate(firePS, new 
					Vector3  (transform.position.x, transform.position.y + 0.1f, transform.position.z), Quaternion.Euler (270f, 0f, 0f));
				// Only a world-object hit starts this poll; the fire from a player kill is left
				// burning.
				InvokeRepeating ("FirePositionCheck", 1.0f, 1.0f);
				objectHit = true;
			}
		}

		if(otherObject.CompareTag(Loader.bulletTag)){
			// The parent's name is the key loaderRef uses to find the bullet.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
		}
	}

	//--------------------------------------------------------

	private void FirePositionCheck(){
		if(transform.position.z < Loader.playerZPositionInt - 15){
			// Stops the most recently spawned fire and re-arms objectHit. For example, with
			// playerZPositionInt at 100, this happens once z falls below 85.
			firePSObject.Stop();
			objectHit = false;
			CancelInvoke ("FirePositionCheck");
		}
	}
}
