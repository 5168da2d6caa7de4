/*
 * Makes a car explode and burn when it collides, then retires it once it is out of play. A player
 * contact kills the player, stops the car through the Loader, launches an invisible cube whose
 * random force depends on the player's speed and turn flags, and reports the crash. An airplane,
 * meteor or world-object contact gives a softer crash with no death. Both crash paths enable a
 * convex mesh collider and unfreeze rotation, and they share one fire and two repeating timers,
 * which CheckAndReset tears down.
 */
using UnityEngine;

public class Car2CollisionTrex : MonoBehaviour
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
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private int rand0_x, rand0_y, rand0_z;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        // GetComponentInChildren checks this object before its children, so rb may sit on either.
        rb = GetComponentInChildren<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // The collider is added at runtime and stays disabled until a crash. It is convex, as
        // Unity requires for mesh colliders on non-kinematic rigidbodies.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // The playerHit guard lets this fatal branch run only once until CheckAndReset clears it.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            if (!meshColl.enabled)
            {
                meshColl.enabled = true;
            }
            loaderRef.setMovingObjectToNotMoving(this.transform.parent.name);
            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = this.transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), this.transform.rotation);
            // A destroyed fireGO tests false like null. A car already burning from a world-object
            // crash therefore keeps its fire, and no second InvokeRepeating schedule is added.
            if (!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                // After a player crash the reset check runs every 1 s, and after a world-object
                // crash every 0.1 s.
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            // Because this is set here, the world-object branch below is skipped in the same call.
            playerHit = true;
            loaderRef.CarRanInto();
        }
        // Both flags must be clear. A player crash can still follow a world-object crash, but not
        // the other way round.
        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                if (!meshColl.enabled)
                {
                    meshColl.enabled = true;
                }
                loaderRef.setMovingObjectToNotMoving(this.transform.parent.name);
                transPos = this.transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), this.transform.rotation);
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.1f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }
        // This runs whatever the crash flags are, so every bullet contact is returned to the
        // Loader.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Throws an invisible mass-5 cube from below and behind the car. Random.Range excludes the int
    /// maximum, so the base force has x -350..349, y 4000..4499 and z 1200..1399. Speeding up
    /// raises y and z, and slowing down lowers them, with turning shifting each band. Because the
    /// slow-down block runs last, it wins if both speed flags are set. Likewise a right turn
    /// overrides a left one.
    /// </summary>
    void CarExplosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The cube's box collider is switched off after 0.5 s, so it only collides just after the
        // blast.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5f;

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

        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        // This is a single ForceMode.Force push at the cube's own position. At Unity's default
        // 0.02 s fixed step, a force of (0, 4200, 1300) on mass 5 changes velocity by about (0,
        // 16.8, 5.2).
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = this.transform.position;
        // Example: with playerZPositionInt 200, the car resets once its z drops below 187, or once
        // it falls below y 0.2.
        if (transPos.z < Loader.playerZPositionInt - 13f || transPos.y < 0.2f)
        {
            // This clears all crash state so the deactivated car can be reused. Both repeating
            // calls are cancelled because InvokeRepeating stacks, and the next crash starts them
            // again.
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            this.gameObject.SetActive(false);
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    void UpdateFireLocation()
    {
        transPos = this.transform.position;
        // fireGO has no parent, so this world position keeps the fire 0.05 above the car every
        // 0.02 s.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
} // end of Car2CollisionTrex class
