/*
 * Turns an airplane into a tumbling, burning wreck when something enters its trigger, and later
 * returns it to a dormant state. OnTriggerEnter handles three cases. A player hit kills the
 * player, hides the placeholders and flings an invisible cube through Explosion. A meteor or
 * world-object hit causes a softer crash that is reported through AirplaneHit. A bullet hit only
 * reaches the loader and plays a sound. Both crash cases start two repeating invokes that share
 * transPos and fireGO: UpdateFireLocation keeps the fire on the wreck, and CheckAndReset ends
 * everything once the wreck leaves the range around the player.
 */
using UnityEngine;

public class AirplaneHollywoodCollision : MonoBehaviour
{

    /// <summary>
    /// Placeholder objects hidden when the player crashes into the airplane.
    /// </summary>
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public GameObject explosion;
    public GameObject fire;
    public Loader loaderRef;

    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;

    /// <summary>
    /// Kinematic while flying, handed to physics on a crash, and made kinematic again on reset.
    /// </summary>
    Rigidbody rb;

    /// <summary>
    /// Guard flags that let each crash case run once until CheckAndReset clears them.
    /// </summary>
    bool playerHit;
    bool worldObjectHit;

    /// <summary>
    /// Fire spawned at the crash with no parent, so UpdateFireLocation has to move it.
    /// </summary>
    GameObject fireGO;

    /// <summary>
    /// The invisible cube thrown by Explosion and its parts; these fields always refer to the
    /// latest cube spawned.
    /// </summary>
    GameObject explosionOfCar;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;

    /// <summary>
    /// Copy of PlayerController's steering flags taken at the moment of the player crash, used to
    /// bias the throw force.
    /// </summary>
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;

    int rand0_x;
    int rand0_y;
    int rand0_z;

    Vector3 transPos;

    // Use this for initialization
    void Start ()
    {
        rb = GetComponent<Rigidbody>();

        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;
        
	}

    void OnTriggerEnter(Collider otherObject)
    {
        // Runs only on the first player contact. playerHit is set at the end of this block, so the
        // world-object branch below is skipped in the same call.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            transPos = transform.position;

            // Unfreezing rotation and dropping kinematic hand the wreck to physics; each torque
            // component is an integer from -500 to 499.
            rb.freezeRotation = false;
            rb.isKinematic = false;

            var randx = Random.Range(-500, 500);
            var randy = Random.Range(-500, 500);
            var randz = Random.Range(-500, 500);

            rb.AddTorque(new Vector3(randx, randy, randz));

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            Instantiate(explosion, transPos, transform.rotation);
            fireGO = Instantiate(fire, transPos, Quaternion.Euler(270f, 0f, 0f));
           
            // The fire follows the wreck every 0.02 s from now, while the reset check starts after
            // 1 s and then polls every 0.1 s.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            
            InvokeRepeating("CheckAndReset", 1f, 0.1f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            Explosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }


        // Needs both flags clear, so a wreck ignores further world hits. The player branch above
        // checks only playerHit, so it can still run after a world hit.
        if(!worldObjectHit && !playerHit)
        {
            if(otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag)
            || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                transPos = transform.position;

                rb.freezeRotation = false;
                rb.isKinematic = false;


                var randx = Random.Range(-500, 500);
                var randy = Random.Range(-500, 500);
                var randz = Random.Range(-500, 500);

                rb.AddTorque(new Vector3(randx, randy, randz));

                Instantiate(explosion, transPos, transform.rotation);
                fireGO = Instantiate(fire, transPos, Quaternion.Euler(270f, 0f, 0f));

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

                InvokeRepeating("CheckAndReset", 1f, 0.1f);

                // Same crash as the player case, but with the softer sound, no placeholders hidden
                // and no player death; the loader is told through AirplaneHit.
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
                loaderRef.AirplaneHit();
            }
        }

        // Bullets are handled whatever the crash flags say, so a wreck still reacts to shots.
        if(otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void Explosion(Transform otherObjectTransform)
    {
        // The cube spawns 0.1 lower in y and 0.15 lower in z than the crash point, with no
        // rotation.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The collider is switched off after 0.5 s and the renderer at once, so the cube collides
        // only briefly and is never drawn.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();  
        explosionOfCarRB.mass = 5f;

        // Default integer ranges, with the upper bound exclusive, are x -150..149, y 3800..4799
        // and z 800..1199. The checks below replace them, and because they run in order, slow-down
        // beats speed-up and right beats left when both are set.
        rand0_x = Random.Range(-150, 150);
        rand0_y = Random.Range(3800, 4800);
        rand0_z = Random.Range(800, 1200);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        if (needToSpeedUp)
        {
            rand0_y = Random.Range(5200, 6500);
            rand0_z = Random.Range(1500, 2200);
        }

        if (needToSlowDown)
        {
            rand0_y = Random.Range(2500, 3500);
            rand0_z = Random.Range(500, 700);
        }

        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1000, -700);
        }

        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(700, 1000);
        }

        // The push point sits at height 0.15 rather than at the cube, so the force usually also
        // turns it. For example, a crash at y 1.0 puts the cube at 0.9, which is 0.75 above the
        // push point.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
    }
    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;

        // With the player at z 100, the wreck resets when its z is below 85 or above 125, or its y
        // drops under 0.2.
        if(transPos.z < Loader.playerZPositionInt - 15 || transPos.z > Loader.playerZPositionInt + 25 || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            // Restoring the flags and the kinematic, frozen body lets the airplane crash again if
            // it is reactivated. Cancelling both invokes stops UpdateFireLocation from reaching
            // the destroyed fire.
            worldObjectHit = false;
            playerHit = false;
            rb.freezeRotation = true;
            rb.isKinematic = true;
            gameObject.SetActive(false);
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // The fire has no parent, so its local position equals its world position; it is kept 0.05
        // above the wreck.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
