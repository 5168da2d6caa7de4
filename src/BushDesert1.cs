/*
 * Makes the bush fall or be pushed once a tagged object enters its trigger. Contact with the
 * player triggers the crash: the placeholders are hidden, the player is flagged dead, and an
 * explosion plus a following fire are spawned. The first bullet sends one HitTreesAndBushesWithPin
 * notice, then BulletHitCheckPosition runs once a second. It clears the guard after the bush falls
 * 15 units behind the player, so a later bullet can report again.
 */
using UnityEngine;

public class BushDesert1 : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;              //place holders for the crash
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    /// <summary>
    /// Start assigns this from GetComponent, replacing any Inspector value.
    /// </summary>
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;

    private GameObject fireGO;         //fire reference
    private bool playerHit;
    /// <summary>
    /// Guards the Loader pin-hit notice until the bush drops behind the player.
    /// </summary>
    private bool bulletHit;
    private Vector3 transPos;

    private void Start()
    {
        rb = GetComponent<Rigidbody>();
        // The bush starts kinematic so physics leaves it in place until a tagged object enters.
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        // Any listed tag releases the bush. The check runs before the player branch, so the fire
        // follows a freely moving body.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag)
            || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            rb.isKinematic = false;
        }
        // The flag is never cleared in the shown code, so a second player entry does nothing.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)              //Player hit
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);                 //changing
            PlayerController.playerDead = true;                  //making player not able to do stuff
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // The fire sits 0.05 up, the same offset UpdateFireLocation uses, so it starts in
            // place.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));            //fire
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }

        // Every bullet entry plays the sound and calls removeKinematicFromBullet with the bullet's
        // parent name.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            if (!bulletHit)
            {
                // Waits 2 s, then polls once per second.
                InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }
    }

    private void BulletHitCheckPosition()
    {
        // Example: playerZPositionInt 200 and bush z 184 gives 184 < 185, so the guard resets.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }
    private void UpdateFireLocation()
    {
        transPos = transform.position;                  //so fire stays
        // The fire has no parent, so this local position is a world position.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
