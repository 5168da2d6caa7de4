/*
 * Holds a tower fixed as a kinematic body until anything with one of the Loader collision tags
 * enters its trigger, and then hands it to physics. A player hit marks the player dead, spawns an
 * explosion and a fire that tracks the tower, and notifies the Loader. A bullet hit plays a sound,
 * tells the Loader which bullet struck, and starts a periodic check that clears the bullet flag
 * once the tower lies more than 15 units behind the player in z.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LifeguardTower : MonoBehaviour
{

    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;
    GameObject fireGO;
    bool playerHit, bulletHit;
    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Being kinematic keeps the tower in place until its first tagged contact.
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.airplaneTag) ||
           otherObject.CompareTag(Loader.playerTag) ||
           otherObject.CompareTag(Loader.bulletTag) ||
           otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag) ||
            otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            // Nothing in this class makes the tower kinematic again.
            rb.isKinematic = false;
        }

        if (otherObject.CompareTag(Loader.playerTag))
        {
            if (!playerHit)
            {
                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);
                PlayerController.playerDead = true;

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x,transPos.y + 0.5f, transPos.z), transform.rotation);
                fireGO = Instantiate(fire, new Vector3(transPos.x,transPos.y + 0.5f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

                AudioSource.PlayClipAtPoint(explosionSound, transPos);

                loaderRef.playerDiedInstantiatePinsAndUni();
                // Set last so that later player contacts skip the whole branch.
                playerHit = true;
            }
           
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // This runs for every bullet that enters, unlike the position check below, which
            // bulletHit limits to one at a time.
            loaderRef.removeKinematicFromBullet(
               otherObject.transform.parent.name
            );
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            if (!bulletHit)
            {
                // The first check runs 2 seconds after the hit and then repeats every second.
                InvokeRepeating("BulletHitCheckPosition", 2, 1);
                bulletHit = true;
            }
           
        }
    }

    void BulletHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // Instantiate without a parent makes the fire a root object, so this is its world
        // position.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
