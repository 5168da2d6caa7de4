using UnityEngine;

/// <summary>
/// Tree that stays kinematic until something hits it, then falls under physics.
/// </summary>
public class Tree2 : MonoBehaviour {
	public GameObject characterPlaceHolderObject; 			//Set this in the Unity editor
	public GameObject pinsPlaceHolderObject; 				//Set this in the Unity editor
	public GameObject uniPlaceHolderObject; 				//Set this in the Unity editor
	public Loader loaderRef; 								//Need to set this in the Unity editor.
	public GameObject explosion;							//Set this in the Unity editor
	public GameObject fire;									//Set this in the Unity editor
	public Rigidbody rb;									//Set this in the Unity editor
	public AudioClip explosionSound;						//Set this in the Unity editor
	public AudioClip hitSound;								//Set this in the Unity editor

	private GameObject fireGO;

	private bool playerHit;
	private bool bulletHit;

	private Vector3 transPos;

	//-------------------------------------------------------------------------

	void Start () {
		rb = GetComponent<Rigidbody>(); 
		rb.isKinematic = true;
		playerHit = false;
		bulletHit = false;
	}

	//-------------------------------------------------------------------------

	void OnTriggerEnter (Collider otherObject) {  
		// Any listed tag, including the player and bullets, makes the tree dynamic before the
		// hit-specific handling below.
		if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag)
			|| otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag)
			|| otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)){
			rb.isKinematic = false;
		}

		// playerHit is never reset here, so the crash handling runs only once.
		if(otherObject.CompareTag(Loader.playerTag) && !playerHit){
			transPos = transform.position;
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true; 

			GameObject.Instantiate(explosion, new Vector3(transPos .x, transPos .y + 0.5f, transPos .z), transform.rotation);
			// Fire spawns 0.5 above the base, but UpdateFireLocation, starting at once, moves it
			// to 0.05.
			fireGO = GameObject.Instantiate(fire, new Vector3(transPos .x, transPos .y + 0.5f, transPos .z), Quaternion.Euler (270f, 0f, 0f));
			InvokeRepeating ("UpdateFireLocation", 0f, 0.02f);
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni();
			loaderRef.RanIntoTreeOrBush();
			playerHit = true;
		}


		// The hit sound plays on every bullet hit, but the score call waits for bulletHit to
		// clear.
		if(otherObject.CompareTag(Loader.bulletTag)){
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, transform.position);
			if(!bulletHit){
				// The first check waits 2 s, then polls every second until the tree is 15 units
				// behind the player.
				InvokeRepeating ("BulletHitCheckPosition", 2.0f, 1.0f);
				bulletHit = true;
				// Counts at most once until the tree passes 15 units behind the player.
				loaderRef.HitTreesAndBushesWithPin();
			}
		}
	}

	//-------------------------------------------------------------------------

	private void BulletHitCheckPosition(){
		if(transform.position.z < Loader.playerZPositionInt - 15){
			bulletHit = false;
			CancelInvoke ("BulletHitCheckPosition");
		}
	}

	//-------------------------------------------------------------------------

	private void UpdateFireLocation(){
		transPos = transform.position;
		fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
	}
}
