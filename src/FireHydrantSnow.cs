/*
 * Reacts to trigger contacts with the player, moving world objects and bullets. A first player
 * contact hides the three placeholder objects, sets PlayerController.playerDead, spawns an
 * explosion and three water streams and reports to loaderRef. A world object contact, while no
 * player hit is recorded, spawns the same effects once and starts a one-second check. That check
 * stops the streams once the hydrant falls 12 units behind the player's z. Bullet contacts only
 * notify loaderRef and play a sound.
 */
using UnityEngine;

public class FireHydrantSnow : MonoBehaviour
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
    /// Set on the first player contact; it stops that branch from running twice and blocks the
    /// world-object branch.
    /// </summary>
    private bool playerHit;
    /// <summary>
    /// Set when a world object sets off the streams; WaterStreamPositionCheck clears it, so a later
    /// world object can set them off again.
    /// </summary>
    private bool objectHit;

    /// <summary>
    /// Kept so WaterStreamPositionCheck can stop them; each new hit replaces these references with
    /// fresh instances.
    /// </summary>
    private ParticleSystem waterStreamPSObject1;
    private ParticleSystem waterStreamPSObject2;
    private ParticleSystem waterStreamPSObject3;

    // Start is called before the first frame update
    void Start()
    {
        playerHit = false;
        objectHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false) //if player collides with object
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;    

            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);

            // Streams start 0.35 above the base: one 0.275 toward -z and flipped 180 degrees about
            // x, one 0.275 toward +z, one 0.275 toward +x and turned 90 degrees about y.
            waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z - 0.275f), Quaternion.Euler(180, 0, 0));
            waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z + 0.275f), Quaternion.Euler(0, 0, 0));
            waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(transform.position.x + 0.275f, transform.position.y + 0.35f , transform.position.z), Quaternion.Euler(0, 90, 0));

            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;

            loaderRef.FireHydrantRanInto();
        }

        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            // Checked before the effects, so a hydrant that is already spouting, or that the
            // player has hit, does not spawn a second set.
            if (objectHit == false && playerHit == false)
            {
                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z - 0.275f), Quaternion.Euler(180, 0, 0));
                waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + 0.35f, transform.position.z + 0.275f), Quaternion.Euler(0, 0, 0));
                waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(transform.position.x + 0.275f, transform.position.y + 0.35f, transform.position.z), Quaternion.Euler(0, 90, 0));

                // The first check runs after 1 second, then once each second until it cancels
                // itself.
                InvokeRepeating("WaterStreamPositionCheck", 1f, 1f);
                objectHit = true;
            }
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // The loader is given the name of the bullet collider's parent object.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    private void WaterStreamPositionCheck()
    {
        // For example, with Loader.playerZPositionInt at 40, the streams stop once the hydrant's z
        // drops below 28.
        if (transform.position.z < Loader.playerZPositionInt - 12)
        {
            waterStreamPSObject1.Stop();
            waterStreamPSObject2.Stop();
            waterStreamPSObject3.Stop();

            objectHit = false;
            CancelInvoke("WaterStreamPositionCheck");
        }
    }
}
