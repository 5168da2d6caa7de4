/*
 * Makes a street light explode and burn when it is struck. A player contact kills the player once.
 * An airplane, a meteor or some moving objects set the light on fire, at most once per cycle and
 * only while the player has not hit it. FirePositionCheck stops that fire once the light is 15
 * units behind the player. Each bullet contact plays a hit sound.
 */
using UnityEngine;

public class StreetLightHollywood : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public ParticleSystem firePS;
    private bool playerHit;
    private bool objectHit;
    private ParticleSystem firePSObject;

    // Start is called before the first frame update
    void Start()
    {
        playerHit = false;
        objectHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && (playerHit == false))
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
            // Only the object branch schedules FirePositionCheck, so the fire started by a player
            // hit keeps running here.
            firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
            // The sound plays at the other collider's position, not at the light.
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
        {
            // Nothing here ever clears playerHit, so once the player has hit the light, other
            // objects no longer set it on fire.
            if ((objectHit == false) && (playerHit == false))
            {
                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
                firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
                InvokeRepeating("FirePositionCheck", 1f, 1f);
                objectHit = true;
            }
        }
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void FirePositionCheck()
    {
        // Stop halts emission without destroying the particle system, and clearing objectHit lets
        // a later hit start a new fire. Example: with playerZPositionInt at 40, this happens once
        // z is below 25.
        if (transform.position.z < (Loader.playerZPositionInt - 15))
        {
            firePSObject.Stop();
            objectHit = false;
            CancelInvoke("FirePositionCheck");
        }
    }
}
