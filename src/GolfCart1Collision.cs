/*
 * Handles crashes for a moving cart whose rigidbody starts kinematic. Player contact stops the
 * cart through Loader, kills the player, and spawns an explosion, fire and an invisible launched
 * cube. World-object contact stops the cart with a softer sound. Both paths later swap the capsule
 * trigger for a convex mesh collider and start CheckAndReset, which destroys the fire, restores
 * colliders and flags, and deactivates the object once it is far behind the player or has dropped
 * low.
 */
using UnityEngine;

public class GolfCart1Collision : MonoBehaviour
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

    /// <summary>
    /// Fire that follows the cart. Its presence also marks that the fire-follow and reset polls are
    /// already running.
    /// </summary>
    private GameObject fireGO;
    private GameObject explosionOfCar;
    private bool playerHit;
    /// <summary>
    /// Latches after a world-object crash so it runs once until CheckAndReset clears it.
    /// </summary>
    private bool worldObjectHit;
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;
    private CapsuleCollider capsuleColl;
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    /// <summary>
    /// These are ints, so the int overload of Random.Range excludes its upper bound.
    /// </summary>
    private int rand0_x;
    private int rand0_y;
    private int rand0_z;
    private Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        // The Rigidbody may sit on a child object.
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // Added at runtime and left disabled. Convex is needed for a mesh collider to collide on a
        // non-kinematic rigidbody. TurnOffCapsuleCollider enables it.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false)
        {
            // Loader is told, by the parent's name, to stop moving this object.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0, 0, 0);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Unity's null test also treats a destroyed fire as missing, so a new fire and polls
            // start only after a reset.
            if(!fireGO) //only instantiate one fire
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                // After a player crash the reset is polled every 0.1 s. After a world-object crash
                // it is polled every 0.2 s.
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
            }//if(!fireGO)
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            // The collider swap waits 0.5 s here, after the explosion is launched.
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();
        } //if (otherObject.CompareTag(Loader.playerTag)

        // A world-object crash counts only before any player hit and only once until a reset.
        if (worldObjectHit == false && playerHit == false)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // Velocity is zeroed 0.1 s later rather than at once.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if(!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1.0f, 0.2f);
                }//if no fire
                Invoke("TurnOffCapsuleCollider", 0.2f);
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }//if (worldObjectHit == false)

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }//OnTriggerEnter()

    /// <summary>
    /// Enables the convex mesh collider and disables the capsule. Each is checked first, so
    /// repeated calls from both crash paths are harmless.
    /// </summary>
    void TurnOffCapsuleCollider()
    {
        if (meshColl.enabled == false)
        {
            meshColl.enabled = true;
        }
        if (capsuleColl.enabled == true)
        {
            capsuleColl.enabled = false;
        }
    }//TurnOffCapsuleCollider()

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0, 0, 0);
    }//SetCarVelocityToZero()

    void CarExplosion(Transform otherObjectTransform)
    {
        // The cube starts 0.336 below and 0.15 behind the cart, hidden, with mass 5.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;
        // Default ranges: x from −350 to 349, y from 4000 to 4499, z from 1200 to 1399.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);
        needToSpeedUp = PlayerController.needToSpeedUp; //True is the one that is hitting.
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        // A speed-up hit throws the cube higher: y 4900–5499 and z 1100–1599 when also turning,
        // else y 5500–5999 and z 1300–1799. The slow-down branch runs next and overwrites these if
        // both flags are set. A turn replaces x with −1700 to −1301 or 1300 to 1699, and right
        // wins if both are set.
        if (needToSpeedUp == true)
        {
            if (needToBeRotatedLeft == true || needToBeRotatedRight == true)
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
        if (needToSlowDown == true)
        {
            if (needToBeRotatedLeft == true || needToBeRotatedRight == true)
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
        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(1300, 1700);
        }
        // The force is applied at the cube's own position.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z),
            new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }//CarExplosion()

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }//RemoveBoxColliderFromExplosion()

    /// <summary>
    /// Polled repeatedly once a crash has spawned the fire.
    /// </summary>
    void CheckAndReset()
    {
        transPos = transform.position;
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            // Example: with playerZPositionInt at 50, this branch runs once z is under 37 or y
            // under 0.2.
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            // The object is deactivated before the capsule is re-enabled. The rest of this method
            // still runs to the end.
            gameObject.SetActive(false);
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }//if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
    }//CheckAndReset()

    /// <summary>
    /// Fire has no parent, so localPosition places it in world space just above the cart.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}//GolfCart1Collision class
