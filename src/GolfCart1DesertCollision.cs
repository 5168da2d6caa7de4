/*
 * Wrecks this cart when its trigger is entered, swapping its capsule collider for a convex mesh
 * collider shortly after the crash. A player contact kills the player, hides the player
 * placeholders, spawns an explosion, a following fire and a hidden cube flung by a
 * steering-dependent force, and reports the crash to loaderRef. A contact tagged airplane, meteor
 * or world object stops the cart 0.1 s later with a softer sound. UpdateFireLocation keeps the
 * fire on the cart. CheckAndReset waits until the cart falls behind the player or below y 0.2,
 * then destroys the fire, clears the flags, restores the capsule and deactivates the object.
 */
using UnityEngine;

public class GolfCart1DesertCollision : MonoBehaviour {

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
    /// <summary>
    /// The cart's own capsule, turned off after a crash by TurnOffCapsuleCollider and turned back
    /// on by CheckAndReset.
    /// </summary>
    private CapsuleCollider capsuleColl;

    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private int rand0_x;
    private int rand0_y;
    private int rand0_z;

    private Vector3 transPos;

    /// <summary>
    /// The convex MeshCollider is created disabled. It takes over from the capsule only after a
    /// crash.
    /// </summary>
    void Start () {
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        meshColl = gameObject.AddComponent<MeshCollider> ();
		meshColl.convex = true;
        meshColl.enabled = false;
    }

    private void OnTriggerEnter (Collider otherObject) {
        // Setting playerHit at the end of this block also makes the world-object block below skip
        // in the same call.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) {
            // loaderRef identifies this cart by its parent's name.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0f, 0f, 0f);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            // CarExplosion reads transPos, so it must be set before that call.
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            if (!fireGO) {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            // The collider swap waits 0.5 s here, against 0.2 s on the world-object path.
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();
        }

        // Skipped once either path has run, until CheckAndReset clears both flags.
        if (!worldObjectHit && !playerHit) {
            if (otherObject.CompareTag(Loader.airplaneTag) ||
                otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag)) {
                // Velocity is zeroed 0.1 s later, not immediately.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if (!fireGO) {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }
                Invoke("TurnOffCapsuleCollider", 0.2f);
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }

        // Bullets are handled on every entry. The bullet's collider needs a parent, whose name is
        // passed on.
        if (otherObject.CompareTag(Loader.bulletTag)) {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    /// <summary>
    /// The checks make repeated delayed calls harmless: the mesh collider is enabled first, then
    /// the capsule turned off.
    /// </summary>
    void TurnOffCapsuleCollider () {
        if (!meshColl.enabled) {
            meshColl.enabled = true;
        }
        if (capsuleColl.enabled) {
            capsuleColl.enabled = false;
        }
    }

    void SetCarVelocityToZero () {
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Spawns the hidden cube 0.336 below and 0.15 behind in z with a mass-5 rigidbody, drops its
    /// box collider after 0.5 s and applies one random force at its position. The integer
    /// Random.Range excludes the upper bound.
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
        // Later tests override earlier ones: slow-down beats speed-up, right beats left. Example:
        // slowing without steering keeps x in -350..349 and sets y in 3000..3399 and z in
        // 500..699.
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
    /// Example: with Loader.playerZPositionInt at 40, reset happens once z drops below 27 or y
    /// below 0.2. The capsule is re-enabled after deactivation, so the cart starts with its capsule
    /// again when it is next activated.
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
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    /// <summary>
    /// The fire has no parent, so setting localPosition places it in world space, 0.05 above the
    /// cart.
    /// </summary>
    void UpdateFireLocation () {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
