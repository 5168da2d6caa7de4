/*
 * Turns trigger contacts on a golf cart into a crash and later resets the cart. A first player
 * contact stops the cart through the Loader, hides the player's placeholder objects and marks the
 * player dead. It also spawns an explosion and a cart-following fire, and launches an invisible
 * physics cube with a random force picked from PlayerController's movement flags. A first
 * world-object contact does the same without the cube or the death. Afterwards the capsule trigger
 * yields to a convex mesh collider, and CheckAndReset polls until the cart is behind the player or
 * too low, then undoes everything and deactivates the cart.
 */
using UnityEngine;

public class GolfCartHollywood2 : MonoBehaviour {

    //get a reference to the particle system for the fire

    //when the car is hit by the player the hitbox shows the car
    //exploding and then the fire particle system is activated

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
    /// fireGO holds the one fire of the current crash, and its existence gates the repeating
    /// invokes.
    /// </summary>
    GameObject fireGO;

    GameObject explosionOfCar;

    /// <summary>
    /// Both flags are cleared only by CheckAndReset, which allows one crash of each kind per
    /// activation cycle.
    /// </summary>
    bool playerHit;
    bool worldObjectHit;

    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
    CapsuleCollider capsuleColl;

    /// <summary>
    /// These are snapshots of PlayerController's static movement flags, read in CarExplosion to
    /// choose the force ranges.
    /// </summary>
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;

    /// <summary>
    /// These are the force components applied to the explosion cube.
    /// </summary>
    int rand0_x;
    int rand0_y;
    int rand0_z;

    /// <summary>
    /// transPos is a shared cached position, refreshed right before every use.
    /// </summary>
    Vector3 transPos;

    // Use this for initialization
    void Start () {

        // GetComponentInChildren includes this object itself in its search, so rb can come from
        // the cart or a child.
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();

        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;

        // The convex mesh collider is created disabled. It takes over from the capsule collider
        // after a crash.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {

        //Need to destroy the player, create an explosion
        //and set the activeself boolean to false, and SetActive false for the GameObject
        if (otherObject.CompareTag(Loader.playerTag))
        {
            if (!playerHit)
            {
                // The Loader is told, by the parent's name, to stop this cart. Zeroing velocity
                // and unfreezing rotation leave the body free to tumble.
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                rb.velocity = new Vector3(0f,0f,0f);
                rb.freezeRotation = false;

                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);

                PlayerController.playerDead = true;

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                // A destroyed fireGO compares as false under Unity's object check, so a new fire
                // can spawn after a reset. While one exists, UpdateFireLocation and CheckAndReset
                // are not scheduled twice.
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x,transPos.y+0.05f,transPos.z), Quaternion.Euler(270f,0f,0f));
                    // The fire tracks the cart every 0.02 s. The reset check starts after 1 s and
                    // repeats every 0.1 s.
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
                }

                
               AudioSource.PlayClipAtPoint(explosionSound, transPos);

                // CarExplosion reads transPos, so it depends on the refresh a few lines above.
                CarExplosion(otherObject.transform);

                // The collider swap waits 0.5 s here, and 0.2 s in the world-object branch.
                Invoke("TurnOffCapsuleCollider", 0.5f);

                //Let the loader do its work
                loaderRef.playerDiedInstantiatePinsAndUni();

                // Once set, this flag also shuts the world-object block below until CheckAndReset.
                playerHit = true;

                loaderRef.CarRanInto();
            }
        }

        //Need to restart the game when a world object ran into character

        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.airplaneTag)
            || otherObject.CompareTag(Loader.meteorTag)
            || otherObject.CompareTag(Loader.WOTag)
            || otherObject.CompareTag(Loader.WOMoving2Tag)
            || otherObject.CompareTag(Loader.WOMoving4Tag))
            {

                // Velocity is cleared after a 0.1 s delay. In this branch the mesh collider stays
                // off until TurnOffCapsuleCollider runs 0.2 s later.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x,transPos.y+0.05f,transPos.z), Quaternion.Euler(270f,0f,0f));
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }

                Invoke("TurnOffCapsuleCollider", 0.2f);

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;

            }
        }

        // This fires on every bullet contact, independent of the hit flags.
        if(otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }

    }

    /// <summary>
    /// Each step is guarded, so if it is scheduled twice in one cycle, the second call does
    /// nothing.
    /// </summary>
    void TurnOffCapsuleCollider()
    {
        if(!meshColl.enabled)
        {
            meshColl.enabled = true;
        }

        if (capsuleColl.enabled)
        {
            capsuleColl.enabled = false;
        }
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    //This function instantiates a cube that is behind the car and has animation to appear that
    //the car has exploded
    void CarExplosion(Transform otherObjectTransform)
    {
        // The cube is placed 0.336 below and 0.15 behind the cached cart position, unrotated.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y-0.336f,transPos.z-0.15f),Quaternion.Euler(0f,0f,0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        // The cube is invisible. Its added Rigidbody of mass 5 is what the force acts on, and its
        // box collider is disabled after 0.5 s.
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();

        explosionOfCarRB.mass = 5.0f;

        //random values for the explosion
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Speeding up while turning gives y 4900..5499 and z 1100..1599. Speeding up straight
        // gives y 5500..5999 and z 1300..1799.
        if (needToSpeedUp)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                //don't want extreme speed
                rand0_y = Random.Range(4900, 5500);
                rand0_z = Random.Range(1100, 1600);
            }
            else
            {
                //character is headed straight, can go faster
                rand0_y = Random.Range(5500, 6000);
                rand0_z = Random.Range(1300, 1800);

            }
        }

        // Because this block comes second, it overrides the speed-up ranges when both flags are
        // true.
        if (needToSlowDown)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                //don't want extreme speed
                rand0_y = Random.Range(2800, 3200);
                rand0_z = Random.Range(600, 800);
            }
            else
            {
                //just make the change noticeable, don't want extreme speed
                rand0_y = Random.Range(3000, 3400);
                rand0_z = Random.Range(500, 700);

            }
        }

        // A turning flag replaces x with a larger sideways push. When both are set, the right
        // range overwrites the left.
        if (needToBeRotatedLeft)
        {
            //character going left here
            rand0_x = Random.Range(-1700, -1300);
        }

        if (needToBeRotatedRight)
        {
            //character going right here
            rand0_x = Random.Range(1300, 1700);
        }

        // Applying the force at the cube's own position adds no torque. With mass 5 and
        // ForceMode.Force, z = 1500 gives 300 units/s² for that step.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));

    }

    void RemoveBoxColliderFromExplosion ()
    {
        // This is called 0.5 s after CarExplosion schedules it.
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        //fires destroyed and car turns back into idle after going completely off screen
        transPos = transform.position;
        // Worked case: with Loader.playerZPositionInt at 40 the cutoff is 27, so a cart at z 26.5
        // resets. So does one whose y drops under 0.2.
        if (transPos.z < Loader.playerZPositionInt - 13.0f || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;

            meshColl.enabled = false;
            // Start runs once per object lifetime, so the flags, colliders and rotation freeze are
            // restored here by hand before the next reactivation.
            rb.freezeRotation = true;

            gameObject.SetActive(false);

            capsuleColl.enabled = true;

            // Both repeats are cancelled so nothing keeps moving the destroyed fire.
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");

        }

    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire has no parent, so localPosition is a world position here, held 0.05 above the
        // cart.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
