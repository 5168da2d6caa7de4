/*
 * Acts as a liquid trigger that splashes and plays a sound for what enters it. The player is
 * marked dead. Bullets, coins and post-death bullets splash at once. Airplanes, world objects and
 * meteors are polled every 0.02 s until they sink below y 0.4, and only then is the splash spawned
 * at the surface.
 */
using UnityEngine;

public class LiquidGold : MonoBehaviour {
    public GameObject liquidGoldSplashBullet;
    public GameObject liquidGoldSplash;
    public AudioClip splashSound;
    public Loader loaderRef;
    GameObject otherObjectRef; Vector3 otherObjectPos; bool playerHit;

    void OnTriggerEnter(Collider otherObject) {
        // The last falling object or meteor to enter is kept so the delayed splash checks can read its position.
        otherObjectPos = otherObject.gameObject.transform.position;
        // The loader splash runs only if PlayerController.splashRan is false, and playerHit stops
        // repeats.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) { PlayerController.playerDead = true; if (!PlayerController.splashRan) { loaderRef.splashInstantiate(); } playerHit = true; }
        // A bullet is kept rather than deactivated: its parent moves to (-4, -12, 0) and the
        // bullet is re-centred on it.
        if (otherObject.CompareTag(Loader.bulletTag)) { Instantiate(liquidGoldSplashBullet, new Vector3(otherObjectPos.x, otherObjectPos.y + 0.25f, otherObjectPos.z), Quaternion.Euler(280, 0, 0)); AudioSource.PlayClipAtPoint(splashSound, otherObjectPos); otherObject.transform.parent.position = new Vector3(-4f, -12f, 0); otherObject.transform.localPosition = new Vector3(0, 0, 0); }
        else if (otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.coinForGiftTag)) { Instantiate(liquidGoldSplashBullet, new Vector3(otherObjectPos.x, otherObjectPos.y + 0.25f, otherObjectPos.z), Quaternion.Euler(280, 0, 0)); AudioSource.PlayClipAtPoint(splashSound, otherObjectPos); otherObject.gameObject.SetActive(false); }
        else if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) { otherObjectRef = otherObject.gameObject; InvokeRepeating("SplashWhenObjectLowEnough", 0.02f, 0.02f); }
        else if (otherObject.CompareTag(Loader.meteorTag)) { otherObjectRef = otherObject.gameObject; InvokeRepeating("MeteorSplash", 0.02f, 0.02f); }
    }
    /// <summary>
    /// Meteor splashes sit 0.5 above this surface and also reset the meteor through the loader.
    /// Other splashes sit 0.75 above and 0.15 further along z.
    /// </summary>
    void MeteorSplash() { if (otherObjectRef.transform.position.y < 0.4f) { Instantiate(liquidGoldSplash, new Vector3(otherObjectRef.transform.position.x, transform.position.y + 0.5f, otherObjectRef.transform.position.z), Quaternion.Euler(280, 0, 0)); AudioSource.PlayClipAtPoint(splashSound, otherObjectRef.transform.position); loaderRef.MeteorReset(); CancelInvoke("MeteorSplash"); } }
    void SplashWhenObjectLowEnough() { if (otherObjectRef.transform.position.y < 0.4f) { Instantiate(liquidGoldSplash, new Vector3(otherObjectRef.transform.position.x, transform.position.y + 0.75f, otherObjectRef.transform.position.z + 0.15f), Quaternion.Euler(280, 0, 0)); AudioSource.PlayClipAtPoint(splashSound, otherObjectRef.transform.position); CancelInvoke("SplashWhenObjectLowEnough"); } }
}
