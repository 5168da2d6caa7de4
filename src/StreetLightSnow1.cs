using UnityEngine;

/// <summary>
/// Fixed obstacle that bursts into flame when the player or a world object hits it; bullets only
/// make a sound.
/// </summary>
public class StreetLightSnow1 : MonoBehaviour
{
    //external game objects and loader script for placeholders
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;

    //if player hits this object, explosion
    public GameObject explosion;

    //fire
    public ParticleSystem firePS;
    private ParticleSystem firePSObject;

    //player and airplane got hit
    private bool playerHit;
    /// <summary>
    /// Allows one world object fire at a time; it is cleared once the light falls behind the
    /// player, so a later hit can light it again.
    /// </summary>
    private bool objectHit;

    //bullet hit and explosion sounds
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;

    // Start is called before the first frame update
    void Start()
    {
        playerHit = false;
        objectHit = false;
    }

    /*****************************************************/

    //player and airplane got hit
    void OnTriggerEnter(Collider otherObject)
    {
        // Player contact handling runs once; playerHit also blocks later world object fires.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            //placeholder false
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            //disable all player controller commands
            PlayerController.playerDead = true;

            //player died explosion
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);

            //fire
            firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z), Quaternion.Euler(270, 0, 0));

            //player died sound
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

            //to get sprites
            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }

        // No WOTag or WOMoving6 here, so those objects do not set the light on fire.
        if (otherObject.CompareTag(Loader.airplaneTag) ||
            otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag))
        {
            if (!objectHit && !playerHit)
            {
                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

                firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z), Quaternion.Euler(270, 0, 0));

                // Each fire replaces firePSObject, and only the latest one is stopped by the
                // position check.
                InvokeRepeating("FirePositionCheck", 1f, 1f);

                objectHit = true;
            }
        }

        // Bullets are never counted as pins here and have no guard, so every bullet hit plays the
        // sound.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            //remove kinematic from bullet
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            //bullet hit sound
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    /******** firepsobject position checker ********/
    void FirePositionCheck()
    {
        // Example: player at z 60, the fire stops once the light is below z 45.
        if (transform.position.z < Loader.playerZPositionInt - 15f)
        {
            // Stop ends emission only; the particle object itself is left in the scene.
            firePSObject.Stop();
            objectHit = false;

            CancelInvoke("FirePositionCheck");
        }
    }
}
