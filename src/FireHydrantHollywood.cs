/*
 * Reacts to trigger contacts on a hydrant. The first player contact hides the player's placeholder
 * objects, marks the player dead through PlayerController, spawns an explosion and three water
 * streams, and notifies the Loader. The first world-object contact spawns the same explosion and
 * streams without touching the player. A bullet contact only hands that bullet back to the Loader
 * and plays a hit sound. After a world-object hit, WaterStreamPositionCheck polls once a second
 * until the hydrant has fallen behind the player, then stops the streams and re-arms that branch.
 */
using UnityEngine;

public class FireHydrantHollywood : MonoBehaviour
{

    //When the player hits the fire hydrant the fire hydrants' top will begin shooting out water

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public Loader loaderRef;
    public GameObject explosion;

    public AudioClip bulletHitSound;
    public AudioClip explosionSound;

    public ParticleSystem waterStreamPS;

    /// <summary>
    /// playerHit is set in the player branch and never cleared in this class, so that branch runs
    /// at most once per instance and also blocks the world-object branch from then on.
    /// </summary>
    bool playerHit;
    /// <summary>
    /// objectHit stays true from a world-object hit until WaterStreamPositionCheck sees the hydrant
    /// fall behind the player.
    /// </summary>
    bool objectHit;

    /// <summary>
    /// These hold the stream instances so they can be stopped later; each hit overwrites them with
    /// new instances.
    /// </summary>
    ParticleSystem waterStreamPSObject1;
    ParticleSystem waterStreamPSObject2;
    ParticleSystem waterStreamPSObject3;

    // Use this for initialization
    void Start()
    {
        playerHit = false;
        objectHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {

        //Need to destroy the player, create an explosion
        //and set the activeself boolean to false, and SetActive false for the GameObject
        if (otherObject.CompareTag(Loader.playerTag))
        {
            if (!playerHit)
            {
                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);

                PlayerController.playerDead = true;

                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);

                // The streams start 0.35 above the base. One sits 0.275 back on z, turned 180°
                // about x so it faces -z. One sits 0.275 forward and faces +z. One sits 0.275
                // along +x, turned 90° about y so it faces +x.
                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y+0.35f,transform.position.z-0.275f), Quaternion.Euler(180f,0f,0f));
                waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y+0.35f, transform.position.z+0.275f), Quaternion.Euler(0f,0f,0f));
                waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(transform.position.x + 0.275f, transform.position.y+0.35f, transform.position.z), Quaternion.Euler(0f,90f,0f));

                //Play the sound of explosion
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

                //Let the loader know that it should reset the character to idle
                loaderRef.playerDiedInstantiatePinsAndUni();

                playerHit = true;

                //Let the loader do its work
                loaderRef.FireHydrantRanInto();
            }
        }

        //Need to restart the game when a world object ran into character

        if (otherObject.CompareTag(Loader.airplaneTag)
            || otherObject.CompareTag(Loader.meteorTag)
            || otherObject.CompareTag(Loader.WOTag)
            || otherObject.CompareTag(Loader.WOMoving2Tag)
            || otherObject.CompareTag(Loader.WOMoving4Tag)
            || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            // Requiring !playerHit means that once the player has died here, later world-object
            // contacts add no second explosion.
            if (!objectHit && !playerHit)
            {

                Instantiate(explosion, new Vector3(transform.position.x, transform.position.y + 0.25f, transform.position.z), transform.rotation);
                AudioSource.PlayClipAtPoint(explosionSound, otherObject.transform.position);

                waterStreamPSObject1 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y+0.35f,transform.position.z-0.275f), Quaternion.Euler(180f,0f,0f));
                waterStreamPSObject2 = Instantiate(waterStreamPS, new Vector3(transform.position.x, transform.position.y+0.35f, transform.position.z+0.275f), Quaternion.Euler(0f,0f,0f));
                waterStreamPSObject3 = Instantiate(waterStreamPS, new Vector3(transform.position.x + 0.275f, transform.position.y+0.35f, transform.position.z), Quaternion.Euler(0f,90f,0f));
                // The first check runs one second after the hit, then once every second.
                InvokeRepeating("WaterStreamPositionCheck", 1f,1f);


                objectHit = true;

            }
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // The Loader finds the bullet by the name of its collider's parent, so a bullet's
            // collider must sit under a parent object.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void WaterStreamPositionCheck()
    {
        // Worked case: with Loader.playerZPositionInt at 50 the cutoff is 38, so a hydrant at z
        // 37.9 stops its streams, while one at z 38 keeps spraying.
        if (transform.position.z < Loader.playerZPositionInt- 12)
        {
            waterStreamPSObject1.Stop();
            waterStreamPSObject2.Stop();
            waterStreamPSObject3.Stop();

            // The particle systems are stopped but left in the scene. Clearing objectHit lets a
            // later world-object contact spray again.
            objectHit=false;
            CancelInvoke("WaterStreamPositionCheck");
        }     
    }
}
