/*
 * Makes a palm bush react to contact. Any listed obstacle, the player or a bullet entering the
 * trigger turns its Rigidbody non-kinematic so physics can knock it over. A player hit runs the
 * death sequence once: hide the placeholders, flag PlayerController.playerDead, spawn an explosion
 * and a fire that tracks the bush, and tell loaderRef about the death and the tree or bush crash.
 * Each bullet is stopped with a sound, but the pin-hit notice is latched until the bush falls 15
 * units behind the player.
 */
using UnityEngine;

public class Bush1Palm : MonoBehaviour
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

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // The bush stays kinematic, unmoved by physics, until its first qualifying contact.
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag)
            || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag)
            || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)))
        {
            // Nothing here sets it back to kinematic, so after the first contact the bush stays
            // under physics.
            rb.isKinematic = false;
        }

        if ((otherObject.CompareTag(Loader.playerTag)) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + .5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + .05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // This repeats every 0.02 seconds and is never cancelled, so the fire keeps following
            // the bush as it tumbles.
            InvokeRepeating("UpdateFireLocation", 0f, .02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }

        if ((otherObject.CompareTag(Loader.bulletTag)))
        {
            //stop bullet
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            if (!bulletHit)
            {
                // The first poll runs after 2 seconds, then every second.
                InvokeRepeating("BulletHitCheckPosition", 2, 1);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }
    }

    void BulletHitCheckPosition()
    {
        if ((transform.position.z < Loader.playerZPositionInt - 15))
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // Instantiate was given no parent, so localPosition is the world position here; the fire
        // stays 0.05 above the bush's origin.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + .05f, transPos.z);
    }
}
