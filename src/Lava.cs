/*
 * Reacts to objects entering lava with splash effects, sounds and loader calls. A player entry
 * marks the player dead once. Bullets are moved away, while later bullets and coins are
 * deactivated. Airplanes, world objects and meteors are polled every 0.02 s until they sink below
 * y 0.4, when a splash is spawned and polling stops.
 */
using UnityEngine;

public class Lava : MonoBehaviour {

    public GameObject lavaSplashBullet, lavaSplash;
    public AudioClip waterSplashSound;
    public Loader loaderRef;
    /// <summary>
    /// This field is shared by both repeating splash checks. A later trigger entry that starts a check
    /// overwrites it, so a pending check follows the newest such object.
    /// </summary>
    private GameObject otherObjectRef;
    private Vector3 otherObjectPos;

    private bool playerHit;


    void OnTriggerEnter(Collider otherObject)
    {
        // Taken at entry for the immediate splashes; the polled splashes read otherObjectRef's
        // live position instead.
        otherObjectPos = otherObject.gameObject.transform.position;
        // if it is the player, you lose
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            PlayerController.playerDead = true;
            if (!PlayerController.splashRan)
            {
                // Asks the loader for a splash only if PlayerController has not already run one.
                loaderRef.splashInstantiate();
            }
            playerHit = true;
        }
        // The remaining tags form one else-if chain, so each object takes at most one splash path.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            Instantiate(lavaSplashBullet, new Vector3(otherObjectPos.x, otherObjectPos.y + 0.25f, otherObjectPos.z), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectPos);

            // Parks the bullet at (-4, -12, 0) by moving its parent and zeroing its own offset,
            // rather than disabling it.
            otherObject.transform.parent.position = new Vector3(-4, -12, 0);
            otherObject.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.coinForGiftTag))
        {
            Instantiate(lavaSplashBullet, new Vector3(otherObjectPos.x, otherObjectPos.y + 0.25f, otherObjectPos.z), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectPos);
            otherObject.gameObject.SetActive(false);
        }
        else if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            otherObjectRef = otherObject.gameObject;
            InvokeRepeating("SplashWhenObjectLowEnough", 0.02f, 0.02f);

        }
        else if (otherObject.CompareTag(Loader.meteorTag))
        {
            otherObjectRef = otherObject.gameObject;
            InvokeRepeating("MeteorSplash", 0.02f, 0.02f);

        }
    }

    /// <summary>
    /// Like SplashWhenObjectLowEnough, but the splash is 0.5 above the lava, and
    /// loaderRef.MeteorReset runs before polling stops.
    /// </summary>
    void MeteorSplash()
    {
        if (otherObjectRef.transform.position.y < 0.4f)
        {
            Instantiate(lavaSplash, new Vector3(otherObjectRef.transform.position.x, transform.position.y + 0.5f, otherObjectRef.transform.position.z), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectRef.transform.position);
            loaderRef.MeteorReset();
            CancelInvoke("MeteorSplash");
        }
    }

    void SplashWhenObjectLowEnough()
    {
        if(otherObjectRef.transform.position.y < 0.4f)
        {
            // Height comes from the lava's own y plus 0.75, not the object's, with a 0.15 shift in
            // z.
            Instantiate(lavaSplash, new Vector3(otherObjectRef.transform.position.x, transform.position.y + 0.75f, otherObjectRef.transform.position.z + 0.15f), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectRef.transform.position);
            CancelInvoke("SplashWhenObjectLowEnough");
        }
    }

}
