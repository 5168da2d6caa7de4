/*
 * A scenery prop that stays kinematic until one of the listed tagged objects enters its trigger,
 * then becomes a physics body. The first player contact hides the player's placeholder objects,
 * sets the player dead, spawns an explosion, fire and sound, and calls the loader. A bullet
 * contact always plays a hit sound, and calls the loader's hit report once until the prop has
 * dropped behind the player.
 */
using UnityEngine;

public class HollywoodTree1 : MonoBehaviour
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
		// Kinematic until the first qualifying trigger contact, so the prop holds its place until
		// something hits it.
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

		// playerHit is never cleared here, so the death effects and loader calls run at most once
		// per prop.
		if(otherObject.CompareTag(Loader.playerTag) && playerHit == false)
		{		
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			
			PlayerController.playerDead = true;

			transPos = transform.position;
			Instantiate(explosion, new Vector3(transPos.x, (transPos.y + 0.5f), transPos.z), transform.rotation); 
				
			fireGO = Instantiate(fire, new Vector3(transPos.x, (transPos.y + 0.5f), transPos.z), Quaternion.Euler(270,0,0));
			// Starts immediately and repeats every 0.02 s for the prop's lifetime, so the fire
			// keeps following the prop after it starts falling.
			InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
			
			AudioSource.PlayClipAtPoint(explosionSound, transPos);
			
			
			loaderRef.playerDiedInstantiatePinsAndUni();
			loaderRef.RanIntoTreeOrBush();
			
			
			playerHit = true;
		}



		if(otherObject.CompareTag(Loader.bulletTag))
		{
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(hitSound, this.transform.position);

			if(bulletHit == false)
			{
				// Polling starts after 2 s and repeats each second until BulletHitCheckPosition
				// cancels it.
				InvokeRepeating("BulletHitCheckPosition", 2.00f, 1.00f);

				bulletHit = true;
				
				loaderRef.HitTreesAndBushesWithPin();

			}
		}
		

	}

	private void BulletHitCheckPosition()
	{
		// With Loader.playerZPositionInt at 100, the prop counts as left behind once its z drops
		// below 85, which allows the next bullet to call HitTreesAndBushesWithPin again.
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
