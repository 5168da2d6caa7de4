/*
 * Runs a moving car obstacle's crash logic. Hitting the player kills the player, hides the hero
 * placeholders, plays an explosion and leaves a fire. It also launches an invisible cube whose
 * random force depends on how the player was steering. Hitting a world obstacle stops the car with
 * a softer explosion, and bullets are only released and given a hit sound. Both crash branches
 * share one fire object and its repeating invokes. CheckAndReset clears the hit flags and
 * deactivates the car once it falls behind the player or drops low enough, so the car can be
 * reused.
 */
using UnityEngine;

public class GolfCartLastJeep1LtGrnDesertCollision : MonoBehaviour
{
    //to set the position of the character
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    /// <summary>
    /// Prefab spawned by CarExplosion; its renderer is hidden and it gets its own Rigidbody and an
    /// upward launch force.
    /// </summary>
    public GameObject cubeForCarExplosion;

    public Loader loaderRef;

    public GameObject explosion, fire;
    public Rigidbody rb;
    public AudioClip bulletHitSound, explosionSound, softExplosionSound;

    /// <summary>
    /// A null fireGO means no fire is burning, so a second crash on the same run never spawns a
    /// second fire or a second set of repeating invokes.
    /// </summary>
    private GameObject fireGO, explosionOfCar;

    /// <summary>
    /// Each flag lets its crash branch run once, until CheckAndReset clears both.
    /// </summary>
    private bool playerHit, worldObjectHit;
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;

    private CapsuleCollider capsuleColl;
    /// <summary>
    /// Snapshot of the player's steering flags at the moment of impact, used only to pick the
    /// launch force ranges.
    /// </summary>
    private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
    private int rand0_x, rand0_y, rand0_z;
    private Vector3 transPos;

    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // The convex mesh collider starts disabled and replaces the capsule collider after a
        // crash, through TurnOffCapsuleCollider.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if(otherObject.CompareTag (Loader.playerTag) && !playerHit)
        {
            // Tells the loader that this car's parent no longer counts as a moving object.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3 (0, 0, 0);
            rb.freezeRotation = false;

            //set the heroe to inactive so as to paint him on the position of the character's
            //placeHolder obj.It has been done so as to work not only wfor normal ,but for eq ,
            //dh and arrow eq heroe too.
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            transPos = transform.position;
            Instantiate(explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            if(!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                // After a player hit, the reset check starts after 1 s and repeats every 0.1 s.
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
            }

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            // Relies on transPos having been set above, since CarExplosion positions the cube from
            // it.
            CarExplosion(otherObject.transform);

            Invoke("TurnOffCapsuleCollider", 0.5f);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;

            // playerHit is already true here, so the world-object branch below is skipped for this
            // same trigger.
            loaderRef.CarRanInto();
        }

        if(!worldObjectHit && !playerHit)
        {
            if(otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) || 
                otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) || otherObject.CompareTag (Loader.WOMoving4Tag))
            {
                // Velocity is zeroed 0.1 s later instead of at once, unlike the player branch.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;

                if(!meshColl.enabled)
                    meshColl.enabled = true;

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                transPos = transform.position;
                Instantiate(explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

                if(!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                    // The world-hit branch polls for reset every 0.2 s rather than every 0.1 s.
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }

                Invoke("TurnOffCapsuleCollider", 0.2f);

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
            }
        }

        // Bullets are handled whatever the hit flags say.
        if(otherObject.CompareTag (Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    /// <summary>
    /// Swaps from the capsule to the mesh collider, with checks so repeated invokes do nothing
    /// extra.
    /// </summary>
    void TurnOffCapsuleCollider()
    {
        if(!meshColl.enabled)
            meshColl.enabled = true;

        if(capsuleColl.enabled)
            capsuleColl.enabled = false;
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3 (0, 0, 0);
    }

    /// <summary>
    /// The default ranges are overridden first by speed-up, then by slow-down, so slow-down wins if
    /// both flags are set; right overrides left for x in the same way. For example, speeding up
    /// without turning gives y in 5500..5999 and z in 1300..1799, because the int Random.Range
    /// excludes its maximum. The force acts at the body's own position.
    /// </summary>
    void CarExplosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3 (transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The cube's box collider is switched off 0.5 s after spawning.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        if(needToSpeedUp)
        {
            if(needToBeRotatedLeft || needToBeRotatedRight)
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

        if(needToSlowDown)
        {
            if(needToBeRotatedLeft || needToBeRotatedRight)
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

        if(needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1700, -1300);
        }

        if(needToBeRotatedRight)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        explosionOfCarRB.AddForceAtPosition(new Vector3 (rand0_x, rand0_y, rand0_z), new Vector3 (explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    /// <summary>
    /// Resets once the car is more than 13 units behind the player's z, or below y 0.2. For
    /// example, with a player z of 100 the reset happens when the car's z is below 87.
    /// </summary>
    void CheckAndReset()
    {
        transPos = transform.position;
        if (transPos.z < Loader.playerZPositionInt - 13.0f || transPos.y < 0.2f)
        {
            // Clears the fire and the flags so the next activation starts in the same state that
            // Start left.
            Destroy (fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            gameObject.SetActive(false);
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    /// <summary>
    /// The fire is instantiated without a parent, so setting its localPosition places it in world
    /// space, 0.05 above the car.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
