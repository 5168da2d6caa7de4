/*
 * Shuttles a rigidbody character between x -3.1 and x -2.1, with the same force loop,
 * freeze-rotation guard and hit handling as KidWithSkateboardDesert. It differs in a lower speed
 * limit and a smaller upward push on the forward leg. The end turn has a pause in the middle: stop
 * 0.25 s, turn to 180, wait 0.5 s, play a sound through Loader and add one upward force, wait 1 s,
 * then finish at 270. The return turn sweeps back 180 degrees to 90 and waits 1 s. Any hit
 * unfreezes rotation and stops whichever step comes next.
 */
using UnityEngine;

public class LadyWithRollingPinDesert : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public Loader loaderRef;

    public GameObject explosion;
    public GameObject fire;
    private GameObject fireGO;

    /// <summary>
    /// Replaced in Start by GetComponent. Its freezeRotation flag is the walking switch that every
    /// motion method checks.
    /// </summary>
    public Rigidbody rb;

    /// <summary>
    /// Once set, the explosion branch never runs again for this object.
    /// </summary>
    private bool playerHit;

    private bool movingForwardBool;
    private bool movingBackwardBool;

    private bool movingBool;

    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;

    private Vector3 movingForce;

    private float speedLimit;

    private bool bulletHit;

    private bool WOHit;

    private Vector3 transPos;

    public AudioClip explosionSound;
    public AudioClip hitSound;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;

        playerHit = false;

        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();

        // Lower cap than the skateboard variant: force is added only while x velocity is 2 or less
        // toward the current direction.
        speedLimit = 2f;

        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;

        bulletHit = false;

        WOHit = false;
    }


    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            // Unfreezing ends the walk loop and any pending turn link as well as letting the body
            // tumble.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // Keeps the fire on the body every 0.02 s from now on; nothing here cancels it.
            InvokeRepeating("UpdateFireLocation", 0, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }

        // Obstacle tags share one branch. WOHit stops repeat entries until WOHitCheckPosition
        // finds the body 15 units behind the player.
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            // The bullet collider must have a parent transform, since its name is what Loader
            // receives.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            InvokeRepeating("BulletHitCheckPosition", 1f, 1f);

            bulletHit = true;

            loaderRef.ShotPersonWithPin();
        }
    }

    void WOHitCheckPosition()
    {
        // Example: player z 60 means this acts once z is below 45. It then clears the motion flags
        // and the latch and stops polling.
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
        if (rb.freezeRotation)
        {
            // Sets the starting heading of 90 once; the check methods can clear movingBool to
            // repeat this.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
                movingBool = true;

                movingForwardBool = true;
            }

            if (movingBool && movingForwardBool)
            {
                if (transform.position.x >= -2.1f)
                {
                    // Clears movingForwardBool first thing, so this is not re-entered on later
                    // steps while the chain runs.
                    StopAndTurnAndStartBack();
                }
                else
                {
                    // Forward leg lifts less (3) than the backward leg (10).
                    movingForce = new Vector3(7f, 3f, 0f);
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
                    StartOver();
                }
                else
                {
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
    /// Start of the end turn. Timeline: 0.25 s stop, two 0.03 s steps to 180, 0.5 s hold, then the
    /// sound and push, 1 s wait, 0.03 and 0.03 s to 270, and a 0.15 s hold. Backward movement
    /// starts about 2.02 s after x reaches -2.1.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.25f);
        }
    }

    void StopAndTurnAndStartBack1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 120f, 0f));
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 150f, 0f));
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            // Plays the sound through Loader at the current position, then applies a single upward
            // force once rather than on every step.
            loaderRef.LadyWithRollingPinSound(transform.position);
            rb.AddForce(new Vector3(0f, 105f, 0f));
            // Gives the push a second to play out before the turn continues.
            Invoke("StopAndTurnAndStartBack5", 1f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 210f, 0f));
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 240f, 0f));
            Invoke("StopAndTurnAndStartBack7", 0.03f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 270f, 0f));
            Invoke("StopAndTurnAndStartBack8", 0.15f);
        }
    }

    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            // Final link: FixedUpdate now drives the body toward -x until it reaches -3.1.
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Return turn: 0.25 s stop, then 240 down to 90 in 30-degree steps every 0.03 s, reaching 90
    /// about 0.4 s in. A 1 s hold follows, so the forward leg restarts about 1.4 s after reaching
    /// -3.1.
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
            transform.rotation = Quaternion.Euler(new Vector3(0f, 240f, 0f));
            Invoke("StartOver2", 0.03f);
        }
    }

    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 210f, 0f));
            Invoke("StartOver3", 0.03f);
        }
    }

    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
            Invoke("StartOver4", 0.03f);
        }
    }

    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 150f, 0f));
            Invoke("StartOver5", 0.03f);
        }
    }

    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 120f, 0f));
            Invoke("StartOver6", 0.03f);
        }
    }

    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 90f, 0f));
            Invoke("StartOver7", 1f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            // Re-enables the forward leg without resetting the heading, because movingBool stays
            // true.
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// The fire has no parent, so setting its localPosition places it at the body's world position
    /// plus 0.05 in y.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;

        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
