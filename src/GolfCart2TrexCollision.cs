/*
 * Handles trigger contacts for a cart that starts kinematic, with a disabled convex MeshCollider
 * beside its CapsuleCollider. On a player contact the loader stops the cart, the player dies, an
 * explosion and a cart-following fire appear, and CarExplosion launches a hidden cube whose random
 * force depends on the player's speed and steering flags. A listed world-object contact stops and
 * burns the cart, enabling the mesh collider at once. Scheduled calls later turn off the capsule,
 * and CheckAndReset restores flags and colliders, destroys the fire and deactivates the cart once
 * it is far enough behind the player or has dropped.
 */
using UnityEngine;

public class GolfCart2TrexCollision : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;

    private GameObject fireGO;
    private GameObject explosionOfCar;
    private bool playerHit;
    private bool worldObjectHit;
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;
    private CapsuleCollider capsuleColl;
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private int rand0_x;
    private int rand0_y;
    private int rand0_z;
    /// <summary>
    /// Written by OnTriggerEnter right before CarExplosion uses it. The repeating
    /// UpdateFireLocation and CheckAndReset also overwrite it.
    /// </summary>
    private Vector3 transPos;

    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // Added at runtime as convex and disabled, so the CapsuleCollider alone detects contacts
        // until a hit.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false)
        {
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0.0f, 0.0f, 0.0f);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // UnityEngine.Object's bool conversion is false for a destroyed object, so a new fire
            // appears only when none is alive, including after CheckAndReset destroys the old one.
            if (fireGO == false)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                // The fire follows the cart every 0.02 s, and the reset check begins after 1 s at
                // 0.1 s intervals.
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            // This relies on transPos having just been set from this cart's position.
            CarExplosion(otherObject.transform);
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            // Because this is set here, the world-object block below never runs for the same
            // player contact.
            playerHit = true;
            loaderRef.CarRanInto();
        }

        if (worldObjectHit == false && playerHit == false)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                // The mesh collider is enabled immediately, so both colliders are active until
                // TurnOffCapsuleCollider disables the capsule 0.2 s later.
                if (meshColl.enabled == false)
                {
                    meshColl.enabled = true;
                }
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if (fireGO == false)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    // This branch polls for reset every 0.2 s instead of 0.1 s.
                    InvokeRepeating("CheckAndReset", 1.0f, 0.2f);
                }
                Invoke("TurnOffCapsuleCollider", 0.2f);
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void TurnOffCapsuleCollider()
    {
        // With these guards, repeated calls, or calls after the colliders have already been
        // swapped, change nothing.
        if (meshColl.enabled == false)
        {
            meshColl.enabled = true;
        }
        if (capsuleColl.enabled == true)
        {
            capsuleColl.enabled = false;
        }
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0.0f, 0.0f, 0.0f);
    }

    void CarExplosion(Transform otherObjectTransform)
    {
        // The hidden cube is placed 0.336 below and 0.15 behind the cart and given a mass-5
        // Rigidbody. Its BoxCollider is disabled 0.5 s later.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5.0f;
        // Integer ranges exclude the max, so the defaults are x -350..349, y 4000..4499 and z
        // 1200..1399.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        if (needToSpeedUp == true)
        {
            if (needToBeRotatedLeft == true || needToBeRotatedRight == true)
            {
                rand0_y = Random.Range(4900, 5500);
                rand0_z = Random.Range(1100, 1600);
            }
            else
            {
                rand0_y = Random.Range(5500, 6000);
                rand0_z = Random.Range(1300, 1800);
            }
        }
        // Slow-down is evaluated after speed-up and overrides it when both flags are set. Right
        // steering overrides left the same way. Example: slowing down while turning right gives y
        // 2800..3199, z 600..799 and x 1300..1699.
        if (needToSlowDown == true)
        {
            if (needToBeRotatedLeft == true || needToBeRotatedRight == true)
            {
                rand0_y = Random.Range(2800, 3200);
                rand0_z = Random.Range(600, 800);
            }
            else
            {
                rand0_y = Random.Range(3000, 3400);
                rand0_z = Random.Range(500, 700);
            }

        }
        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(1300, 1700);
        }
        // The force is applied at the cube's transform position.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x,
            explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;
        // Example: playerZPositionInt 80 gives a threshold of 67, so a cart at z 66 resets, and so
        // does any cart whose y falls below 0.2.
        if (transPos.z < (Loader.playerZPositionInt - 13f) || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            gameObject.SetActive(false);
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            // Stopping both repeats means the next collision reschedules them cleanly.
            CancelInvoke("CheckAndReset");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire has no parent, so its local position equals its world position. It is kept 0.05
        // above the cart.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
