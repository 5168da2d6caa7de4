/*
 * Handles a golf cart's collisions. On the first player contact it stops the cart through
 * loaderRef and kills the player. It also spawns an explosion, a fire that follows the cart, and a
 * hidden cube whose random push depends on PlayerController's steering flags. A world-object
 * contact, when neither hit is recorded, gives a softer version without the cube or the death.
 * Either path later swaps the capsule collider for a convex mesh collider. A repeating
 * CheckAndReset then deactivates the cart and undoes that state once it falls 13 units behind the
 * player or drops below y 0.2.
 */
using UnityEngine;

public class GolfCartSnowVehicle1Collision : MonoBehaviour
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
    private CapsuleCollider capsuleColl;

    private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;

    /// <summary>
    /// These are ints, so Random.Range uses its integer overload, where the upper bound is never
    /// returned.
    /// </summary>
    private int rand0_x, rand0_y, rand0_z;

    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        // The Rigidbody is found on this object or a child and starts kinematic.
        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;

        // The mesh collider is added here and kept disabled until TurnOffCapsuleCollider swaps it
        // in. It is convex because Unity only lets convex mesh colliders collide as part of a
        // non-kinematic Rigidbody.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false) //if player collides with object
        {
            // The loader is told which moving object to halt by the name of this object's parent.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0, 0, 0);
            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation); //set up a small 'fake' explosion just to cover up the real one that will happen below
            // The fire and its two repeating calls are only started when no fire object exists.
            // This keeps a second hit from stacking invokes before CheckAndReset destroys the
            // fire.
            if (!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                // After a player hit the reset is polled every 0.1 seconds, starting 1 second
                // later.
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
            }

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            CarExplosion(otherObject.transform);
            // The collider swap waits 0.5 seconds here and 0.2 seconds after a world-object hit.
            Invoke("TurnOffCapsuleCollider", 0.5f);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;

            loaderRef.CarRanInto();
        }

        // Because playerHit is set above, a player contact never also runs this branch. Once
        // either flag is set, world objects are ignored until CheckAndReset clears both.
        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || 
                otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // Velocity is cleared 0.1 seconds later instead of at once, as it is in the player
                // branch.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation); //set up a small 'fake' explosion just to cover up the real one that will happen below
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                    // After a world-object hit the reset is polled every 0.2 seconds.
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }
                Invoke("TurnOffCapsuleCollider", 0.2f);

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
            }
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    private void TurnOffCapsuleCollider()
    {
        // Safe to call more than once; each step only changes a collider that is not yet in its
        // target state.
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
        rb.velocity = new Vector3(0, 0, 0);
    }

    private void CarExplosion(Transform otherObjectTransform)
    {
        // The cube spawns 0.336 below and 0.15 behind the cart in z, is hidden, and gets a mass-5
        // Rigidbody. Its box collider is turned off after 0.5 seconds.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));//instantiate cube for when car explodes

        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        // Default force ranges when no steering flag is set, for example x in -350..349, y in
        // 4000..4499 and z in 1200..1399.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Speeding up raises the push. For example, with no turn flag y falls in 5500..5999 and z
        // in 1300..1799; with a turn flag y falls in 4900..5499 and z in 1100..1599.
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

        // This runs after the speed-up block, so if both flags are set the slow-down ranges win.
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

        // Turn flags only replace the x range; if both are set, the right range of 1300..1699 wins
        // because it runs last.
        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1700, -1300);
        }

        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        // The force is applied at the cube's own transform position.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    private void CheckAndReset()
    {
        transPos = transform.position;
        // For example, with Loader.playerZPositionInt at 50 the cart resets once its z drops below
        // 37, or sooner if it has fallen below y 0.2.
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            Destroy(fireGO);

            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            // The cart is deactivated and its colliders and flags are restored so it can be
            // reused. Both repeating calls are then cancelled by name.
            gameObject.SetActive(false);

            capsuleColl.enabled = true;

            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire was created without a parent, so its localPosition is its world position; it is
        // kept 0.05 above the cart.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
