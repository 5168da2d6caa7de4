/*
 * Turns a stationary streetlight into an explosion and fire when the player or a moving world
 * object runs into it, and reports bullet hits to the Loader. A player hit kills the player once.
 * A world-object hit lights a fire, which FirePositionCheck stops once the light is 15 units
 * behind the player; that also re-arms the object hit.
 */
using UnityEngine;

public class StreetLight2 : MonoBehaviour
{
	public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion;
	public AudioClip bulletHitSound, explosionSound;
	public ParticleSystem firePS;
	/// <summary>
	/// playerHit is set only once and is never cleared in this class, so after a player hit, world
	/// objects no longer trigger effects.
	/// </summary>
	private bool playerHit, objectHit;
	private ParticleSystem firePSObject;

	// Use this for initialization
	void Start ()
	{
		playerHit = false;
		objectHit = false;
	}

	void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
		{
			characterPlaceHolderObject.SetActive(false);
			uniPlaceHolderObject.SetActive(false);
			pinsPlaceHolderObject.SetActive(false);
			PlayerController.playerDead = true;

			Instantiate(explosion, new Vector3(transform.position.x, transform.position.y +0.25f, transform.position.z), transform.rotation);
			firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y  + 0.1f, transform.position.z), Quaternion.Euler(270,0,0));
			AudioSource.PlayClipAtPoint (explosionSound, otherObject.transform.position);
			loaderRef.playerDiedInstantiatePinsAndUni();
			playerHit = true;
		}

		if (otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag))
		{
			if (!objectHit && !playerHit)
			{
				Instantiate(explosion, new Vector3(transform.position.x, transform.position.y +0.25f, transform.position.z), transform.rotation);
				AudioSource.PlayClipAtPoint (explosionSound, otherObject.transform.position);
				firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y  + 0.1f, transform.position.z), Quaternion.Euler(270,0,0));
				InvokeRepeating ("FirePositionCheck", 1.0f, 1.0f);
				objectHit = true;
			}
		}

		if (otherObject.CompareTag(Loader.bulletTag))
		{
			// The bullet's parent name identifies it to the Loader, so a bullet collider needs a
			// parent.
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint (bulletHitSound, otherObject.transform.position);
		}


	}
	private void FirePositionCheck()
	{
		// With playerZPositionInt at 100, this stops the fire once the light's z is below 85; the
		// particle system is stopped, not destroyed.
		if (transform.position.z < (Loader.playerZPositionInt-15))
		{
			firePSObject.Stop ();
			objectHit = false;
			CancelInvoke ("FirePositionCheck");
		}
	}
}
