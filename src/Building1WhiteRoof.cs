/*
 * Passes each bullet that enters this trigger to Loader.removeKinematicFromBullet by its parent's
 * name and ignores every other collider.
 */
using UnityEngine;

public class Building1WhiteRoof : MonoBehaviour
{
    public Loader loaderRef;

    /***** Utility Functions *****/
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // utilize public function in Loader.cs
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
        }
    }
}
