/*
 * Turns a kinematic airplane into a tumbling, burning wreck when a trigger reports the player or a
 * world object, and plays a hit sound for bullets. OnTriggerEnter picks one of two crash paths,
 * guarded by playerHit and worldObjectHit. Each path frees the Rigidbody, adds random torque,
 * spawns an explosion and a fire, and starts two repeating calls. UpdateFireLocation keeps the
 * fire on the wreck, while CheckAndReset clears the flags, restores the Rigidbody and deactivates
 * the object once it leaves the band around Loader.playerZPositionInt or drops low. The player
 * path also launches an invisible physics cube through Explosion.
 */
using UnityEngine;

public class AirplaneBeachCollision : MonoBehaviour
{
    private Rigidbody rb;

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public GameObject cubeForCarExplosion;
    public GameObject explosion;
    public GameObject fire;

    public Loader loaderRef;

    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;

    /// <summary>
    /// These flags make each crash path run at most once until CheckAndReset clears them, and a
    /// player crash also blocks the world-object path.
    /// </summary>
    bool playerHit;
    bool worldObjectHit;

    /// <summary>
    /// Fire spawned per crash and destroyed in CheckAndReset; UpdateFireLocation reads it every
    /// 0.02 s, so it has to exist while the repeating calls run.
    /// </summary>
    GameObject fireGO;

    // For Explotion
    GameObject explosionOfCar;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;

    // Boolean for Particular direction Explosion
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;

    int rand0_x;
    int rand0_y;
    int rand0_z;

    Vector3 transPos;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            // Cached before physics takes over, so the explosion, the fire, the sound and the cube
            // in Explosion all start from the same point.
            transPos = transform.position;

            rb.freezeRotation = false;
            rb.isKinematic = false;
            // Random.Range on ints excludes the upper bound, so each torque axis falls in
            // -500..499.
            int x_rand = Random.Range(-500, 500);
            int y_rand = Random.Range(-500, 500);
            int z_rand = Random.Range(-500, 500);
            rb.AddTorque(new Vector3(x_rand, y_rand, z_rand));

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            Instantiate(explosion, transPos, transform.rotation);
            fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));

            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            InvokeRepeating("CheckAndReset", 1f, 0.10f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            // Explosion
            Explosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();
            // This is set before the world-object check below runs, so a single trigger call never
            // runs both crash paths.
            playerHit = true;
        }

        // Only meteors and tagged world objects crash the airplane here; this path uses the softer
        // sound and calls loaderRef.AirplaneHit instead of the player-death calls.
        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                transPos = transform.position;
                rb.freezeRotation = false;
                rb.isKinematic = false;
                int x_rand = Random.Range(-500, 500);
                int y_rand = Random.Range(-500, 500);
                int z_rand = Random.Range(-500, 500);
                rb.AddTorque(new Vector3(x_rand, y_rand, z_rand));

                Instantiate(explosion, transPos, transform.rotation);
                fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                InvokeRepeating("CheckAndReset", 1f, 0.10f);

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;

                loaderRef.AirplaneHit();
            }
        }

        // Bullets are handled apart from the crash flags, so they still register on a wreck.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void Explosion(Transform otherObjectTransform)
    {
        // The cube spawns 0.1 below and 0.15 behind the crash point with no rotation, and its
        // renderer is turned off, so only its physics counts.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z- 0.15f), Quaternion.Euler(0, 0, 0));

        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();

        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();

        explosionOfCarRB.mass = 5;

        rand0_x = Random.Range(-150, 150);
        rand0_y = Random.Range(3800, 4800);
        rand0_z = Random.Range(800, 1200);

        // The player's steering flags at impact pick the launch direction; later checks overwrite
        // earlier ones, so slow-down beats speed-up and right beats left when both are set.
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Example: speeding up while turning left gives y 5200..6499, z 1500..2199 and x
        // -1000..-701; with no flags set the push stays at x -150..149, y 3800..4799, z 800..1199.
        if (needToSpeedUp)
        {
            rand0_y = Random.Range(5200, 6500); // Up
            rand0_z = Random.Range(1500, 2200);
        }

        if (needToSlowDown)
        {
            rand0_y = Random.Range(2500, 3500);
            rand0_z = Random.Range(500, 700);
        }

        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1000, -700);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(700, 1000);
        }

        // The force acts at the cube's x and z but at a fixed height of 0.15.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;

        //Z Like this to make sure they can at least move by 15-20 in front
        if (transPos.z < Loader.playerZPositionInt - 15 || transPos.z > Loader.playerZPositionInt + 25 || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;

            // Restoring frozen rotation and the kinematic state returns the airplane to its
            // pre-crash setup for its next activation.
            rb.freezeRotation = true;
            rb.isKinematic = true;

            gameObject.SetActive(false);
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire is instantiated without a parent, so its localPosition is its world position,
        // and this keeps it 0.05 above the wreck.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
