/*
 * Wrecks this vehicle when its trigger is entered. A player contact kills the player, hides the
 * three player placeholders and spawns an explosion. It also spawns a fire that follows the car
 * and a hidden cube flung by a force shaped by the player's steering flags, then reports the crash
 * to loaderRef. A contact tagged airplane, meteor or world object instead stops the car 0.1 s
 * later, with a softer sound. Both paths start UpdateFireLocation and CheckAndReset, which keep
 * the fire on the car until it falls behind the player or below y 0.2, then destroy the fire,
 * clear the hit flags and deactivate the object.
 */
using UnityEngine;

public class CarTankTanCollision : MonoBehaviour {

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
    /// The one live fire instance. Unity treats a destroyed object as false, so after CheckAndReset
    /// destroys it the next crash spawns a new fire and restarts the repeating calls, while a
    /// second crash before reset spawns nothing more.
    /// </summary>
    private GameObject fireGO;
    private GameObject explosionOfCar;
    /// <summary>
    /// playerHit and worldObjectHit each latch their path so it runs once; only CheckAndReset
    /// clears them.
    /// </summary>
    private bool playerHit;
    private bool worldObjectHit;
    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;

    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private int rand0_x;
    private int rand0_y;
    private int rand0_z;

    private Vector3 transPos;

    /// <summary>
    /// The rigidbody starts kinematic. The convex MeshCollider is added disabled and is switched on
    /// only by a crash.
    /// </summary>
    void Start () {
        rb = GetComponentInChildren<Rigidbody> ();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        meshColl = gameObject.AddComponent<MeshCollider> ();
		meshColl.convex = true;
        meshColl.enabled = false;
    }

    private void OnTriggerEnter (Collider otherObject) {
        // playerHit is set at the end of this block, so the world-object check below is skipped in
        // this same call.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) {
            if (!meshColl.enabled) {
                meshColl.enabled = true;
            }
            // The parent's name is the key handed to loaderRef, so this component must sit under a
            // parent object.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            // transPos must be captured before CarExplosion, which reads it for the cube's spawn
            // point.
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            if (!fireGO) {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                // The fire is repositioned every 0.02 s starting now. Reset checks begin after 1 s
                // and repeat every 0.1 s on this path, against 0.2 s on the world-object path.
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();
        }

        // Once either path has run, this block is skipped until reset, so a world hit cannot
        // follow a player hit.
        if (!worldObjectHit && !playerHit) {
            if (otherObject.CompareTag(Loader.airplaneTag) ||
                otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag)) {
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                if (!meshColl.enabled) {
                    meshColl.enabled = true;
                }
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if (!fireGO) {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }

        // Bullets are handled on every entry regardless of the hit flags. The bullet's collider
        // must have a parent, whose name is passed on.
        if (otherObject.CompareTag(Loader.bulletTag)) {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void SetCarVelocityToZero () {
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Spawns the cube 0.336 below and 0.15 behind the car in z, hides its renderer and gives it a
    /// rigidbody of mass 5. It disables its box collider after 0.5 s and pushes it once with a
    /// random force. The int overload of Random.Range excludes the upper bound.
    /// </summary>
    void CarExplosion (Transform otherObjectTransform) {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, (transPos.y - 0.336f), (transPos.z - 0.15f)), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5f;
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        // Slow-down is tested after speed-up and so wins if both flags are set; right likewise
        // wins over left. Example: speeding and steering left gives x in -1700..-1301, y in
        // 4900..5499 and z in 1100..1599.
        if (needToSpeedUp) {
            if (needToBeRotatedLeft || needToBeRotatedRight) {
                rand0_y = Random.Range(4900, 5500);
                rand0_z = Random.Range(1100, 1600);
            } else {
                rand0_y = Random.Range(5500, 6000);
                rand0_z = Random.Range(1300, 1800);
            }
        }
        if (needToSlowDown) {
            if (needToBeRotatedLeft || needToBeRotatedRight) {
                rand0_y = Random.Range(2800, 3200);
                rand0_z = Random.Range(600, 800);
            } else {
                rand0_y = Random.Range(3000, 3400);
                rand0_z = Random.Range(500, 700);
            }
        }
        if (needToBeRotatedLeft) {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight) {
            rand0_x = Random.Range(1300, 1700);
        }
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion () {
        explosionOfCarBoxCollider.enabled = false;
    }

    /// <summary>
    /// Example: with Loader.playerZPositionInt at 100, the reset fires once the car's z is below 87
    /// or its y is below 0.2.
    /// </summary>
    void CheckAndReset () {
        transPos = transform.position;
        if (transPos.z < (Loader.playerZPositionInt - 13.0f) || transPos.y < 0.2f) {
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

    /// <summary>
    /// The fire was instantiated without a parent, so its localPosition is its world position, kept
    /// 0.05 above the car.
    /// </summary>
    void UpdateFireLocation () {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
