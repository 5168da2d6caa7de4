/*
 * Drives a kid on a skateboard who rolls back and forth along x between about -3.1 and -2.1 while
 * his Rigidbody's rotation is frozen, and who becomes a free-tumbling body once hit. FixedUpdate
 * pushes him toward +x until x reaches -2.1. Then a chain of Invoke steps spins him 540° to face
 * -x, and he is pushed back; at -3.1 a mirrored chain spins him round again and pauses a second. A
 * hit by the player, an obstacle or a bullet swaps to the mesh collider and unfreezes rotation.
 * That halts the patrol, because FixedUpdate and every chain step check freezeRotation first.
 */
using UnityEngine;

public class KidWithSkateboardWhite : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;
    private GameObject fireGO;
    private bool playerHit;
    /// <summary>
    /// movingBool marks that the starting facing has been set. movingForwardBool and
    /// movingBackwardBool choose which push FixedUpdate applies, and both are false while a turn
    /// chain runs.
    /// </summary>
    private bool movingForwardBool;
    private bool movingBackwardBool;
    private bool movingBool;
    /// <summary>
    /// The capsule is the collider while patrolling; on any hit the mesh collider is enabled in its
    /// place.
    /// </summary>
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    /// <summary>
    /// FixedUpdate keeps adding force only while the size of velocity.x stays within this limit;
    /// Start sets it to 3.
    /// </summary>
    private float speedLimit;
    /// <summary>
    /// bulletHit and WOHit are set by the bullet and obstacle branches and cleared by the matching
    /// position poll once the kid is 15 units behind the player.
    /// </summary>
    private bool bulletHit;
    private bool WOHit;
    private Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation doubles as the patrolling flag: all movement and turn code runs only
        // while it stays true.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 3;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // Player crash: runs once per playerHit, unfreezes rotation so he tumbles, and starts the
        // death sequence with explosion, fire, and the pins and uni spawn.
        if ((otherObject.CompareTag(Loader.playerTag)) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + .5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + .05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // This repeats every 0.02 seconds with no cancel, so the fire follows the tumbling
            // kid.
            InvokeRepeating("UpdateFireLocation", 0f, .02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }

        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag)
            || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag)
            || otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // The first check comes after 1 second, then every second.
            InvokeRepeating("WOHitCheckPosition", 1, 1);
            WOHit = true;
        }

        // While bulletHit is set, a further bullet skips this branch: it is not stopped and
        // ShotPersonWithPin is not called.
        if ((otherObject.CompareTag(Loader.bulletTag)) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            //stop bullet
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            InvokeRepeating("BulletHitCheckPosition", 1, 1);
            bulletHit = true;
            loaderRef.ShotPersonWithPin();
        }
    }

    /// <summary>
    /// Clearing all three movement flags means that, if rotation were frozen again, the next
    /// FixedUpdate would face the kid to 90° and start forward from scratch.
    /// </summary>
    void WOHitCheckPosition()
    {
        if ((transform.position.z < Loader.playerZPositionInt - 15))
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            WOHit = false;
            CancelInvoke("WOHitCheckPosition");
        }
    }

    /// <summary>
    /// This is the same reset as WOHitCheckPosition but for the bullet latch; the two polls run
    /// independently.
    /// </summary>
    void BulletHitCheckPosition()
    {
        if ((transform.position.z < Loader.playerZPositionInt - 15))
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
        // Force is applied only while the kid is still patrolling; once a hit unfreezes rotation,
        // the physics engine moves him alone.
        if (rb.freezeRotation)
        {
            // First step only: face 90° about y, which points forward along +x, and begin the
            // forward leg.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                movingBool = true;
                movingForwardBool = true;
            }

            // Right end of the run. StopAndTurnAndStartBack clears movingForwardBool, so the force
            // check just below sees false and adds no force on the turning step.
            if (movingBool && movingForwardBool)
            if (transform.position.x >= -2.1f)
            {
                StopAndTurnAndStartBack();
            }

            if (movingBool && movingForwardBool)
            if (transform.position.x < -2.1f)
            {
                // Pushes toward +x with an upward part of 10. Force is added only while velocity.x
                // is at most speedLimit, so at 3.2 the step adds nothing.
                movingForce = new Vector3(7, 10f, 0f);
                if (rb.velocity.x <= speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }


            // Left end of the run; return keeps the backward push below from acting on this step.
            if (movingBool && movingBackwardBool)
            if (transform.position.x <= -3.1f)
            {
                StartOver();
                return;
            }

            if (movingBool && movingBackwardBool)
            if (transform.position.x > -3.1f)
            {
                // Mirror of the forward push: toward -x with the same upward part, applied while
                // velocity.x is at least -3.
                movingForce = new Vector3(-7, 10f, 0f);
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                }                
            }
        }
    }

    /// <summary>
    /// Starts the turn at the right end: clears forward movement, zeroes velocity, then hands off
    /// to nineteen Invoke steps 0.02 seconds apart.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", .02f);
        }
    }

    /// <summary>
    /// Steps 1 to 18 each turn y by 30°, from 120 up through 0 to 90 and on to 270. That is a 540°
    /// spin, ending facing -x after about 0.38 seconds.
    /// </summary>
    void StopAndTurnAndStartBack1()
    {
        // Each step rechecks freezeRotation, so a hit during the turn ends the chain where it is.
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 120f, 0f);
            Invoke("StopAndTurnAndStartBack2", .02f);
        }        
    }

    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 150f, 0f);
            Invoke("StopAndTurnAndStartBack3", .02f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Invoke("StopAndTurnAndStartBack4", .02f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 210f, 0f);
            Invoke("StopAndTurnAndStartBack5", .02f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 240f, 0f);
            Invoke("StopAndTurnAndStartBack6", .02f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 270f, 0f);
            Invoke("StopAndTurnAndStartBack7", .02f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 300f, 0f);
            Invoke("StopAndTurnAndStartBack8", .02f);
        }
    }

    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 330f, 0f);
            Invoke("StopAndTurnAndStartBack9", .02f);
        }
    }

    void StopAndTurnAndStartBack9()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            Invoke("StopAndTurnAndStartBack10", .02f);
        }
    }

    void StopAndTurnAndStartBack10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 30f, 0f);
            Invoke("StopAndTurnAndStartBack11", .02f);
        }
    }

    void StopAndTurnAndStartBack11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 60f, 0f);
            Invoke("StopAndTurnAndStartBack12", .02f);
        }
    }

    void StopAndTurnAndStartBack12()
    {
        if (rb.freezeRotation)
        {
            // Step 12 is back at the starting 90° after one full turn; steps 13 to 18 add the last
            // half turn.
            transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            Invoke("StopAndTurnAndStartBack13", .02f);
        }
    }

    void StopAndTurnAndStartBack13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 120f, 0f);
            Invoke("StopAndTurnAndStartBack14", .02f);
        }
    }

    void StopAndTurnAndStartBack14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 150f, 0f);
            Invoke("StopAndTurnAndStartBack15", .02f);
        }
    }

    void StopAndTurnAndStartBack15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Invoke("StopAndTurnAndStartBack16", .02f);
        }
    }

    void StopAndTurnAndStartBack16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 210f, 0f);
            Invoke("StopAndTurnAndStartBack17", .02f);
        }
    }

    void StopAndTurnAndStartBack17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 240f, 0f);
            Invoke("StopAndTurnAndStartBack18", .02f);
        }
    }

    void StopAndTurnAndStartBack18()
    {
        if (rb.freezeRotation)
        {
            // The last rotation, 270°, points the kid along -x for the backward leg.
            transform.rotation = Quaternion.Euler(0f, 270f, 0f);
            Invoke("StopAndTurnAndStartBack19", .02f);
        }
    }

    void StopAndTurnAndStartBack19()
    {
        if (rb.freezeRotation)
        {
            // This only sets the backward flag. movingBool is still true, so the next FixedUpdate
            // starts the -x push.
            movingBackwardBool = true;
        }
    }


    /// <summary>
    /// Turn at the left end, the reverse of StopAndTurnAndStartBack: stops backward movement,
    /// zeroes velocity and runs StartOver1 to StartOver19.
    /// </summary>
    void StartOver()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StartOver1", .02f);
        }
    }

    void StartOver1()
    {
        if (rb.freezeRotation)
        {
            // Steps 1 to 18 each turn y down by 30°, from 240 to 90. That is a 540° spin the other
            // way, leaving the kid facing +x again.
            transform.rotation = Quaternion.Euler(0f, 240f, 0f);
            Invoke("StartOver2", .02f);
        }
    }

    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 210f, 0f);
            Invoke("StartOver3", .02f);
        }
    }

    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Invoke("StartOver4", .02f);
        }
    }

    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 150f, 0f);
            Invoke("StartOver5", .02f);
        }
    }

    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 120f, 0f);
            Invoke("StartOver6", .02f);
        }
    }

    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            Invoke("StartOver7", .02f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 60f, 0f);
            Invoke("StartOver8", .02f);
        }
    }

    void StartOver8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 30f, 0f);
            Invoke("StartOver9", .02f);
        }
    }

    void StartOver9()
    {
        if (rb.freezeRotation)
        {
            // Step 9 reaches 0°; step 10 wraps to 330°.
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            Invoke("StartOver10", .02f);
        }
    }

    void StartOver10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 330f, 0f);
            Invoke("StartOver11", .02f);
        }
    }

    void StartOver11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 300f, 0f);
            Invoke("StartOver12", .02f);
        }
    }

    void StartOver12()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 270f, 0f);
            Invoke("StartOver13", .02f);
        }
    }

    void StartOver13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 240f, 0f);
            Invoke("StartOver14", .02f);
        }
    }

    void StartOver14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 210f, 0f);
            Invoke("StartOver15", .02f);
        }
    }

    void StartOver15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Invoke("StartOver16", .02f);
        }
    }

    void StartOver16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 150f, 0f);
            Invoke("StartOver17", .02f);
        }
    }

    void StartOver17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 120f, 0f);
            Invoke("StartOver18", .02f);
        }
    }

    void StartOver18()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            // This pause is a full second instead of 0.02, so the kid rests facing forward before
            // the next run. The whole left turn takes about 1.36 seconds.
            Invoke("StartOver19", 1f);
        }
    }
    void StartOver19()
    {
        if (rb.freezeRotation)
        {
            // Restores the forward flag; the next FixedUpdate resumes the +x push from the left
            // end.
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// Instantiate was given no parent, so localPosition here is the world position; the fire is
    /// kept 0.05 above the kid's origin.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + .05f, transPos.z);
    }
}
