/*
 * Turns this airplane into a crash effect when it enters certain triggers, then puts it back into
 * an inactive, kinematic state once it leaves the play window. Touching the player hides the
 * character, pins and uni placeholders, sets PlayerController.playerDead, spins the body with
 * random torque, spawns explosion and fire, and throws a hidden cube through Explosion. Touching a
 * meteor or world object runs a softer variant that calls Loader.AirplaneHit. Both paths start
 * UpdateFireLocation, which keeps the fire on the plane, and CheckAndReset, which later destroys
 * the fire, clears the playerHit and worldObjectHit latches and cancels both loops.
 */
using UnityEngine;

public class Airplane1Collision : MonoBehaviour
{
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject, cubeForCarExplosion, explosion, fire;
    public Loader loaderRef;
    public AudioClip bulletHitSound, explosionSound, softExplosionSound;

    private Rigidbody rb;
    /// <summary>
    /// Latches that let each crash path run only once; CheckAndReset is the only place that clears
    /// them.
    /// </summary>
    private bool playerHit, worldObjectHit;
    private GameObject fireGO, explosionOfCar;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;
    /// <summary>
    /// Copied from PlayerController's static flags when Explosion runs, and used to steer the
    /// thrown cube.
    /// </summary>
    private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
    /// <summary>
    /// Force components for the thrown cube, chosen in Explosion.
    /// </summary>
    private int rand0_x, rand0_y, rand0_z;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Kinematic until a crash, so physics does not move the airplane; both crash paths turn
        // this off and CheckAndReset turns it back on.
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
    }

    /***** Utility Functions *****/
    void OnTriggerEnter(Collider otherObject)
    {
        // if collide with player
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // utilize public function in Loader.cs
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            // The position is captured before any torque is applied, and the explosion, fire and
            // thrown cube are all placed from this snapshot.
            transPos = transform.position;
            
            // set rigidbody rotation so it looks like car spinning out of control
            rb.freezeRotation = false;
            rb.isKinematic = false;
            // Random.Range with int arguments excludes the maximum, so each torque axis falls in
            // -500..499.
            int randXDir = Random.Range(-500, 500);
            int randYDir = Random.Range(-500, 500);
            int randZDir = Random.Range(-500, 500);
            rb.AddTorque(new Vector3(randXDir, randYDir, randZDir));

            // set character and chimp to be inactive
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            // game over, set player dead so you cant shoot anymore
            PlayerController.playerDead = true;

            
            Instantiate(explosion, transPos, transform.rotation);
            fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));
            // The fire follows the plane every 0.02 s starting at once, while CheckAndReset waits
            // 1 s and then polls every 0.1 s.
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            Explosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }

        // A player hit in the same call has already set playerHit, so this branch is skipped and a
        // single contact never runs both crash paths.
        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                transPos = transform.position;
                
                // set rigidbody rotation so it looks like car spinning out of control
                rb.freezeRotation = false;
                rb.isKinematic = false;
                int randXDir = Random.Range(-500, 500);
                int randYDir = Random.Range(-500, 500);
                int randZDir = Random.Range(-500, 500);
                rb.AddTorque(new Vector3(randXDir, randYDir, randZDir));

                Instantiate(explosion, transPos, transform.rotation);
                fireGO = Instantiate(fire, transPos, Quaternion.Euler(270, 0, 0));
                // utilize public function in Loader.cs
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
                loaderRef.AirplaneHit();
            }
        }
        // Bullets are handled on every entry, whatever the state of the crash latches.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // utilize public function in Loader.cs
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }


    /// <summary>
    /// Spawns a cube 0.1 below and 0.15 behind the plane on z and hides its renderer. It gives the
    /// cube a Rigidbody of mass 5 and pushes it with a random force whose ranges depend on the
    /// player's steering flags.
    /// </summary>
    void Explosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // After 0.5 s the cube's collider is disabled, so the cube only collides during that first
        // half second.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        // Default ranges: x in -150..149, y in 3800..4799, z in 800..1199.
        rand0_x = Random.Range(-150, 150);
        rand0_y = Random.Range(3800, 4800);
        rand0_z = Random.Range(800, 1200);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Each later check overwrites the earlier ones. With both speed-up and slow-down set, y
        // ends in 2500..3499 and z in 500..699; the left and right checks change only x.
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

        // The force acts at the cube's own x and z but at a fixed height of 0.15, so unless the
        // cube's centre sits at that height it also gets spin.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
    }


    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }
    /// <summary>
    /// Example: with Loader.playerZPositionInt at 100, the plane is reset once its z drops below
    /// 85, rises above 125, or its y falls below 0.2.
    /// </summary>
    void CheckAndReset()
    {

        transPos = transform.position;
        if (transPos.z < Loader.playerZPositionInt - 15.0f || transPos.z > Loader.playerZPositionInt + 25 || transPos.y < 0.2f)
        {
            // The latches, rotation freeze and kinematic flag are restored before deactivation, so
            // the object holds the same state Start gave it the next time it is activated.
            Destroy(fireGO);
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
        // The fire is instantiated without a parent, so its localPosition equals its world
        // position; it is kept 0.05 above the plane.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
