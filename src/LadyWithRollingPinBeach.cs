/*
 * Moves a beach character back and forth along x while its Rigidbody rotation is frozen, and
 * reacts to trigger colliders carrying Loader tags. FixedUpdate pushes it forward or back with
 * speed-capped forces. At x = -2.1 and at x = -3.1 a chain of timed Invoke steps stops it, turns
 * it in 30-degree yaw steps and then starts movement the other way. A frozen rotation also serves
 * as the "still patrolling" flag: each hit branch clears it, and after that FixedUpdate and every
 * pending turn step do nothing. A player hit also marks the player dead, spawns an explosion and a
 * fire that follows the body, and notifies the Loader.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LadyWithRollingPinBeach : MonoBehaviour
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
    /// movingBool is set on the first FixedUpdate; at most one of movingForwardBool and
    /// movingBackwardBool is true, and both stay false while a turn sequence is running.
    /// </summary>
    bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    MeshCollider meshColl;
    CapsuleCollider capsuleColl;
    Vector3 movingForce;
    /// <summary>
    /// Force is only added while the speed along x is within this cap, so the character cruises at
    /// about 2 units per second.
    /// </summary>
    float speedLimit;
    /// <summary>
    /// bulletHit keeps the bullet reaction to one run until BulletHitCheckPosition clears it;
    /// WOHitCheckPosition clears WOHit.
    /// </summary>
    bool bulletHit, WOHit;
    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        // A frozen rotation stops collisions from tipping the character over, and FixedUpdate and
        // every turn step test it before acting.
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 2;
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
                // Swapping the upright capsule for the mesh collider and releasing rotation lets
                // physics knock the body over, and this also halts patrolling.
                meshColl.enabled = true;
                capsuleColl.enabled = false;
                rb.freezeRotation = false;

                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);
                PlayerController.playerDead = true;

                // The position is cached so the explosion, the fire and the sound all share one
                // spawn point.
                transPos = transform.position;        

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                
                // The fire is spawned flat just above the body, and UpdateFireLocation then
                // re-places it every 0.02 seconds so it follows the body as it falls.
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
            // Contacts with these objects release the body to physics in the same way and start a
            // once-per-second position check.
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

                // The trigger sits on a child of the bullet, so the bullet is named to the Loader
                // by its parent's name.
                loaderRef.removeKinematicFromBullet(
                   otherObject.transform.parent.name
                );
                AudioSource.PlayClipAtPoint(hitSound, transform.position);
                // The first check runs 1 second after the hit and then repeats every second.
                InvokeRepeating("BulletHitCheckPosition", 1, 1);
                bulletHit = true;
                loaderRef.ShotPersonWithPin();
            }
        }
    }

    void WOHitCheckPosition()
    {
        // The patrol flags reset once the body has dropped more than 15 units behind the player in
        // z; with Loader.playerZPositionInt at 100, that happens once z falls below 85.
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
        // Once any hit has released rotation, nothing below runs.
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
                    // StopAndTurnAndStartBack clears movingForwardBool first, so the push block
                    // below skips this tick and the turn starts only once.
                    StopAndTurnAndStartBack();
                }
            }

            if (movingBool && movingForwardBool)
            {
                if (transform.position.x < -2.1f)
                {
                    // This pushes toward +x with a small upward part; because force is added only
                    // while velocity.x is at most 2, the speed settles near the cap instead of
                    // growing.
                    movingForce = new Vector3(7, 3, 0);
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
                    // StartOver clears movingBackwardBool at once, so reaching -3.1 starts the
                    // return turn only once.
                    StartOver();
                }
            }

            if (movingBool && movingBackwardBool)
            {
                if (transform.position.x > -3.1f)
                {
                    // The reverse push has a larger upward part (10 rather than 3) at the same
                    // cap.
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
    /// The turn takes about 2.02 seconds: 0.25 s standing, steps to 120, 150 and 180 at 0.03 s
    /// each, a 0.5 s pause, a sound and an upward push, 1 s, steps to 210, 240 and 270, 0.15 s, and
    /// then backward movement; a hit during this chain stops it at the next step.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            // Velocity is zeroed so the character stands still while it turns.
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.25f);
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
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            loaderRef.LadyWithRollingPinSound(transform.position);
            // One AddForce call in the default force mode acts for a single physics step, so the
            // body gets a brief upward push.
            rb.AddForce(new Vector3(0, 105, 0));
            Invoke("StopAndTurnAndStartBack5", 1);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack7", 0.03f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack8", 0.15f);
        }
    }

    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// The return turn takes about 1.4 seconds: 0.25 s standing, yaw from 240 down to 90 in five
    /// 0.03 s steps, then a 1 s pause before the forward push resumes.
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
        // Instantiate without a parent makes the fire a root object, so localPosition here is its
        // world position, kept 0.05 above the body.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
