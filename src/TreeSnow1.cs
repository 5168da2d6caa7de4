/*
 * Keeps a snowy tree still until a listed moving object, the player or a bullet enters its
 * trigger, and then hands it to physics. The first player contact runs the death sequence through
 * PlayerController and Loader, spawns an explosion and a fire, and keeps the fire on the tree with
 * a repeating call. A bullet contact reports one hit to Loader per cycle, and the cycle is rearmed
 * once the tree is 15 units behind the player's z.
 */
using UnityEngine;

public class TreeSnow1 : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;

    private GameObject fireGO;

    private bool playerHit;
    private bool bulletHit;

    private Vector3 transPos;

    void Start()
    {
        // Kinematic at first, so the tree ignores forces until the trigger clears the flag.
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            rb.isKinematic = false;
        }

        // playerHit limits the death sequence, its effects and the Loader calls to the first
        // player contact.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), Quaternion.Euler(270, 0, 0));
            // The fire spawns 0.5 above the tree, but the first repeat runs at zero delay and
            // drops it to 0.05 above.
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // The bullet collider must have a parent, because Loader receives that parent's name.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            if (!bulletHit)
            {
                // The check starts after 2 s and repeats every second; while bulletHit is set,
                // later bullets only play the hit sound.
                InvokeRepeating("BulletHitCheckPosition", 2.0f, 1.0f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }

    }

    private void BulletHitCheckPosition()
    {
        // Example: with playerZPositionInt at 100, the tree must be below z 85 before bulletHit
        // clears.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        // Runs every 0.02 s; the fire is created without a parent, so its localPosition is its
        // world position.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
