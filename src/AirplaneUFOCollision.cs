using UnityEngine;

/// <summary>
/// Same behaviour as the desert airplane, except a world object hit does not report AirplaneHit to
/// the loader.
/// </summary>
public class AirplaneUFOCollision : MonoBehaviour              //script to attach to Airplane
{
    public GameObject characterPlaceHolderObject;              //place holders for the crash
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public GameObject explosion;
    public GameObject fire;
    public Loader loaderRef;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;

    private Rigidbody rb;
    private bool playerHit;
    private bool worldObjectHit;              //to check for more that one wo hit.

    private GameObject fireGO;         //fire reference
    private GameObject explosionOfCar;         //will be in first explosion method
    private BoxCollider explosionOfCarBoxCollider;         //no colliding after a while
    private Rigidbody explosionOfCarRB;            //will be in first explosion method
    private Renderer explosionOfCarRenderer;              //above

    private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;                 //for explosion stuff puroses
    private int rand0_x, rand0_y, rand0_z;
    private Vector3 transPos;           //not a good way to do this way I know but I was working quick.

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Kinematic until hit, so the plane follows its path and is not moved by physics.
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)              //Player hit
        {
            // Marks the plane's parent as no longer moving, so it is not driven along its path
            // while it falls.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);              //done regardless.
            transPos = transform.position;                   //for full method use
            rb.freezeRotation = false;
            rb.isKinematic = false;
            // These locals hide the rand0_* fields. The torque uses the locals, and the fields are
            // reused later in Explosion.
            int rand0_x = UnityEngine.Random.Range(-500, 500);
            int rand0_y = UnityEngine.Random.Range(-500, 500);
            int rand0_z = UnityEngine.Random.Range(-500, 500);
            rb.AddTorque(new Vector3(rand0_x, rand0_y, rand0_z));            //spin
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);                 //changing
            PlayerController.playerDead = true;                  //making player not able to do stuff
            Instantiate(explosion, transPos, transform.rotation);            //explsion second image
            fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));            //fire
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            // The first reset check waits 1 s so the plane can fall before range checks start. It
            // cancels both repeating calls itself.
            InvokeRepeating("CheckAndReset", 1f, 0.1f);                //stuff cancelled at end of this check
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            // Needs transPos set above, because the crash cube is placed from it.
            Explosion(otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }

        // Checked after the player block sets playerHit, so a player hit never also counts as a
        // world object hit. worldObjectHit lets only one knock-down run per reset.
        if (!worldObjectHit && !playerHit)                //no player
        {
            if(otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))              //no player or airplane for now tag stuff
            {
                transPos = transform.position;                   //for full method use
                rb.freezeRotation = false;
                rb.isKinematic = false;
                int rand1_x = UnityEngine.Random.Range(-500, 500);
                int rand1_y = UnityEngine.Random.Range(-500, 500);
                int rand1_z = UnityEngine.Random.Range(-500, 500);
                rb.AddTorque(new Vector3(rand1_x, rand1_y, rand1_z));            //spin
                Instantiate(explosion, transPos, transform.rotation);
                fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);            //otherObject.tag
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f); ;
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }

        // A bullet hit leaves the plane's state alone and only hands the bullet back to the loader
        // and plays a sound.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }             //on trigger enter

    /// <summary>
    /// Throws an invisible, 5 mass cube from just below and behind the plane. The force depends on
    /// how the player was moving at impact. The base is x -150..150, y 3800..4800 and z 800..1200.
    /// Speeding up gives y 5200..6500 and z 1500..2200. Slowing down gives y 2500..3500 and z
    /// 500..700. Turning sets x to -1000..-700 or 700..1000. If both flags are set, the later check
    /// wins.
    /// </summary>
    private void Explosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // After 0.5 s the collider is turned off, so the cube pushes only at the moment of impact.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();              //cubes are very cheap
        explosionOfCarRenderer.enabled = false;             //so explosion is disabled.
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;
        rand0_x = UnityEngine.Random.Range(-150, 150);
        rand0_y = UnityEngine.Random.Range(3800, 4800);
        rand0_z = UnityEngine.Random.Range(800, 1200);
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        if (needToSpeedUp)
        {
            rand0_y = UnityEngine.Random.Range(5200, 6500);
            rand0_z = UnityEngine.Random.Range(1500, 2200);
        }
        if (needToSlowDown)
        {
            rand0_y = UnityEngine.Random.Range(2500, 3500);
            rand0_z = UnityEngine.Random.Range(500, 700);
        }
        if (needToBeRotatedLeft)
        {
            rand0_x = UnityEngine.Random.Range(-1000, -700);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = UnityEngine.Random.Range(700, 1000);
        }
        // Force applied at height 0.15 rather than the centre, which adds spin to the throw.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
    }             //Explosion

    private void RemoveBoxColliderFromExplosion()                   //next 3 methods are the timmers
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    /// <summary>
    /// Resets once the plane is more than 15 behind the player, more than 25 ahead, or below y 0.2.
    /// Example: with the player at z 100 the plane stays while z is from 85 to 125.
    /// </summary>
    private void CheckAndReset()
    {
        transPos = transform.position;                   //for full method use
        if (transPos.z < Loader.playerZPositionInt - 15 || transPos.z > Loader.playerZPositionInt + 25 || transPos.y < 0.2f)           //for player or object([-15] from player position) or off map checks
        {                                  //if hit object the [+25] object will be less at a time 0.02f later and recieving
            Destroy(fireGO);               //object will go from 0.2f to -1.7 into wather till this is ran as follows.
            worldObjectHit = false;
            playerHit = false;
            rb.freezeRotation = true;                //this is important for performance.
            rb.isKinematic = true;                    //^
            // The object is disabled before the invokes are cancelled. CancelInvoke still removes
            // them, so nothing repeats once it is active again.
            gameObject.SetActive(false);
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }             //the 3 above are Timmers

    private void UpdateFireLocation()
    {
        transPos = transform.position;                  //so fire stays
        // Sets localPosition from the world position, so the two match only while the fire has no
        // transformed parent.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }             //these 3 next are timmers^^^^^
}             //AirplaneUFOCollision Class
