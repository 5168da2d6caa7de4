/*
 * Turns a moving car into a wreck when its trigger meets the player or another world object, and
 * recycles the car once it falls behind or drops low. OnTriggerEnter is the entry point. A player
 * hit stops the car, hides the three placeholder objects, marks the player dead, spawns explosion
 * and fire, launches an invisible cube through CarExplosion, and notifies the Loader. A
 * world-object hit only stops the car and spawns the effects. Both paths start two repeating
 * timers: UpdateFireLocation keeps the fire on the car, and CheckAndReset clears the hit flags and
 * deactivates the car. Start must run first, because it creates the mesh collider that both paths
 * enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class Car5Collision : MonoBehaviour {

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
    GameObject fireGO;
    GameObject explosionOfCar;
    /// <summary>
    /// Each flag lets its branch of OnTriggerEnter fire once per life of the car; only
    /// CheckAndReset clears them.
    /// </summary>
    bool playerHit, worldObjectHit;
    /// <summary>
    /// Added disabled in Start and enabled on the first hit, so the car becomes solid only after it
    /// has crashed.
    /// </summary>
    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
    bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
    /// <summary>
    /// Force components for the launched cube, rerolled on every CarExplosion call.
    /// </summary>
    int rand0_x, rand0_y, rand0_z;
    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // Convex is set because a concave mesh collider cannot be used with a non-kinematic
        // rigidbody.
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

            this.rb.velocity = new Vector3(0, 0, 0);
            rb.freezeRotation = false;
            this.characterPlaceHolderObject.SetActive(false);
            this.uniPlaceHolderObject.SetActive(false);
            this.pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);


            // Unity's overloaded null check treats a destroyed fire as missing. A later crash
            // therefore spawns new fire and timers, while a second hit in the same life does not
            // start duplicate InvokeRepeating loops.
            if (!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                // The player path checks for reset once per second, ten times slower than the
                // world-object path.
                InvokeRepeating("CheckAndReset", 1.0f, 1.00f);
            }



            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();
        }

        // playerHit is set just above, so after a player hit this branch is skipped in the same
        // call and in later calls.
        if (!worldObjectHit && !playerHit)
        {
            //Checks for collision with other WorldObjects
            if (otherObject.CompareTag(Loader.airplaneTag) ||
                otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag)
                )
            {
                // The stop is delayed by 0.1 s instead of setting the velocity at once as the
                // player branch does.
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
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }

        // The bullet check ignores both hit flags, so bullets register even on a wrecked car.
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
        // The cube spawns 0.336 below and 0.15 behind the car. Its renderer is hidden, so only its
        // motion and its collider, kept for 0.5 s, have an effect.
        explosionOfCar = Instantiate(cubeForCarExplosion,
            new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f),
            Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;
        // Random.Range with ints excludes the maximum, so x lies in -350..349, y in 4000..4499 and
        // z in 1200..1399 when no input flag is set.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        //Getting bools from player control
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        //with this if Pirate will explode faster what he's can while speeding up or he will be turing left etc.
        if (needToSpeedUp)
        {
            // Example: speeding up while turning left gives y in 4900..5499, z in 1100..1599 and,
            // from the turn check below, x in -1700..-1301.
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

        //with this if Pirate will explode slower what he's can while slowing down etc.
        if (needToSlowDown)
        {
            // This block runs after the speed-up block, so if both flags are true the slow-down
            // ranges win.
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

        // If both turn flags are set, the right turn wins because it is checked last.
        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z),
            new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }


    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;
        // Example: with playerZPositionInt at 100, the car resets once its z drops below 87 or its
        // y drops below 0.2.
        if (transPos.z < (Loader.playerZPositionInt - 13) || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            // Clearing both flags and disabling the mesh collider returns the car to its Start
            // state, so it reacts again if it is reactivated.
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
        // The fire has no parent, so setting its localPosition places it at these world
        // coordinates.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);

    }

}
