/*
 * Listed tags free the Rigidbody so the object can fall. The first player contact ends the run
 * with an explosion, fire, sound and two Loader calls. A bullet contact plays a sound and notifies
 * Loader once, and that notice is re-armed when the object is 15 units behind the player.
 * Repeating invokes keep the fire attached and clear the bullet flag.
 */
using UnityEngine;

public class Cactus1 : MonoBehaviour {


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
    /// Guards HitTreesAndBushesWithPin so one pass counts once; only BulletHitCheckPosition clears
    /// it.
    /// </summary>
    bool bulletHit;
    Vector3 transPos;


    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody>();
        // Starts kinematic so the object stays put until a listed tag enters its trigger.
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

            // Spawned 0.5 above the object, but the zero-delay UpdateFireLocation call that
            // follows moves it to 0.05 above right away.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            // Set last, so a later player contact skips this whole block and no second explosion
            // or death callback fires.
            playerHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
           
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            if (!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 2.0f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();

            }
        }

    }

    void BulletHitCheckPosition()
    {

        // With playerZPositionInt 40 the flag clears once z drops below 25, and the timer stops
        // until the next bullet hit.
        if ((transform.position.z) < (Loader.playerZPositionInt - 15))
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");


        }
    }

    //politie na požiari
    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire has no parent, so its localPosition is its world position; it follows the
        // object every 0.02 s.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }



}
