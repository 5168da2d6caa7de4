/*
 * Turns a street light into a crash hazard that reacts to trigger contacts. A first touch by the
 * player kills them: the character, pins and uni placeholders are hidden, the shared dead flag is
 * set, an explosion, fire and sound are spawned, and the Loader spawns pins and uni. Airplanes,
 * meteors and some moving objects set it on fire instead. That fire is then polled once a second
 * and stopped when the light is far enough behind the player. Bullets only get a hit sound and are
 * handed to the Loader.
 */
using UnityEngine;

public class StreetLight1Trex : MonoBehaviour {
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public ParticleSystem firePS;
    private bool playerHit;  //Make sure the player hits only once
    /// <summary>
    /// Set when a non-player object sets this light on fire, and cleared by FirePositionCheck so a
    /// later hit can light it again.
    /// </summary>
    private bool objectHit;
    /// <summary>
    /// Holds the most recently spawned fire, and each new hit replaces the reference.
    /// </summary>
    private ParticleSystem firePSObject;

    void Start(){
        playerHit = false;
        objectHit = false;
    }

    private void OnTriggerEnter(Collider otherObject){
        //Detect collision with player
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit){
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            //Create an explosion on top of the player.
            Instantiate(explosion, new Vector3(transform.position.x, transform.position.y+0.25f, transform.position.z), transform.rotation);
            firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y+0.1f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
            AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }//End of if
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag)){
            // Skipped once the player has been hit, so a player crash is not followed by a second
            // explosion here.
            if (!objectHit && !playerHit){
                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y+0.25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);
                firePSObject = Instantiate(firePS, new Vector3(transform.position.x, transform.position.y+0.1f, transform.position.z), Quaternion.Euler(270f, 0f, 0f));
                // Polling starts 1 second after the hit and repeats every second.
                InvokeRepeating("FirePositionCheck", 1f, 1f);
                objectHit = true;
            }
        }

        if (otherObject.CompareTag(Loader.bulletTag)){
            // Expects the bullet's collider to sit under a parent object, whose name is what the
            // Loader receives.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }//End of if
    }//End of OnTriggerEnter

    //If the object is behind the player by 15 then turn off the firePS.
    private void FirePositionCheck(){
        // Example: with playerZPositionInt at 100, the fire stops once this light's z drops below
        // 85.
        if (transform.position.z < Loader.playerZPositionInt - 15){
            firePSObject.Stop();
            // Clearing the flag and cancelling the repeat re-arm the light for the next collision.
            objectHit = false;
            CancelInvoke("FirePositionCheck");
        }
    }
}//End of StreetLight1Trex
