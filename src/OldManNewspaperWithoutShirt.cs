/*
 * Moves a character along x between turn points at -2.1 and -3.1 while its rotation is frozen, and
 * reacts to Loader-tagged trigger contacts. It works like the beach lady with a lower speed cap, a
 * weaker forward push and a shorter far-end turn with no sound or hop. Every hit clears the frozen
 * rotation, and that halts FixedUpdate and every pending turn step. A player hit also marks the
 * player dead, spawns an explosion and a tracking fire, and notifies the Loader.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OldManNewspaperWithoutShirt : MonoBehaviour
{
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;

    GameObject fireGO;
    /// <summary>
    /// At most one direction flag is true, and both stay false during a turn sequence.
    /// </summary>
    bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    MeshCollider meshColl;
    CapsuleCollider capsuleColl;
    Vector3 movingForce;
    /// <summary>
    /// Force is only added while the speed along x is at most 1.
    /// </summary>
    float speedLimit;
    bool bulletHit, WOHit;
    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // A frozen rotation keeps the character upright, and every movement step tests it.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>(); ;
        capsuleColl = GetComponent<CapsuleCollider>(); ;
        speedLimit = 1;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag))
        {
            if (!playerHit)
            {
                // Swapping to the mesh collider and releasing rotation lets physics topple the
                // body, and this also halts patrolling.
                meshColl.enabled = true;
                capsuleColl.enabled = false;
                rb.freezeRotation = false;

                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);
                PlayerController.playerDead = true;

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                
                // The fire starts 0.05 above the body, and UpdateFireLocation keeps it there every
                // 0.02 seconds.
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

                AudioSource.PlayClipAtPoint(explosionSound, transPos);

                loaderRef.playerDiedInstantiatePinsAndUni();
                // Set last so that later player contacts skip the whole branch.
                playerHit = true;
            }

        }

        if (otherObject.CompareTag(Loader.airplaneTag) ||
            otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag) ||
            otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit)
        {
            // Contacts with these objects release the body to physics and start a once-per-second
            // position check.
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            InvokeRepeating("WOHitCheckPosition", 1, 1);
            WOHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            if (!bulletHit)
            {
                meshColl.enabled = true;
                capsuleColl.enabled = false;
                rb.freezeRotation = false;

                // The bullet is named to the Loader by the name of the parent of the collider that
                // entered.
                loaderRef.removeKinematicFromBullet(
                   otherObject.transform.parent.name
                );
                AudioSource.PlayClipAtPoint(hitSound, transform.position);
                InvokeRepeating("BulletHitCheckPosition", 1, 1);
                bulletHit = true;
                loaderRef.ShotPersonWithPin();
            }
        }
    }

    void WOHitCheckPosition()
    {
        // The patrol flags clear once z drops below Loader.playerZPositionInt - 15, for example
        // below 85 when it is 100.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            WOHit = false;
            CancelInvoke("WOHitCheckPosition");
        }
    }

    void BulletHitCheckPosition()
    {
        // Same 15-unit rule for the bullet flag, after which a later bullet can trigger the
        // reaction again.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    void FixedUpdate()
    {
        // Nothing below runs after a hit has released rotation.
        if (rb.freezeRotation)
        {
            if (!movingBool)
            {
                // On the first tick the character faces +x (yaw 90) and forward movement begins.
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }

            if (movingBool && movingForwardBool)
            {
                if (transform.position.x >= -2.1f)
                {
                    // StopAndTurnAndStartBack clears movingForwardBool at once, so the turn starts
                    // only once.
                    StopAndTurnAndStartBack();
                }
            }

            if (movingBool && movingForwardBool)
            {
                if (transform.position.x < -2.1f)
                {
                    // The forward push is 5 rather than 7; with the cap of 1, velocity.x stays
                    // near 1.
                    movingForce = new Vector3(5, 3, 0);
                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            if (movingBool && movingBackwardBool)
            {
                if (transform.position.x <= -3.1f)
                {
                    // StartOver clears movingBackwardBool at once, so the return turn starts only
                    // once.
                    StartOver();
                }
            }

            if (movingBool && movingBackwardBool)
            {
                if (transform.position.x > -3.1f)
                {
                    // The backward push keeps the same strength as the beach lady's, but the lower
                    // cap limits it.
                    movingForce = new Vector3(-7, 10, 0);
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The far-end turn takes about 0.7 seconds: 0.3 s standing, six 30-degree steps from 120 to
    /// 270 with five 0.03 s gaps, then 0.25 s before backward movement; a hit stops the chain at
    /// the next step.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            // Velocity is zeroed so the character stands still while it turns.
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.3f);
        }
    }

    void StopAndTurnAndStartBack1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StopAndTurnAndStartBack4", 0.03f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack5", 0.03f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack7", 0.25f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// The return turn takes about 1.4 seconds: 0.25 s standing, yaw from 240 down to 90 in five
    /// 0.03 s steps, then 1 s before forward movement.
    /// </summary>
    void StartOver()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StartOver1", 0.25f);
        }
    }

    void StartOver1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver2", 0.03f);
        }
    }

    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver3", 0.03f);
        }
    }

    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver4", 0.03f);
        }
    }

    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver5", 0.03f);
        }
    }

    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver6", 0.03f);
        }
    }

    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StartOver7", 1f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = true;
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // Instantiate without a parent makes the fire a root object, so localPosition is its world
        // position.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
