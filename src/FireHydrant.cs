/*
 * Turns a static object into a bursting hydrant. Player contact kills the player, spawns an
 * explosion and three water jets, and calls into Loader; contact with listed world objects spawns
 * the same effects without touching the player. playerHit and objectHit keep each burst from
 * repeating. A once-a-second check stops the jets of a world-object burst and clears objectHit
 * once the hydrant falls more than 12 units behind the player.
 */
using UnityEngine;

public class FireHydrant : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public ParticleSystem waterStreamPS;

    /// <summary>
    /// Set on player contact and not cleared in this class, so after it, world-object contact no
    /// longer bursts the hydrant.
    /// </summary>
    private bool playerHit;
    private bool objectHit;
    private ParticleSystem waterStreamPSObject1;
    private ParticleSystem waterStreamPSObject2;
    private ParticleSystem waterStreamPSObject3;

    // Use this for initialization
    void Start()
    {
        playerHit = false;
        objectHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
            // The three jets sit 0.275 out from the centre and 0.35 up: at −z (flipped 180 about
            // x), at +z, and at +x (turned 90 about y).
            waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z - 0.275f),
                                                Quaternion.Euler(180, 0, 0));
            waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z + 0.275f),
                                                Quaternion.Euler(0, 0, 0));
            waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(transform.position.x + 0.275f, transform.position.y + 0.35f, transform.position.z),
                                                Quaternion.Euler(0, 90, 0));
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.FireHydrantRanInto();
        } //if (otherObject.CompareTag(Loader.playerTag))

        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            // A world-object burst happens only once until the position check clears objectHit,
            // and never after a player burst.
            if (objectHit == false && playerHit == false)
            {
                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z - 0.275f),
                                                Quaternion.Euler(180, 0, 0));
                waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z + 0.275f),
                                                Quaternion.Euler(0, 0, 0));
                waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(transform.position.x + 0.275f, transform.position.y + 0.35f, transform.position.z),
                                                Quaternion.Euler(0, 90, 0));
                // Only world-object bursts start the position check, so jets from a player burst
                // aren't stopped here.
                InvokeRepeating("WaterStreamPositionCheck", 1.0f, 1.0f);
                objectHit = true;
            }
        } //if (otherObject.CompareTag(Loader.airplaneTag)

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // The bullet's parent name tells the loader which bullet to release.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }//OnTriggerEnter()

    void WaterStreamPositionCheck()
    {
        // Example: with playerZPositionInt at 40, the jets stop once z is under 28. Clearing
        // objectHit lets the hydrant burst again.
        if (transform.position.z < Loader.playerZPositionInt - 12)
        {
            waterStreamPSObject1.Stop();
            waterStreamPSObject2.Stop();
            waterStreamPSObject3.Stop();
            objectHit = false;
            CancelInvoke("WaterStreamPositionCheck");
        }//if (transform.position.z < Loader.playerZPositionInt - 12)
    }//WaterStreamPositionCheck()
}//class FireHydrant
