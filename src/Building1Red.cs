/*
 * Passes each bullet that enters this trigger to Loader.removeKinematicFromBullet by its parent's
 * name and plays bulletHitSound where the bullet is; other tags are ignored.
 */
using UnityEngine;

public class Building1Red : MonoBehaviour
{
    public Loader loaderRef;
    public AudioClip bulletHitSound;

    /***** Utility Functions *****/
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // utilize public function in Loader.cs
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }
}
