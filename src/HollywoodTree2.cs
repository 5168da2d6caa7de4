/*
 * A prop that is kinematic until any of the listed tagged objects touches its trigger, after which
 * physics moves it. On its first contact with the player, the prop hides the player's
 * placeholders, sets PlayerController.playerDead, spawns an explosion and a fire that trails the
 * prop, plays a sound and notifies the loader. Bullets always play a hit sound, but they report to
 * the loader only once until the prop falls 15 units behind the player's z position.
 */
using UnityEngine;

public class HollywoodTree2 : MonoBehaviour
{
	
	public GameObject characterPlaceHolderObject;
	public GameObject pinsPlaceHolderObject;
	public GameObject uniPlaceHolderObject;
	public Loader loaderRef;

	public GameObject explosion;
	public GameObject fire;

	public Rigidbody rb;

	//Sound
	public AudioClip explosionSound;	
	public AudioClip hitSound;
						
	private GameObject fireGO;
	private bool playerHit;
	private bool bulletHit;
	private Vector3 transPos;

	void Start () 
	{
		rb = GetComponent<Rigidbody>();
		// Physics stays off until a tagged contact turns isKinematic off.
		rb.isKinematic = true;



		playerHit = false;
		bulletHit = false;
	}
	
	void OnTriggerEnter(Collider otherObject)
	{
		
		if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
		{
			rb.isKinematic = false;
		}

		// The playerHit latch is not reset in this class, so the explosion, fire and loader calls
		// happen at most once.
		if(otherObject.CompareTag(Loader.playerTag) && playerHit == false)
		{		
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			
			PlayerController.playerDead = true;

			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, (transPos.y + 0.5f), transPos.z), transform.rotation); 
				
			fireGO = Instantiate(fire, new Vector3(transPos.x, (transPos.y + 0.5f), transPos.z), Quaternion.Euler(270,0,0));
			// Zero delay and a 0.02 s repeat make the fire follow the prop for as long as the prop
			// exists.
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
			
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			
			
			loaderRef.playerDiedInstantiatePinsAndUni();
			loaderRef.RanIntoTreeOrBush();
			
			
			playerHit = true;
		}

		

		if(otherObject.CompareTag(Loader.bulletTag))
		{
			// The bullet's parent name is what identifies the bullet to the loader.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, this.transform.position);

			if(bulletHit == false)
			{
				// The first check runs after 2 s, and then it repeats each second.
				InvokeRepeating("BulletHitCheckPosition", 2.00f, 1.00f);

				bulletHit = true;
				
				loaderRef.HitTreesAndBushesWithPin();

			}
		}
		

	}

	private void BulletHitCheckPosition()
	{
		// For example, with the player at z 50, the reset happens once the prop's z is under 35.
		if(this.transform.position.z < (Loader.playerZPositionInt - 15))
		{

			bulletHit = false;

			CancelInvoke("BulletHitCheckPosition");
		}

	}
	
	private void UpdateFireLocation()
	{
		transPos = transform.position;
		
		fireGO.transform.localPosition = new Vector3(transPos.x, (transPos.y + 0.05f), transPos.z);
	}

	
}
