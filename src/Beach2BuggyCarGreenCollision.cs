/*
 * Makes a vehicle react to trigger contacts. A player contact marks the player dead, blows the
 * vehicle up, flings an invisible debris cube and notifies the Loader. An airplane, meteor or
 * WO-tagged contact gives a softer crash, and a bullet contact is handed to the Loader. Either
 * crash spawns one fire and starts two repeating invokes: UpdateFireLocation keeps the fire on the
 * vehicle, and CheckAndReset deactivates the vehicle and clears its crash state once it falls
 * behind the player or below y 0.2. The two hit flags keep each crash path from running twice
 * before that reset.
 */
using UnityEngine;

public class Beach2BuggyCarGreenCollision : MonoBehaviour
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

    /// <summary>
    /// Set by the player branch. Once true, neither crash branch runs again until CheckAndReset
    /// clears it.
    /// </summary>
    private bool playerHit;
    /// <summary>
    /// Set by the world-object branch. It does not block the player branch, so a vehicle that
    /// already crashed into scenery can still hit the player.
    /// </summary>
    private bool worldObjectHit;

    /// <summary>
    /// Added at runtime as a convex collider and left disabled. Both crash branches enable it and
    /// CheckAndReset disables it again.
    /// </summary>
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;

    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;

    /// <summary>
    /// Integer components of the force CarExplosion applies to the debris cube; the ranges are
    /// chosen there.
    /// </summary>
    private int rand0_x;
    private int rand0_y;
    private int rand0_z;

    /// <summary>
    /// Cached world position, refreshed before each use. CarExplosion reads it, so it must be set
    /// before that call.
    /// </summary>
    private Vector3 transPos;

    void Start()
    {


        rb = GetComponentInChildren<Rigidbody>();
        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;


        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;


    }

    void OnTriggerEnter(Collider otherObject)
    {

        // Guarded by playerHit, so further player contacts during the same crash spawn no second
        // explosion and do not call the Loader again.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {

            if (!meshColl.enabled)
            {
                meshColl.enabled = true;
            }

            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            // Captured before CarExplosion, which places the debris cube relative to transPos.
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            // A fire already exists if the world-object branch ran first. In that case the
            // repeating invokes are already running and are not started twice.
            if (!fireGO)
            {

                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));

                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);

                // Here the reset check starts after 1 s and repeats every 1 s, while the
                // world-object branch polls every 0.1 s.
                InvokeRepeating("CheckAndReset", 1.0f, 1.0f);

            }


            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            CarExplosion(otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();


        }

        // Skipped on the same contact that just took the player branch, because playerHit is now
        // true.
        if (!worldObjectHit && !playerHit)
        {

            if (otherObject.CompareTag(Loader.airplaneTag) ||
                otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag)
            )
            {


                // Velocity is cleared 0.1 s later rather than at once, so the vehicle keeps its
                // motion for that moment.
                Invoke("SetCarVelocityToZero", 0.1f);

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

                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));

                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);

                    InvokeRepeating("CheckAndReset", 1.0f, 0.1f);

                }

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
            }
        }

        // Runs regardless of the crash flags. The Loader looks the bullet up by its parent's name.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }

    }

    private void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Spawns the debris cube 0.336 below and 0.15 behind transPos, hides its renderer and gives it
    /// a mass-5 Rigidbody. It then pushes the cube with a random force shaped by the player's
    /// current steering flags. The cube's box collider is switched off 0.5 s later.
    /// </summary>
    private void CarExplosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();

        explosionOfCarRB.mass = 5.0f;

        // Random.Range with int arguments excludes the maximum, so the default force is x in
        // [-350, 349], y in [4000, 4499] and z in [1200, 1399].
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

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

        // Checked after speed-up, so if both flags are set the slow-down ranges win.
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

        // Left and right replace only x, and if both are set, right wins. Example: speeding up
        // while turning right gives y in [4900, 5499], z in [1100, 1599] and x in [1300, 1699].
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

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    /// <summary>
    /// Polled by InvokeRepeating. Example: with Loader.playerZPositionInt at 100, the vehicle
    /// resets once its z is below 87 or its y drops under 0.2.
    /// </summary>
    private void CheckAndReset()
    {

        transPos = transform.position;

        if (transPos.z < Loader.playerZPositionInt - 13f || transPos.y < 0.2f)
        {

            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            // The crash flags, mesh collider and rotation lock are restored before deactivation,
            // so a reactivated vehicle can crash again.
            gameObject.SetActive(false);
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }

    }

    /// <summary>
    /// The fire is instantiated without a parent, so its localPosition is its world position. It
    /// trails the vehicle 0.05 above it.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}
