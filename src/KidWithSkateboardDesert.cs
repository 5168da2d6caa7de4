/*
 * Moves a physics-driven character back and forth along the x axis between -3.1 and -2.1, and
 * reacts when trigger colliders with certain tags touch it. FixedUpdate pushes the body with
 * forces. At each end it zeroes the velocity and hands control to a chain of Invoke calls that
 * turn the yaw 30 degrees every 0.02 seconds; the last link sets the flag for the opposite
 * direction. Every motion method first checks rb.freezeRotation, so any hit that unfreezes
 * rotation stops both the force loop and a pending turn chain at its next link. A player hit blows
 * the character up once. Bullet or world-object hits let it tumble and start a once-per-second
 * check that clears the motion flags after it falls 15 units behind the player's z.
 */
using UnityEngine;

public class KidWithSkateboardDesert : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public Loader loaderRef;

    public GameObject explosion;
    public GameObject fire;
    /// <summary>
    /// Fire instance created by the player-hit branch. UpdateFireLocation moves it every 0.02 s, so
    /// it has to exist before that repeat starts, and OnTriggerEnter assigns it first.
    /// </summary>
    private GameObject fireGO;

    /// <summary>
    /// Public, but Start overwrites it with GetComponent. Its freezeRotation flag also serves as
    /// the "still walking" switch that FixedUpdate and every turn-chain link read.
    /// </summary>
    public Rigidbody rb;

    /// <summary>
    /// Latch so the player-hit branch runs at most once; nothing in this class clears it.
    /// </summary>
    private bool playerHit;

    /// <summary>
    /// True while FixedUpdate should push toward +x. It is cleared when the end turn begins and set
    /// again by StartOver19.
    /// </summary>
    private bool movingForwardBool;
    /// <summary>
    /// True while FixedUpdate should push toward -x. It is set by StopAndTurnAndStartBack19 and
    /// cleared by StartOver.
    /// </summary>
    private bool movingBackwardBool;

    /// <summary>
    /// False until FixedUpdate has set the starting heading. The check methods clear it so the
    /// routine restarts from facing 90 degrees.
    /// </summary>
    private bool movingBool;

    /// <summary>
    /// The capsule collider is the shape used while walking; every hit branch switches to the mesh
    /// collider instead.
    /// </summary>
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;

    /// <summary>
    /// Scratch value rebuilt on each FixedUpdate step.
    /// </summary>
    private Vector3 movingForce;

    /// <summary>
    /// Cap on the x velocity; once the body is past it, no more force is added.
    /// </summary>
    private float speedLimit;

    /// <summary>
    /// Latch for bullet hits; BulletHitCheckPosition clears it once the character is far enough
    /// behind the player.
    /// </summary>
    private bool bulletHit;

    /// <summary>
    /// Latch for world-object hits; WOHitCheckPosition clears it the same way.
    /// </summary>
    private bool WOHit;

    private Vector3 transPos;

    public AudioClip explosionSound;
    public AudioClip hitSound;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation means "walking". It has to be true before the first FixedUpdate, or no
        // movement happens.
        rb.freezeRotation = true;

        playerHit = false;

        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();

        // With this limit, a step whose x velocity is 2.9 still gets pushed, while one at 3.1
        // coasts.
        speedLimit = 3f;

        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;

        bulletHit = false;

        WOHit = false;
    }


    void OnTriggerEnter(Collider otherObject)
    {
        // Player contact: hides the three placeholder objects, flags the player as dead, and
        // spawns the explosion and fire effects.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // Swaps to the mesh collider for the tumbling body, the same as the other two hit
            // branches do.
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            // Lets physics spin the body freely. It also stops FixedUpdate movement and any
            // running turn chain.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            // Static flag that other scripts can read.
            PlayerController.playerDead = true;

            transPos = transform.position;

            // Explosion is placed 0.5 units above the character's position at the moment of
            // contact.
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            // Fire sits 0.05 units above the position, tipped 270 degrees about x.
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // Starts at once and repeats every 0.02 s. This class never cancels it, so the fire
            // keeps following the body.
            InvokeRepeating("UpdateFireLocation", 0, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }

        // Any one of six obstacle tags starts the same tumble. A repeat hit is ignored until
        // WOHitCheckPosition clears WOHit.
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            // First check after 1 s, then one check every second.
            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }

        // Bullet contact: tumbles the body, hands the bullet to Loader by its parent's name and
        // plays the hit sound.
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            // Reads transform.parent.name, so the bullet's collider must sit on a child object. A
            // collider with no parent throws here.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            InvokeRepeating("BulletHitCheckPosition", 1f, 1f);

            bulletHit = true;

            loaderRef.ShotPersonWithPin();
        }
    }

    /// <summary>
    /// Polled once a second after a world-object hit. Example: with player z at 40 it acts once
    /// this z drops below 25. It clears the direction flags and the latch and cancels itself, but
    /// does not refreeze rotation or swap colliders back.
    /// </summary>
    void WOHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;

            WOHit = false;

            CancelInvoke("WOHitCheckPosition");
        }
    }

    /// <summary>
    /// Same test as WOHitCheckPosition, but for the bullet latch and its own repeating invoke.
    /// </summary>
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
        // Only a frozen, upright body is driven. After any hit this whole method does nothing.
        if (rb.freezeRotation)
        {
            // First run: faces +x (yaw 90) and starts the forward leg.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
                movingBool = true;

                movingForwardBool = true;
            }

            if (movingBool && movingForwardBool)
            {
                // Reaching x -2.1 ends the forward leg.
                if (transform.position.x >= -2.1f)
                {
                    // Clears movingForwardBool at once, so later physics steps do not call it
                    // again and stack up duplicate chains.
                    StopAndTurnAndStartBack();
                }
                else
                {
                    // Pushes 7 along x and also 10 upward on every step while under the limit.
                    movingForce = new Vector3(7f, 10f, 0f);
                    // The force is skipped rather than the velocity clamped, so speed can
                    // overshoot 3 by the gain of one step.
                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            if (movingBool && movingBackwardBool)
            {
                // Reaching x -3.1 ends the backward leg.
                if (transform.position.x <= -3.1f)
                {
                    StartOver();
                }
                else
                {
                    // Mirror of the forward push: -7 along x, with the same upward 10.
                    movingForce = new Vector3(-7f, 10f, 0f);
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Stops the body and starts a 19-link chain spaced 0.02 s apart. The links turn the yaw from
    /// 120 through 270, then 300 to 0 to 60, then 90 again, and on to 270, about 540 degrees in
    /// all. movingBackwardBool is set about 0.38 s after this call. Meanwhile both direction flags
    /// are false, so FixedUpdate adds no force.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.02f);
        }
    }

    void StopAndTurnAndStartBack1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 120f, 0f));
            Invoke("StopAndTurnAndStartBack2", 0.02f);
        }
    }

    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 150f, 0f));
            Invoke("StopAndTurnAndStartBack3", 0.02f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            Invoke("StopAndTurnAndStartBack4", 0.02f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 210f, 0f));
            Invoke("StopAndTurnAndStartBack5", 0.02f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 240f, 0f));
            Invoke("StopAndTurnAndStartBack6", 0.02f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));
            Invoke("StopAndTurnAndStartBack7", 0.02f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 300f, 0f));
            Invoke("StopAndTurnAndStartBack8", 0.02f);
        }
    }

    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 330f, 0f));
            Invoke("StopAndTurnAndStartBack9", 0.02f);
        }
    }

    void StopAndTurnAndStartBack9()
    {
        if (rb.freezeRotation)
        {
            // 0 follows 330 here as the wrap point of the spin.
            transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
            Invoke("StopAndTurnAndStartBack10", 0.02f);
        }
    }

    void StopAndTurnAndStartBack10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 30f, 0f));
            Invoke("StopAndTurnAndStartBack11", 0.02f);
        }
    }

    void StopAndTurnAndStartBack11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 60f, 0f));
            Invoke("StopAndTurnAndStartBack12", 0.02f);
        }
    }

    void StopAndTurnAndStartBack12()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
            Invoke("StopAndTurnAndStartBack13", 0.02f);
        }
    }

    void StopAndTurnAndStartBack13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 120f, 0f));
            Invoke("StopAndTurnAndStartBack14", 0.02f);
        }
    }

    void StopAndTurnAndStartBack14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 150f, 0f));
            Invoke("StopAndTurnAndStartBack15", 0.02f);
        }
    }

    void StopAndTurnAndStartBack15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            Invoke("StopAndTurnAndStartBack16", 0.02f);
        }
    }

    void StopAndTurnAndStartBack16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 210f, 0f));
            Invoke("StopAndTurnAndStartBack17", 0.02f);
        }
    }

    void StopAndTurnAndStartBack17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 240f, 0f));
            Invoke("StopAndTurnAndStartBack18", 0.02f);
        }
    }

    void StopAndTurnAndStartBack18()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));
            Invoke("StopAndTurnAndStartBack19", 0.02f);
        }
    }

    /// <summary>
    /// Last link: hands movement back to FixedUpdate in the -x direction.
    /// </summary>
    void StopAndTurnAndStartBack19()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Reverse chain: yaw goes down from 240 through 0, then 330 and on to 90, 18 links at 0.02 s.
    /// A 1 s pause at 90 comes next, so forward motion resumes about 1.36 s after reaching -3.1.
    /// </summary>
    void StartOver()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StartOver1", 0.02f);
        }
    }

    void StartOver1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 240f, 0f));
            Invoke("StartOver2", 0.02f);
        }
    }

    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 210f, 0f));
            Invoke("StartOver3", 0.02f);
        }
    }

    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            Invoke("StartOver4", 0.02f);
        }
    }

    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 150f, 0f));
            Invoke("StartOver5", 0.02f);
        }
    }

    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 120f, 0f));
            Invoke("StartOver6", 0.02f);
        }
    }

    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
            Invoke("StartOver7", 0.02f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 60f, 0f));
            Invoke("StartOver8", 0.02f);
        }
    }

    void StartOver8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 30f, 0f));
            Invoke("StartOver9", 0.02f);
        }
    }

    void StartOver9()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
            Invoke("StartOver10", 0.02f);
        }
    }

    void StartOver10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 330f, 0f));
            Invoke("StartOver11", 0.02f);
        }
    }

    void StartOver11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 300f, 0f));
            Invoke("StartOver12", 0.02f);
        }
    }

    void StartOver12()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));
            Invoke("StartOver13", 0.02f);
        }
    }

    void StartOver13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 240f, 0f));
            Invoke("StartOver14", 0.02f);
        }
    }

    void StartOver14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 210f, 0f));
            Invoke("StartOver15", 0.02f);
        }
    }

    void StartOver15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            Invoke("StartOver16", 0.02f);
        }
    }

    void StartOver16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 150f, 0f));
            Invoke("StartOver17", 0.02f);
        }
    }

    void StartOver17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 120f, 0f));
            Invoke("StartOver18", 0.02f);
        }
    }

    void StartOver18()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
            // Holds the heading at 90 for a full second before the next forward leg.
            Invoke("StartOver19", 1f);
        }
    }

    void StartOver19()
    {
        if (rb.freezeRotation)
        {
            // Last link: re-enables the forward leg. movingBool is still true, so FixedUpdate does
            // not reset the heading.
            movingForwardBool = true;
        }
    }


    /// <summary>
    /// Runs every 0.02 s after a player hit. localPosition equals the world position here because
    /// the fire was instantiated without a parent.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;

        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
