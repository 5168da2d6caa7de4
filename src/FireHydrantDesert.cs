/*
 * Turns a hydrant into a burst of water when its trigger is entered. A player contact kills the
 * player, hides the player placeholders, spawns an explosion and three water streams, and reports
 * the crash to loaderRef. A contact tagged airplane, meteor or world object spawns the same
 * effects. It also starts WaterStreamPositionCheck once per second, which stops the streams and
 * re-arms the hydrant when it falls 12 behind the player. Bullets are passed back to loaderRef.
 */
using UnityEngine;

public class FireHydrantDesert : MonoBehaviour {

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;

    public GameObject explosion;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;

    public ParticleSystem waterStreamPS;

    private bool playerHit;
    private bool objectHit;

    /// <summary>
    /// Each hit overwrites these three references, so only the latest streams can be stopped.
    /// </summary>
    private ParticleSystem waterStreamPSObject1;
    private ParticleSystem waterStreamPSObject2;
    private ParticleSystem waterStreamPSObject3;

    void Start () {
        playerHit = false;
        objectHit = false;
    }

    private void OnTriggerEnter (Collider otherObject) {
        // playerHit is never cleared here, so this runs once per instance. This path schedules no
        // WaterStreamPositionCheck.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            Instantiate(explosion, new Vector3(transform.position.x, (transform.position.y + 0.25f), transform.position.z), transform.rotation);
            // Streams start 0.35 above the hydrant, 0.275 out toward -z, +z and +x, each rotated
            // to match its side.
            waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, (transform.position.y + 0.35f), (transform.position.z - 0.275f)), Quaternion.Euler(180, 0, 0));
            waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, (transform.position.y + 0.35f), (transform.position.z + 0.275f)), Quaternion.Euler(0, 0, 0));
            waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3((transform.position.x + 0.275f), (transform.position.y + 0.35f), transform.position.z), Quaternion.Euler(0, 90, 0));
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.FireHydrantRanInto();
        }

        // This tag list also accepts WOMoving6Tag.
        if (otherObject.CompareTag(Loader.airplaneTag) ||
            otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag) ||
            otherObject.CompareTag(Loader.WOMoving6Tag)) {
            // objectHit stays true until WaterStreamPositionCheck clears it, which it does only
            // after stopping the streams.
            if (!objectHit && !playerHit) {
                Instantiate(explosion, new Vector3(transform.position.x, (transform.position.y + 0.25f), transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, (transform.position.y + 0.35f), (transform.position.z - 0.275f)), Quaternion.Euler(180, 0, 0));
                waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, (transform.position.y + 0.35f), (transform.position.z + 0.275f)), Quaternion.Euler(0, 0, 0));
                waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3((transform.position.x + 0.275f), (transform.position.y + 0.35f), transform.position.z), Quaternion.Euler(0, 90, 0));
                InvokeRepeating("WaterStreamPositionCheck", 1f, 1f);
                objectHit = true;
            }
        }

        if (otherObject.CompareTag(Loader.bulletTag)) {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    /// <summary>
    /// Example: with Loader.playerZPositionInt at 50, the streams stop once the hydrant's z is
    /// below 38.
    /// </summary>
    void WaterStreamPositionCheck () {
        if (transform.position.z < (Loader.playerZPositionInt - 12)) {
            waterStreamPSObject1.Stop();
            waterStreamPSObject2.Stop();
            waterStreamPSObject3.Stop();
            objectHit = false;
            CancelInvoke("WaterStreamPositionCheck");
        }
    }
}
