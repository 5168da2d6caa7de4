/*
 * Passes the parent name of each bullet that enters the helipad trigger to the loader's
 * removeKinematicFromBullet.
 */
using UnityEngine;

public class Building2HollywoodHeliPad : MonoBehaviour
{
    public Loader loaderRef;

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
        }
    }
}
