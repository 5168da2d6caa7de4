/*
 * Makes a bush react to collisions in the running game. It stays kinematic until something tagged
 * as airplane, player, bullet, meteor or world object enters its trigger, and then physics takes
 * over. A first player contact ends the run: it spawns explosion and fire and notifies the Loader.
 * Bullet contacts report to the Loader at most once, until a repeating position check finds the
 * bush 15 units behind the player's z.
 */
using UnityEngine;

public class Bush5OrangeAndBlue : MonoBehaviour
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

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            // Any of these contacts turns physics on, including a repeat contact, and nothing here
            // sets kinematic back to true.
            rb.isKinematic = false;
        }
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = this.transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), this.transform.rotation);
            // The fire has no parent and is rotated 270 degrees on x, and UpdateFireLocation then
            // keeps it 0.05 above the bush.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            // This is never cleared here, so a later player contact only releases the body.
            playerHit = true;
        }
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, this.transform.position);
            if (!bulletHit)
            {
                // The first check runs 2 s later and then repeats every second.
                InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }
    }

    void BulletHitCheckPosition()
    {
        // Example: with playerZPositionInt 100 the threshold is 85, so a bush at z 84.9 re-arms
        // bullet reporting and stops this check.
        if (this.transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    void UpdateFireLocation()
    {
        transPos = this.transform.position;
        // The fire has no parent, so its localPosition is its world position.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
} // end of Bush5OrangeAndBlue class
