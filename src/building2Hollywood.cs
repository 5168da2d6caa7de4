/*
 * Handles bullets hitting the building body: it passes each bullet's parent name to the loader and
 * plays a hit sound at the bullet.
 */
using UnityEngine;

public class Building2Hollywood : MonoBehaviour
{
    
    public Loader loaderRef;

    public AudioClip bulletHitSound;

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }
}
