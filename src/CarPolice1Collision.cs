/*
 * Handles crashes for a police car whose blue lights flash. When the player enters its trigger, it
 * stops the car, hides three placeholders, marks the player dead, spawns an explosion, fire and an
 * invisible thrown cube, and calls the Loader's SecretPoliceCarRunInto. Contact with five
 * world-object tags causes a softer crash without a death, and bullets are passed back to the
 * Loader with a hit sound. The flags playerHit and worldObjectHit gate both crash branches until
 * the repeating CheckAndReset deactivates the car behind the player or below y 0.2 and clears
 * them. A separate 0.25 s timer started in Start alternates two light objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CarPolice1Collision : MonoBehaviour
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
    /// Two light objects that lightChanger shows one at a time.
    /// </summary>
    public GameObject bluelightsin;
    public GameObject bluelightsout;

    /// <summary>
    /// Fire effect that follows the car through UpdateFireLocation until CheckAndReset destroys it.
    /// </summary>
    private GameObject fireGO;

    private GameObject explosionOfCar;

    /// <summary>
    /// Set at the end of a player crash and cleared on reset; while true, both crash branches are
    /// skipped.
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
    /// <summary>
    /// Shared last car position; CarExplosion reads it, so it must be refreshed before that call.
    /// </summary>
    private Vector3 transPos;

    void Start()
    {
        rb = GetComponentInChildren<Rigidbody>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;

        // Flashing starts after 0.25 s and repeats every 0.25 s; CheckAndReset cancels only the
        // fire and reset invokes by name, not this one.
        InvokeRepeating("lightChanger", .25f, .25f);
    }

    void lightChanger()
    {
        // Keyed on the inner light: if it is showing, it is hidden and the outer one shown,
        // otherwise the reverse, so after the first tick the two are always in opposite states.
        if (bluelightsin.activeSelf)
        {
            bluelightsin.SetActive(false);
            bluelightsout.SetActive(true);
        }
        else
        {
            bluelightsin.SetActive(true);
            bluelightsout.SetActive(false);
        }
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

            rb.velocity = new Vector3(0, 0, 0);

            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // This branch creates the fire and starts its timers without the fireGO check that the
            // world-object branch uses.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0f, .02f);
            // Reset checks begin after 1 s and repeat every 1 s in this branch.
            InvokeRepeating("CheckAndReset", 1f, 1f);
            AudioSource.PlayClipAtPoint(explosionSound, transform.position);

            CarExplosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();

            // Set after the effects, so the world-object block below is skipped in this same call.
            playerHit = true;

            loaderRef.SecretPoliceCarRunInto();
        }

        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // Velocity is zeroed after 0.1 s rather than at once.
                Invoke("SetCarVelocityToZero", .1f);
                rb.freezeRotation = false;

                if (!meshColl.enabled)
                {
                    meshColl.enabled = true;
                }

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                // The first crash alone creates fire and starts the timers, here with a 0.1 s
                // reset interval.
                if (!fireGO)
                {
                    fireGO = Instantiate(fire,
                        new Vector3(transPos.x, transPos.y + 0.05f, transPos.z),
                            Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0f, .02f);

                    InvokeRepeating("CheckAndReset", 1f, .1f);
                }
                AudioSource.PlayClipAtPoint(softExplosionSound, transform.position);

                worldObjectHit = true;
            }
        }

        // Bullet handling ignores both crash flags.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0.0f, 0.0f, 0.0f);
    }

    private void CarExplosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0.0f, 0.0f, 0.0f));

        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The cube's box collider is turned off after 0.5 s so it can fly on without colliding.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        // Hidden renderer: the cube is only an invisible body that receives the launch force.
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        // Default ranges apply when the player is neither speeding up, slowing down nor turning;
        // the int upper bounds are exclusive, e.g. x runs from -350 to 349.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Movement at impact reshapes the throw. Speeding up gives higher y and z, slowing down
        // lower ones, and a turn narrows each. Slow-down is checked last and overrides speed-up.
        // Example: slowing down without turning gives y 3000–3399 and z 500–699.
        if (needToSpeedUp)
        {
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
        if (needToSlowDown)
        {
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

        // A turn swaps the small sideways spread for a strong push to that side; right is checked
        // last and wins if both turn flags are set.
        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1700, -1300);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void CheckAndReset()
    {
        transPos = transform.position;
        // Resets when the car is more than 13 units behind playerZPositionInt or below y 0.2.
        // Example: player at 50 and car z at 36 gives 36 < 37, so it resets.
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            Destroy(fireGO);

            // Flags and collider are restored so the car can crash again when reactivated.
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
        // localPosition works as a world position here because the fire has no parent.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
