/*
 * Reacts to objects entering the water trigger by tag, in a single if/else chain where the first
 * matching branch wins. The player is flagged dead, and the Loader's splash and water-death calls
 * run only if no splash has run yet. Bullets are parked away from the scene. Dead-player bullets
 * and gift coins are disabled with a splash. Airplanes, world objects and meteors are polled every
 * 0.02 s until they sink below 0.4, then splash; a meteor also asks the Loader to reset it.
 */
using UnityEngine;

public class Water : MonoBehaviour       //scriptToAttachToWaterDeathCube
{
    public GameObject waterSplashBullet;
    public GameObject waterSplash;

    public AudioClip waterSplashSound;

    public Loader loaderRef;

    /// <summary>
    /// Shared by both polling methods; each new polled entry replaces the previous object.
    /// </summary>
    private GameObject otherObjectRef;
    private Vector3 otherObjectPos;

    /// <summary>
    /// Set on the first player entry and not reset here, so later player entries are ignored.
    /// </summary>
    private bool playerHit;

    private void OnTriggerEnter(Collider otherObject)
    {
        // otherObjectRef is kept in a field for the repeating splash checks and is set only for the
        // objects that are polled.
        otherObjectPos = otherObject.gameObject.transform.position;         //used locale in this method
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {

            PlayerController.playerDead = true;
            // The splashRan check keeps these calls from running again if a splash already
            // happened.
            if (!PlayerController.splashRan)
            {
                loaderRef.splashInstantiate();
                loaderRef.WaterDeath();
            }

            playerHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // The splash appears 0.25 above the bullet's entry point, rotated 280 degrees on x.
            Instantiate(waterSplashBullet, new Vector3(otherObjectPos.x, otherObjectPos.y + 0.25f, otherObjectPos.z), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectPos);
            // The bullet is not destroyed or disabled: its parent moves to (-4, -12, 0) and the
            // child returns to the parent's origin.
            otherObject.transform.parent.position = new Vector3(-4, -12, 0);               //placing bullet parent away
            otherObject.transform.localPosition = new Vector3(0, 0, 0);            //return bullet location to og
        }
        else if (otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.coinForGiftTag))
        {
            Instantiate(waterSplashBullet, new Vector3(otherObjectPos.x, otherObjectPos.y + 0.25f, otherObjectPos.z), Quaternion.Euler(280, 0, 0));     //bullet or coin stuff
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectPos);
            otherObject.gameObject.SetActive(false);
        }
        else if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag)
            || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            otherObjectRef = otherObject.gameObject;             //for timters
            // Polling delays the splash until the object has sunk. Example: y 0.45 on one tick
            // gives no splash, and y 0.38 on the next splashes and stops the polling.
            InvokeRepeating("SplashWhenObjectLowEnough", 0.02f, 0.02f);
        }

        else if (otherObject.CompareTag(Loader.meteorTag))
        {
            otherObjectRef = otherObject.gameObject;             //for timters
            InvokeRepeating("MeteorSplash", 0.02f, 0.02f);
        }
    }

    private void MeteorSplash()
    {
        // The splash uses the meteor's x and z but the water's own y plus 0.5, so it sits relative
        // to the surface rather than the meteor.
        if (otherObjectRef.transform.position.y < 0.4f)
        {
            Instantiate(waterSplash, new Vector3(otherObjectRef.transform.position.x, transform.position.y + 0.5f, otherObjectRef.transform.position.z), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectRef.transform.position);
            // The meteor is reset before the polling is cancelled, so MeteorReset runs once for
            // each entry.
            loaderRef.MeteorReset();             //resets meteor
            CancelInvoke("MeteorSplash");
        }
    }

    private void SplashWhenObjectLowEnough()
    {
        if (otherObjectRef.transform.position.y < 0.4f)
        {
            // Placed 0.75 above the water and 0.15 further along z than the object, then the
            // polling stops.
            Instantiate(waterSplash, new Vector3(otherObjectRef.transform.position.x, transform.position.y + 0.75f, otherObjectRef.transform.position.z + 0.15f), Quaternion.Euler(280, 0, 0));
            AudioSource.PlayClipAtPoint(waterSplashSound, otherObjectRef.transform.position);
            CancelInvoke("SplashWhenObjectLowEnough");
        }
    }
}
