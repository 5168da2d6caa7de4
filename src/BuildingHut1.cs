/*
 * Sends any bullet that enters this trigger to loaderRef by its parent's name and plays a hit
 * sound where the bullet is.
 */
using UnityEngine;

public class BuildingHut1 : MonoBehaviour {

	public Loader loaderRef;
	public AudioClip bulletHitSound;

    void OnTriggerEnter (Collider otherObject)
	{
		if(otherObject.CompareTag ( Loader.bulletTag ))
	    {
			loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
			AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
		}				
	}
}
