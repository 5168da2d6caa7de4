/*
 * Wrecks a car when a trigger reports the player or a world object, and plays a hit sound for
 * bullets. OnTriggerEnter has two crash paths, guarded by playerHit and worldObjectHit. Each path
 * stops the car, unfreezes its rotation, enables a convex MeshCollider, asks loaderRef to stop
 * moving the parent, and spawns an explosion. If no fire exists yet, it also spawns one along with
 * two repeating calls. The player path also marks the player dead, launches an invisible cube
 * through CarExplosion and notifies loaderRef. CheckAndReset clears the flags, disables the mesh
 * collider and deactivates the car once it falls behind the player or drops low.
 */
using UnityEngine;

public class Beach1LifeguardCarCollision : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    /// <summary>
    /// Public, but Start replaces it with the first Rigidbody found on this object or its children.
    /// </summary>
    public Rigidbody rb;

    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;

    GameObject fireGO;
    GameObject explosionOfCar;
    bool playerHit;
    bool worldObjectHit;
    /// <summary>
    /// Added in Start and left disabled until a crash; CheckAndReset disables it again for the next
    /// cycle.
    /// </summary>
    MeshCollider meshColl;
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

            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Destroy in CheckAndReset makes this reference compare as null again, so the fire and
            // its repeating calls are created once per crash cycle; a second hit before the reset
            // adds only another explosion.
            if (!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                // The reset check polls once per second on the player path but every 0.1 s on the
                // world-object path.
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            // Car Explosion
            CarExplosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();
            // Set before the world-object check below, so the same trigger call never runs both
            // crash paths.
            playerHit = true;
            loaderRef.CarRanInto();
        }
        
        if (!worldObjectHit && !playerHit)
        {
            // Airplanes, meteors and tagged world objects wreck the car here without killing the
            // player.
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // Velocity is zeroed 0.1 s later here, rather than at once as on the player path.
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
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.10f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);                
                worldObjectHit = true;
            }
        }

        // Bullets are handled apart from the crash flags, so they still register on a wreck.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0, 0, 0);
    }

    void CarExplosion(Transform otherObjectTransform)
    {        
        // The cube spawns 0.336 below and 0.15 behind the crash point; with its renderer off, it
        // acts only as an invisible body of mass 5.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));

        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();

        // The cube's box collider is switched off after 0.5 s.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();

        explosionOfCarRB.mass = 5;
        
        // Random.Range on ints excludes the upper end, so the default push is x -350..349, y
        // 4000..4499, z 1200..1399.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Turning lowers the boost: speeding up while turning gives y 4900..5499 and z 1100..1599,
        // while speeding up straight gives y 5500..5999 and z 1300..1799.
        if (needToSpeedUp)
        {
            if(needToBeRotatedLeft || needToBeRotatedRight)
            {
                rand0_y = Random.Range(4900, 5500); // Up
                rand0_z = Random.Range(1100, 1600);
            }
            else
            {
                rand0_y = Random.Range(5500, 6000); // Up
                rand0_z = Random.Range(1300, 1800);
            }            
        }

        // Checked after speed-up, so this block overrides it when both flags are set.
        if (needToSlowDown)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                rand0_y = Random.Range(2800, 3200); // Up
                rand0_z = Random.Range(600, 800);
            }
            else
            {
                rand0_y = Random.Range(3000, 3400); // Up
                rand0_z = Random.Range(500, 700);
            }            
        }

        // Example: slowing down while turning left gives x -1700..-1301, y 2800..3199, z 600..799;
        // when both turn flags are set, the right-turn range wins.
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

        // Example: with playerZPositionInt 100, the reset happens once z is below 87 or y is below
        // 0.2; there is no forward limit.
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            Destroy(fireGO);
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
        // The fire has no parent, so its localPosition is its world position, and this keeps it
        // 0.05 above the car.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
