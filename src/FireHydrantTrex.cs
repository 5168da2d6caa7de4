/*
 * Handles trigger contacts on a hydrant. A player contact kills the run, and a listed world object
 * makes the hydrant explode; both spawn an explosion and three water-stream particle systems
 * around it. A bullet contact is passed back to the loader with a hit sound. Only the world-object
 * branch schedules WaterStreamPositionCheck, which stops the streams and re-arms objectHit once
 * the hydrant is 12 units behind the player.
 */
using UnityEngine;

public class FireHydrantTrex : MonoBehaviour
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
    /// Set on the first player contact and never cleared here. It keeps the player branch to one
    /// run and also blocks the world-object branch from then on.
    /// </summary>
    private bool playerHit;
    /// <summary>
    /// Blocks repeat world-object explosions until WaterStreamPositionCheck clears it.
    /// </summary>
    private bool objectHit;
    private ParticleSystem waterStreamPSObject1;
    private ParticleSystem waterStreamPSObject2;
    private ParticleSystem waterStreamPSObject3;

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
            Instantiate(explosion, new Vector3(this.transform.position.x, this.transform.position.y + 0.25f, this.transform.position.z), this.transform.rotation);
            // The streams sit 0.275 out on the back, front and +x sides, each facing away from the
            // hydrant: 180 degrees about x turns +z into -z, and 90 about y turns +z into +x.
            waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(this.transform.position.x, this.transform.position.y + 0.35f, this.transform.position.z - 0.275f), Quaternion.Euler(180f, 0f, 0f));
            waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(this.transform.position.x, this.transform.position.y + 0.35f, this.transform.position.z + 0.275f), Quaternion.Euler(0f, 0f, 0f));
            waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(this.transform.position.x + 0.275f, this.transform.position.y + 0.35f, this.transform.position.z), Quaternion.Euler(0f, 90f, 0f));
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
            loaderRef.playerDiedInstantiatePinsAndUni();
            // This is set before FireHydrantRanInto and before the world-object check below, so
            // one contact cannot run both branches.
            playerHit = true;
            loaderRef.FireHydrantRanInto();
        }

        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || 
            otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) 
                || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            if (objectHit == false && playerHit == false)
            {
                Instantiate(explosion, new Vector3(this.transform.position.x, this.transform.position.y + 0.25f, this.transform.position.z), this.transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(this.transform.position.x, this.transform.position.y + 0.35f, this.transform.position.z - 0.275f), Quaternion.Euler(180f, 0f, 0f));
                waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(this.transform.position.x, this.transform.position.y + 0.35f, this.transform.position.z + 0.275f), Quaternion.Euler(0f, 0f, 0f));
                waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(this.transform.position.x + 0.275f, this.transform.position.y + 0.35f, this.transform.position.z), Quaternion.Euler(0f, 90f, 0f));
                // Polls once a second, starting after one second, and stops the three streams
                // stored just above.
                InvokeRepeating("WaterStreamPositionCheck", 1.0f, 1.0f);
                objectHit = true;
            }
        }

        // This runs regardless of playerHit or objectHit.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void WaterStreamPositionCheck()
    {
        // Example: hydrant at z 100 and playerZPositionInt 113 gives 100 < 101. The streams stop,
        // objectHit clears so a later hit can respawn them, and polling ends.
        if (this.transform.position.z < (Loader.playerZPositionInt - 12))
        {
            waterStreamPSObject1.Stop();
            waterStreamPSObject2.Stop();
            waterStreamPSObject3.Stop();
            objectHit = false;
            CancelInvoke("WaterStreamPositionCheck");
        }
    }
}
