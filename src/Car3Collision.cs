/*
 * Handles a traffic car's crashes. When the player enters its trigger, it stops the car, hides
 * three placeholder objects, marks the player dead, spawns an explosion, a trailing fire and an
 * invisible thrown cube, and notifies the Loader. Contact with any of five world-object tags
 * causes a softer crash that does not kill the player. Bullet contact only passes the bullet back
 * to the Loader and plays a sound. The flags playerHit and worldObjectHit stop each crash from
 * running twice, and the repeating CheckAndReset timer later clears them, destroys the fire and
 * deactivates the car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Car3Collision : MonoBehaviour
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

    /// <summary>
    /// Fire effect created on the first crash; while it exists no second fire is made,
    /// UpdateFireLocation keeps it under the car, and CheckAndReset destroys it.
    /// </summary>
    private GameObject fireGO;

    private GameObject explosionOfCar;

    /// <summary>
    /// Set at the end of a player crash and cleared by CheckAndReset; while true, both crash
    /// branches in OnTriggerEnter are skipped.
    /// </summary>
    private bool playerHit;

    private bool worldObjectHit;

    /// <summary>
    /// Convex mesh collider added at runtime, disabled until a crash turns it on and disabled again
    /// on reset.
    /// </summary>
    private MeshCollider meshColl;

    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private int rand0_x;
    private int rand0_y;
    private int rand0_z;
    /// <summary>
    /// Last sampled car position, shared by OnTriggerEnter, CarExplosion, CheckAndReset and
    /// UpdateFireLocation.
    /// </summary>
    private Vector3 transPos;

    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
        // Kinematic at start, so physics forces do not move the car body.
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // Player crash; the playerHit guard makes it run once until CheckAndReset clears the flag.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            if (!meshColl.enabled)
            {
                meshColl.enabled = true;
            }

            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            rb.velocity = new Vector3(0, 0, 0);

            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            // Must be refreshed before CarExplosion, which reads transPos for the cube's spawn
            // point.
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Only the first crash creates the fire and starts the timers, so a world hit followed
            // by a player hit does not add a second fire or duplicate the repeating invokes.
            if (!fireGO)
            {
                fireGO = Instantiate(fire,
                new Vector3(transPos.x, transPos.y + 0.05f, transPos.z),
                    Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0f, .02f);
                // Reset checks begin after 1 s and repeat every 0.1 s.
                InvokeRepeating("CheckAndReset", 1f, .1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            CarExplosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();

            // Set after the effects, so the world-object block below sees it and is skipped in
            // this same call.
            playerHit = true;

            loaderRef.CarRanInto();
        }

        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // Velocity is zeroed after 0.1 s here, not at once as in the player branch.
                Invoke("SetCarVelocityToZero", .1f);
                rb.freezeRotation = false;

                if (!meshColl.enabled)
                {
                    meshColl.enabled = true;
                }

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

                    InvokeRepeating("UpdateFireLocation", 0f, .02f);

                    // In this branch the reset check repeats every 0.2 s.
                    InvokeRepeating("CheckAndReset", 1f, .2f);
                }

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
            }
        }

        // Bullet handling ignores both crash flags and can run in the same call as a crash.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0.0f, 0.0f, 0.0f);
    }

    private void CarExplosion(Transform otherObjectTransform)
    {
        // Spawns the cube slightly below and behind the car with no rotation; it then becomes an
        // invisible physics body launched by a force.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0.0f, 0.0f, 0.0f));

        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The box collider is turned off after 0.5 s, so afterwards the cube flies without
        // colliding.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        // These are the default ranges, used when the player is not speeding up, slowing down or
        // turning; int Random.Range excludes its upper bound, so x runs from -350 to 349.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // The player's movement at impact reshapes the throw: speeding up raises y and z, slowing
        // down lowers them, and turning narrows each range. Slow-down is checked last, so it wins
        // if both flags are set. Example: speeding up while turning left gives y 4900–5499, z
        // 1100–1599 and x -1700 to -1301.
        if (needToSpeedUp)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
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
        if (needToSlowDown)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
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

        // A turn replaces the small sideways spread with a strong push to that side; right is
        // checked last and wins if both flags are set.
        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;
        // Recycles the car once it is more than 13 units behind the player's z or below y 0.2.
        // Example: with playerZPositionInt 100 and car z 86, 86 < 87, so the car resets.
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            Destroy(fireGO);

            // Flags and collider are restored so the car can crash again after it is reactivated.
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;

            rb.freezeRotation = true;

            gameObject.SetActive(false);
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // Writing localPosition equals placing it in world space only because the fire was
        // instantiated without a parent.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
