/*
 * Makes a bush react to contacts: any moving body, bullet or the player switches off its kinematic
 * Rigidbody so physics can knock it around. A player contact kills the player once, with an
 * explosion, a sound and a fire that then follows the bush. Bullet contacts play a hit sound each
 * time, and only the first in a cycle reports the hit to loaderRef. Two flags gate the one-time
 * work, and BulletHitCheckPosition clears the bullet flag once the bush is 15 units behind the
 * player.
 */
using UnityEngine;

public class Bush4OrangeAndBlue : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;
    private GameObject fireGO;
    private bool playerHit;
    private bool bulletHit;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        // Kinematic until the first contact, so physics cannot push the bush before something
        // touches it.
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        // Any of these contacts hands the bush to physics, and nothing in this class makes it
        // kinematic again.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            rb.isKinematic = false;
        }
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Rotating 270 degrees about x points the prefab's local forward axis upward. The fire
            // is created without a parent, so UpdateFireLocation can treat localPosition as a
            // world position.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            // Only the first bullet of a cycle schedules the position check and calls
            // HitTreesAndBushesWithPin. Later bullets just play the sound until the flag clears.
            if(bulletHit == false)
            {
                InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
            
        }
    }

    void BulletHitCheckPosition()
    {
        // Example: with playerZPositionInt at 100, the flag clears once the bush's z drops below
        // 85.
        if (transform.position.z < (Loader.playerZPositionInt - 15))
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    /// <summary>
    /// Called every 0.02 seconds to keep the fire 0.05 above the bush as it moves.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
