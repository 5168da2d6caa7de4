/*
 * Reacts to trigger contacts in three ways. Eight tags switch the Rigidbody from kinematic to
 * simulated so the object can topple. The first player contact disables the player placeholders,
 * sets PlayerController.playerDead, spawns an explosion and fire, and calls Loader. Bullets play a
 * hit sound and report to Loader once per pass. The report is re-armed when the object falls 15
 * behind the player's z.
 */
using UnityEngine;

public class Cactus2 : MonoBehaviour {

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;
    GameObject fireGO;
    bool playerHit;
    /// <summary>
    /// Keeps repeated bullet contacts from calling HitTreesAndBushesWithPin or starting a second
    /// check timer.
    /// </summary>
    bool bulletHit;

    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Physics is off until a listed tag arrives, so the object does not drift on its own.
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;

    }


    //kúpne na základe tagu
    void OnTriggerEnter(Collider otherObject)
    {
        //hráč zrazí airplane alebo zrazí ho iné hows alebo bullet letí smerom k hows, hows spadne
        if (otherObject.CompareTag(Loader.airplaneTag) ||
            otherObject.CompareTag(Loader.playerTag) ||
            otherObject.CompareTag(Loader.bulletTag) ||
            otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag) ||
            otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            rb.isKinematic = false;
        }
        //hráč narazí do hows stromu lebo hows spadol a je v ceste, alebo idúca rovno smerom do hráča
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            // Starts 0.5 above; the first UpdateFireLocation call, made with no delay, resets it
            // to 0.05 above.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // The bullet collider must have a parent; Loader receives that parent's name.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
           
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            if (!bulletHit)
            {
                // Checks begin 2 s later and repeat every second until the object is behind the
                // player.
                InvokeRepeating("BulletHitCheckPosition", 2.0f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();

            }
        }

    }

    void BulletHitCheckPosition()
    {

        if ((transform.position.z) < (Loader.playerZPositionInt - 15))
        {
            bulletHit = false;
            // Stops the polling; a new bullet hit starts it again.
            CancelInvoke("BulletHitCheckPosition");


        }
    }

    //politie na požiari
    void UpdateFireLocation()
    {
        transPos = transform.position;
        // Called every 0.02 s so the unparented fire tracks the toppling object.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }



}
