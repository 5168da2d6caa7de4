/*
 * Handles crashes of a moving tuktuk. A player contact kills the player, stops the car and
 * launches a hidden cube through CarExplosion. An airplane, meteor or world object stops the car
 * with a softer explosion, at most once until reset. Both paths swap the capsule for a convex mesh
 * collider, start a single fire that follows the car and poll CheckAndReset. CheckAndReset
 * deactivates the object and restores its flags and colliders once it is 13 units behind the
 * player or below 0.2 in height. Bullets only play a hit sound.
 */
using UnityEngine;

public class TuktukHollywood : MonoBehaviour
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
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {

        // The Rigidbody may sit on a child. The mesh collider is added at runtime, convex and
        // disabled, and is only switched on after a crash.
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        // If player hit hit the tuktuk, then the car will explode.
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false)
        {
            // Scheduled at 0.2 and again at 0.5 seconds. TurnOffCapsuleCollider checks each
            // collider's state first, so the second call changes nothing if the first has already
            // run.
            Invoke("TurnOffCapsuleCollider", 0.2f);
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            // Must be set before CarExplosion runs, because CarExplosion places the cube from
            // transPos.
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Checking fireGO keeps a single fire and a single set of repeating calls if the car
            // is hit again before a reset. Unity's null test also treats a destroyed fire as
            // missing.
            if (!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                // After a player crash the reset is polled every 0.1 seconds; after a world-object
                // crash it is polled every 0.2 seconds.
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
            }

            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();

        }
        // Skipped after either kind of hit until CheckAndReset clears both flags.
        if (worldObjectHit == false && playerHit == false)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // The velocity is zeroed 0.1 seconds later, not at once.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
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
        // Checks each collider's state before changing it, so calling this more than once leaves
        // the same result.
        if ((meshColl.enabled == false))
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
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    void CarExplosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5f;
        // The int overload of Random.Range excludes its upper bound, so x lies between -350 and
        // 349.
        rand0_x = UnityEngine.Random.Range(-350, 350);
        rand0_y = UnityEngine.Random.Range(4000, 4500);
        rand0_z = UnityEngine.Random.Range(1200, 1400);
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        
        // Steering changes the ranges. Speeding up while turning gives y from 4900 to 5499 and z
        // from 1100 to 1599; speeding up straight gives y from 5500 to 5999 and z from 1300 to
        // 1799. If both speed flags are set, the slow-down ranges win because they are assigned
        // later.
        if (needToSpeedUp == true)
        {
            if ((needToBeRotatedLeft == true) || (needToBeRotatedRight == true))
            {
                rand0_y = Random.Range(4900, 5500);
                rand0_z = Random.Range(1100, 1600);
            } else
            {
                rand0_y = Random.Range(5500, 6000);
                rand0_z = Random.Range(1300, 1800);
            }
        }
        if (needToSlowDown == true)
        {
            if ((needToBeRotatedLeft == true) || (needToBeRotatedRight == true))
            {
                rand0_y = Random.Range(2800, 3200);
                rand0_z = Random.Range(600, 800);
            } else
            {
                rand0_y = Random.Range(3000, 3400);
                rand0_z = Random.Range(500, 700);
            }
        }
        // A turn replaces x with a strong sideways push: -1700 to -1301 for left, or 1300 to 1699
        // for right. Right wins if both flags are set.
        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(1300, 1700);
        }
        // The force is applied at the cube's own position.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;
        // Example: with playerZPositionInt at 100, the car resets once z drops below 87, or
        // straight away if it falls below 0.2 in height.
        if (transPos.z < (Loader.playerZPositionInt - 13) || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled= false;
            // Refreezing rotation and restoring the capsule returns the object to its pre-crash
            // collider setup, with the mesh collider off.
            rb.freezeRotation = true;
            gameObject.SetActive(false);
            capsuleColl.enabled=true;
            CancelInvoke("UpdateFireLocation");

            CancelInvoke("CheckAndReset");
        }
    }

    /// <summary>
    /// Called every 0.02 seconds to move the parentless fire to 0.05 above the car.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
