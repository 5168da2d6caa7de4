/*
 * Turns this obstacle into a physics body when certain tagged objects touch its trigger. On the
 * first player contact it kills the player with an explosion, fire and sound. Each bullet contact
 * plays a sound, and the bullet hit is reported to Loader at most once per pass. OnTriggerEnter
 * starts repeating calls that keep the fire on the object and later re-arm the bullet report.
 */
using UnityEngine;

public class BushDesert2 : MonoBehaviour {

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire; 
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;
    /// <summary>
    /// Set only on player contact; UpdateFireLocation reads it, so that timer must not start before
    /// it.
    /// </summary>
    GameObject fireGO;
    bool playerHit;
    bool bulletHit;
    Vector3 transPos;

    void Start () {
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }
	
	//kúpne na základe tagu
	void OnTriggerEnter(Collider otherObject){
		//hráč zrazí airplane alebo zrazí ho iné hows alebo bullet letí smerom k hows, hows spadne
		if(otherObject.CompareTag (Loader.airplaneTag) ||
            otherObject.CompareTag(Loader.playerTag) ||
            otherObject.CompareTag(Loader.bulletTag) ||
            otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag) ||
            otherObject.CompareTag(Loader.WOMoving6Tag))
        {
			// Also runs for a bullet or the player, so the blocks below already see a
			// non-kinematic body.
			rb.isKinematic = false;
		}
		//hráč narazí do hows stromu lebo hows spadol a je v ceste, alebo idúca rovno smerom do hráča
		if (otherObject.CompareTag (Loader.playerTag) && !playerHit) {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
			transPos = transform.position;
			Instantiate (explosion, new Vector3 (transPos.x,transPos.y+0.5f,transPos.z), transform.rotation);

			fireGO = Instantiate (fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler (270, 0, 0));
			InvokeRepeating ("UpdateFireLocation", 0.0f, 0.02f);
			AudioSource.PlayClipAtPoint (explosionSound, transPos);
			loaderRef.playerDiedInstantiatePinsAndUni ();
			loaderRef.RanIntoTreeOrBush ();
			playerHit=true;
		}

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // Needs the bullet collider to have a parent; Loader is given that parent's name.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
          if (!bulletHit) {
				InvokeRepeating ("BulletHitCheckPosition", 2.0f, 1f);
            bulletHit = true;
				loaderRef.HitTreesAndBushesWithPin ();

			}
		}

	}

	void BulletHitCheckPosition(){

		// Re-arms once the object lies more than 15 behind the player's z. For example, with
		// playerZPositionInt 100 it resets when z drops below 85; the first check comes 2 s after
		// the hit, then one every second.
		if ((transform.position.z)<(Loader.playerZPositionInt-15)) {
            bulletHit = false;
			CancelInvoke ("BulletHitCheckPosition");


		}
	}

			//politie na požiari
			void UpdateFireLocation(){
				transPos = transform.position;
				fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
			
		}
}
