/*
 * Drives a second snowy tree: it stays kinematic until the player, a bullet or a listed moving
 * object enters its trigger, then falls under physics. The first player contact ends the run
 * through PlayerController and Loader and leaves a fire that a repeating call pins to the tree.
 * Bullets each play a hit sound, but only one hit per cycle reaches Loader, and the cycle reopens
 * after the tree passes 15 units behind the player.
 */
using UnityEngine;

public class TreeSnow2 : MonoBehaviour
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
        // Starting kinematic keeps the tree fixed until a contact turns physics on.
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

        // Without the playerHit guard, each new player contact would spawn another explosion and
        // fire and call Loader again.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), Quaternion.Euler(270, 0, 0));
            // At 0.02 s intervals the fire is moved 50 times a second, starting right away, from
            // its 0.5 spawn height to 0.05 above the tree.
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // Loader looks the bullet up by its parent's name, so a bullet collider with no parent
            // cannot be passed on.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            if (!bulletHit)
            {
                // bulletHit blocks further reports until BulletHitCheckPosition clears it, first
                // checking 2 s after the hit and then once a second.
                InvokeRepeating("BulletHitCheckPosition", 2.0f, 1.0f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }

    }

    private void BulletHitCheckPosition()
    {
        // Example: playerZPositionInt 40 means the tree must reach z below 25.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire has no parent, so setting localPosition places it in world space.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
