/*
 * Makes a vehicle react to trigger contacts. A player contact marks the player dead, spawns an
 * explosion, fire and a flung invisible debris cube, and notifies the Loader. An airplane, meteor
 * or WO-tagged contact gives a softer crash, and a bullet contact is handed to the Loader. After a
 * crash, TurnOffCapsuleCollider replaces the capsule collider with a convex mesh collider.
 * Repeating invokes keep the fire on the vehicle and poll CheckAndReset, which deactivates the
 * vehicle and restores both colliders and the crash flags once it is behind the player or below y
 * 0.2.
 */
using UnityEngine;

public class BeachQuad1blueCollision : MonoBehaviour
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
    /// Set after a player crash. It stops both crash branches until CheckAndReset clears it.
    /// </summary>
    private bool playerHit;
    /// <summary>
    /// Set after a scenery crash. The player branch ignores it, so a crashed vehicle can still hit
    /// the player.
    /// </summary>
    private bool worldObjectHit;

    /// <summary>
    /// Convex collider added at runtime and kept disabled until TurnOffCapsuleCollider enables it.
    /// </summary>
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;

    /// <summary>
    /// Swapped out after a crash and switched back on by CheckAndReset.
    /// </summary>
    private CapsuleCollider capsuleColl;

    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;

    private int rand0_x;
    private int rand0_y;
    private int rand0_z;

    /// <summary>
    /// Cached world position. CarExplosion reads it, so it must be refreshed before that call.
    /// </summary>
    private Vector3 transPos;

    void Start()
    {


        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;


        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;


    }

    void OnTriggerEnter(Collider otherObject)
    {

        // The playerHit guard means repeated player contacts during one crash trigger nothing
        // further.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {

            // Scheduled at 0.2 s here and again at 0.5 s below. The guards in
            // TurnOffCapsuleCollider make the later call do nothing once the swap is done.
            Invoke("TurnOffCapsuleCollider", 0.2f);

            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            // Skipped when a scenery crash already created the fire, so the invokes are not
            // doubled.
            if (!fireGO)
            {

                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));

                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);

                // A player crash polls for reset every 0.1 s, while a scenery crash polls every
                // 0.2 s.
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);

            }

            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            // Relies on transPos having been set just above.
            CarExplosion(otherObject.transform);
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();


        }

        // Skipped right after the player branch on the same contact, since playerHit is now true.
        if (!worldObjectHit && !playerHit)
        {

            if (otherObject.CompareTag(Loader.airplaneTag) ||
                otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag)
            )
            {


                // Velocity is cleared after 0.1 s, so the vehicle keeps moving for that moment.
                Invoke("SetCarVelocityToZero", 0.1f);

                rb.freezeRotation = false;


                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                transPos = transform.position;


                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

                if (!fireGO)
                {

                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));

                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);

                    InvokeRepeating("CheckAndReset", 1.0f, 0.2f);

                }

                // Collider swap after 0.2 s, the same delay as the first call in the player
                // branch.
                Invoke("TurnOffCapsuleCollider", 0.2f);

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
            }
        }

        // Handled independently of the crash flags. The Loader finds the bullet by its parent's
        // name.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }

    }

    /// <summary>
    /// Each step checks the current state first, so calling this twice is harmless.
    /// </summary>
    private void TurnOffCapsuleCollider()
    {

        if (!meshColl.enabled)
        {
            meshColl.enabled = true;
        }

        if (capsuleColl.enabled)
        {
            capsuleColl.enabled = false;
        }
    }

    private void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Spawns the debris cube 0.336 below and 0.15 behind transPos, hides it and adds a mass-5
    /// Rigidbody. It disables the cube's box collider after 0.5 s and pushes it with a random force
    /// chosen from the player's steering flags.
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

        // Random.Range with int arguments excludes the maximum, giving default x in [-350, 349], y
        // in [4000, 4499] and z in [1200, 1399].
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

        // Comes after the speed-up check, so slow-down ranges win when both flags are set.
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

        // Turning overrides only x, and right beats left if both are set. Example: speeding up
        // straight ahead keeps the default x with y in [5500, 5999] and z in [1300, 1799].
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
    /// Example: with Loader.playerZPositionInt at 200, the reset happens when z is under 187 or y
    /// under 0.2.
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
            gameObject.SetActive(false);
            // Enabled after deactivation, so the vehicle starts with its capsule again when
            // reactivated.
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }

    }

    /// <summary>
    /// The fire is created without a parent, so its localPosition is a world position. It follows
    /// the vehicle 0.05 above.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}
