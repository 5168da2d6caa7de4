/*
 * Handles what happens when things enter a buoy's trigger. The player touching it hides the three
 * placeholder objects, flags PlayerController.playerDead, spawns an explosion and a water jet, and
 * has loaderRef spawn the pins and uni. Airplanes, meteors and objects with a WO tag set off the
 * same explosion and jet; a 1-second poll later stops the jet and rearms the buoy once it falls
 * behind the player. Every bullet is stopped and plays a hit sound.
 */
using UnityEngine;

public class Buoy : MonoBehaviour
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
    /// playerHit keeps the death sequence to one run and is never cleared here. objectHit guards
    /// the obstacle explosion and is cleared by WaterStreamPositionCheck.
    /// </summary>
    private bool playerHit;
    private bool objectHit;
    private ParticleSystem waterStreamPSObject1;

    void Start()
    {
        playerHit = false;
        objectHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if ((otherObject.CompareTag(Loader.playerTag)) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + .25f, transform.position.z), transform.rotation);
            waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + .65f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }

        //hitting with parent (airplaneTag), but also regular obstacles
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)))
        {
            // This branch is also skipped once playerHit is set, so after the player crash no
            // obstacle can start another explosion or jet on this buoy.
            if (!objectHit && !playerHit)
            {
                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + .25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y + .65f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
                // The first check comes after 1 second, and then every second until the buoy has
                // passed behind the player.
                InvokeRepeating("WaterStreamPositionCheck", 1, 1);
                objectHit = true;
            }
        }

        // Bullets have no latch: each one entering is stopped through its parent's name and plays
        // the hit sound.
        if ((otherObject.CompareTag(Loader.bulletTag)))
        {
            //stop bullet
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void WaterStreamPositionCheck()
    {
        // Example: with the player at z 200, the jet stops once the buoy is below 188.
        if ((transform.position.z < Loader.playerZPositionInt - 12))
        {
            waterStreamPSObject1.Stop();
            objectHit = false;
            CancelInvoke("WaterStreamPositionCheck");
        }
    }
}
