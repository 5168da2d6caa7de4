/*
 * Turns trigger contacts on a golf cart into a crash. The first player contact stops the cart
 * through the Loader, hides the player's placeholder objects and marks the player dead. It also
 * spawns an explosion and a fire that follows the cart, and launches a hidden physics cube with a
 * random force chosen from the player's movement flags. The first world-object contact does the
 * same without the cube or the player's death. Afterwards the capsule trigger gives way to a
 * convex mesh collider, and CheckAndReset polls until the cart is behind the player or too low,
 * then removes the fire, restores colliders and flags, and deactivates the cart.
 */
using UnityEngine;

public class GolfCartHollywood1 : MonoBehaviour {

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
    /// This is the single fire instance of the current crash. Its presence also keeps the repeating
    /// invokes from being started twice.
    /// </summary>
    GameObject fireGO;

    GameObject explosionOfCar;

    /// <summary>
    /// Both flags are cleared only in CheckAndReset, so each allows one crash per cycle of
    /// activation.
    /// </summary>
    bool playerHit;
    bool worldObjectHit;

    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
    CapsuleCollider capsuleColl;

    /// <summary>
    /// These are copies of PlayerController's static movement flags, taken when the explosion
    /// happens and used only to pick the force ranges.
    /// </summary>
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;

    /// <summary>
    /// These are the x, y and z force components for the explosion cube.
    /// </summary>
    int rand0_x;
    int rand0_y;
    int rand0_z;

    /// <summary>
    /// This cached position is shared between methods and is refreshed before each use.
    /// </summary>
    Vector3 transPos;

    // Use this for initialization
    void Start () {

        // GetComponentInChildren also searches this object's own components, so rb may sit on the
        // cart itself or on a child.
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();

        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;

        // The mesh collider is added at runtime and kept disabled until a crash, when it replaces
        // the capsule collider.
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
                // The Loader is told, by the parent's name, to stop moving the cart. Velocity is
                // zeroed and rotation unfrozen so the body can tumble.
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                rb.velocity = new Vector3(0f, 0f, 0f);
                rb.freezeRotation = false;

                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);

                PlayerController.playerDead = true;

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                // Unity's object-to-bool check treats a destroyed fireGO as false, so after
                // CheckAndReset destroys the fire a later crash can spawn a new one. While a fire
                // exists, the repeating invokes are not started a second time.
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x,transPos.y+0.05f,transPos.z), Quaternion.Euler(270f,0f,0f));
                    // The fire follows the cart every 0.02 s. The reset check waits 1 s, then runs
                    // every 0.1 s.
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
                }

                
               AudioSource.PlayClipAtPoint(explosionSound, transPos);

                // transPos was refreshed just above, and CarExplosion places its cube from it, so
                // this call must come after that refresh.
                CarExplosion(otherObject.transform);

                // The collider swap is delayed 0.5 s after a player hit, and 0.2 s after a
                // world-object hit.
                Invoke("TurnOffCapsuleCollider", 0.5f);

                //Let the loader do its work
                loaderRef.playerDiedInstantiatePinsAndUni();

                // playerHit is set before the world-object block below, so that block is skipped
                // from here on until the reset.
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

                // Velocity is zeroed 0.1 s later rather than at once. The rotation freeze is
                // lifted immediately.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                // The mesh collider is switched on here at once. The capsule is switched off only
                // when TurnOffCapsuleCollider runs.
                if(!meshColl.enabled)
                {
                    meshColl.enabled = true;
                }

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

        // This runs on every bullet contact, whatever the hit flags say.
        if(otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }

    }

    /// <summary>
    /// Both steps are guarded, so a second scheduled call in the same cycle changes nothing.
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
        // The cube is placed 0.336 below and 0.15 behind the cart's cached position, with no
        // rotation.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y-0.336f,transPos.z-0.15f),Quaternion.Euler(0f,0f,0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        // The cube is made invisible. The Rigidbody of mass 5 added next is what lets the force
        // below move it, and its box collider is switched off after 0.5 s.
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

        // Speed-up while turning gives y 4900..5499 and z 1100..1599. Speed-up going straight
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

        // This block runs after the speed-up block, so if both flags are set, the slow-down ranges
        // win.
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

        // A turning flag replaces x with a strong sideways push. If both turning flags are set,
        // the right range below overwrites the left one.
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

        // The force is applied at the cube's own position, so it adds no torque. With mass 5 and
        // the default ForceMode.Force, a y of 4200 gives 840 units/s² for that physics step.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));

    }

    void RemoveBoxColliderFromExplosion ()
    {
        // This runs 0.5 s after CarExplosion, through the Invoke there.
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        //fires destroyed and car turns back into idle after going completely off screen
        transPos = transform.position;
        // Worked case: with Loader.playerZPositionInt at 100 the cutoff is 87, so a cart at z 86.9
        // resets. So does any cart that has dropped below y 0.2.
        if (transPos.z < Loader.playerZPositionInt - 13.0f || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;

            meshColl.enabled = false;
            // Start does not run again when the object is reactivated, so this block restores by
            // hand the flags, colliders and rotation freeze that Start and the crash changed.
            rb.freezeRotation = true;

            gameObject.SetActive(false);

            capsuleColl.enabled = true;

            // Both repeating calls are cancelled so no fire update touches the destroyed fireGO.
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");

        }

    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire was created without a parent, so its localPosition is its world position, kept
        // 0.05 above the cart to match where it spawned.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}
