/*
 * Makes the palm tree respond to trigger contacts. Any of the listed tags makes its Rigidbody
 * dynamic so physics can move it; a first player contact runs the death sequence; and every bullet
 * is released through Loader with a hit sound. playerHit and bulletHit latch these reactions. Only
 * bulletHit is re-armed, by BulletHitCheckPosition, once the tree is more than 15 units behind the
 * player's z.
 */
using UnityEngine;

public class Tree5Palm : MonoBehaviour
{
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion, fire;
    public Rigidbody rb;
    public AudioClip explosionSound, hitSound;

    private GameObject fireGO;
    private bool playerHit, bulletHit;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        // The inspector value of the public field is replaced by this GameObject's own Rigidbody,
        // which starts kinematic so the tree stays put until a listed tag touches it.
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    /***** Utility Functions *****/
    void OnTriggerEnter (Collider otherObject)
    {
        // This check has no latch, so it runs on every listed contact, including later bullets and
        // the player after death.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            rb.isKinematic = false;
        }


        // if collide with player
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            // Explosion and fire appear 0.5 above the tree's origin, but the first
            // UpdateFireLocation call, made immediately, moves the fire to 0.05 above it.
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            // Both Loader calls happen once per tree, after playerDead is set.
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // utilize public function in Loader.cs
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            // The hit sound plays at the tree rather than at the bullet, for every bullet;
            // HitTreesAndBushesWithPin runs only for the first bullet until the latch clears.
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            if (!bulletHit)
            {
                // The first check comes after 2 s and later ones every 1 s; with
                // playerZPositionInt at 100, the latch clears once the tree's z falls below 85.
                InvokeRepeating("BulletHitCheckPosition", 2.0f, 1.0f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }
    }

    void BulletHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }


    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire is instantiated without a parent, so its localPosition is its world position;
        // it follows the tree every 0.02 s.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
