/*
 * Makes a vehicle react to trigger contacts. A player contact marks the player dead, spawns an
 * explosion, fire and a flung invisible debris cube, and notifies the Loader. An airplane, meteor
 * or WO-tagged contact gives a softer crash, and a bullet contact is handed to the Loader. After a
 * delay, each crash swaps the vehicle's capsule collider for a convex mesh collider. Each crash
 * also starts repeating invokes that keep the fire on the vehicle and poll CheckAndReset, which
 * deactivates the vehicle and restores both colliders once it is behind the player or below y 0.2.
 */
using UnityEngine;

public class BeachGolfCart1Collision : MonoBehaviour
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
    /// True after a player crash. It blocks both crash branches until CheckAndReset clears it.
    /// </summary>
    private bool playerHit;
    /// <summary>
    /// True after a scenery crash. Only the world-object branch checks it, so the player branch can
    /// still follow.
    /// </summary>
    private bool worldObjectHit;

    /// <summary>
    /// Added at runtime as a convex collider and kept disabled until TurnOffCapsuleCollider swaps
    /// it in.
    /// </summary>
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;

    /// <summary>
    /// Taken from this object in Start. TurnOffCapsuleCollider disables it after a crash and
    /// CheckAndReset re-enables it.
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
    /// Cached world position. CarExplosion reads it, so the player branch refreshes it before that
    /// call.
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

        // The playerHit guard stops repeated player contacts during one crash from spawning more
        // effects or calling the Loader again.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {


            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            // If the world-object branch already made the fire, the invokes are running and are
            // not started a second time.
            if (!fireGO)
            {

                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));

                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);

                // The branch that creates the fire sets the reset polling rate: 0.1 s for a player
                // crash, 0.2 s for a scenery crash.
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);

            }

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            CarExplosion(otherObject.transform);
            // The capsule stays on for 0.5 s after a player hit before the mesh collider replaces
            // it.
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();


        }

        // Not reached on the contact that just took the player branch, since playerHit is now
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


                // Velocity is cleared 0.1 s later, so the vehicle keeps moving briefly into the
                // obstacle.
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

                // A scenery crash uses a shorter 0.2 s delay than the player branch before the
                // collider swap.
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
    /// Both steps are guarded, so a repeated or late call leaves the colliders as they are once the
    /// swap is done.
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
    /// Places the debris cube 0.336 below and 0.15 behind transPos, hides it and adds a mass-5
    /// Rigidbody. It then pushes the cube with a random force chosen from the player's steering
    /// flags, and disables the cube's box collider after 0.5 s.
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

        // Int Random.Range excludes its maximum, so the default force is x in [-350, 349], y in
        // [4000, 4499] and z in [1200, 1399].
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

        // Evaluated after speed-up, so slow-down ranges override if both flags are set.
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

        // Turning replaces only x, with right winning over left. Example: slowing down while
        // turning left gives y in [2800, 3199], z in [600, 799] and x in [-1700, -1301].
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
    /// Example: with Loader.playerZPositionInt at 50, the reset fires once z drops below 37 or y
    /// falls under 0.2.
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
            // The capsule is re-enabled after deactivation, so it is already in place when the
            // vehicle is next activated.
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }

    }

    /// <summary>
    /// The fire has no parent, so setting localPosition moves it in world space to 0.05 above the
    /// vehicle.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}
