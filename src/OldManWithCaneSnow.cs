using UnityEngine;

/// <summary>
/// Paces along x between -3.1 and -2.1 while upright, and tumbles as a free rigidbody once hit by
/// the player, a bullet or a world object.
/// </summary>
public class OldManWithCaneSnow : MonoBehaviour
{
    //external game objects and loader script for placeholders
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;

    //if player hits this object, explosion and fire
    public GameObject explosion;
    public GameObject fire;
    private GameObject fireGO;

    //rigidbody and player hit checker
    public Rigidbody rb;
    /// <summary>
    /// Set once per instance and never cleared here, so a second touch by the player does not
    /// repeat the explosion, fire and pin handover.
    /// </summary>
    private bool playerHit;

    //forward and backward movement checkers
    private bool movingForwardBool;
    private bool movingBackwardBool;
    /// <summary>
    /// False makes the next FixedUpdate snap the facing to 90 degrees and restart forward pacing;
    /// the position checkers clear it to start a fresh patrol.
    /// </summary>
    private bool movingBool;

    //mesh and capsule colliders
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;

    //rigidbody movement
    private Vector3 movingForce;
    private float speedLimit;

    //bullet hits
    private bool bulletHit;

    //WO hits
    private bool WOHit;

    //explosion and fire sound hit when player dies
    public AudioClip explosionSound;
    public AudioClip hitSound;

    /// <summary>
    /// Scratch copy of the position, shared by the death effects and the fire-follow loop.
    /// </summary>
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation doubles as the "still upright" flag: FixedUpdate and every turn step do
        // nothing once any hit clears it.
        rb.freezeRotation = true;

        playerHit = false;

        //mesh collider
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();

        // Velocity cap along x in both directions; force is only added while speed is at or under
        // it, so the walk settles near 0.8.
        speedLimit = 0.8f;

        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;

        bulletHit = false;

        WOHit = false;
    }

    /*****************************************************/

    //player and airplane got hit
    void OnTriggerEnter(Collider otherObject)
    {
        // Player contact runs at most once per instance because of playerHit.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            //mesh collider work
            meshColl.enabled = true;
            // Swapping the capsule for the mesh collider and freeing rotation lets the body fall
            // over; this also stops the patrol, which checks freezeRotation.
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            //placeholder false
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            //disable all player controller commands
            PlayerController.playerDead = true;

            // Offsets below are from this position: explosion 0.5 up, fire 0.05 up.
            transPos = transform.position;

            //player died explosion
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            //fire
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

            // Every 0.02 s the fire is moved back onto the body, so it follows it while it
            // tumbles; this repeat is never cancelled here.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            //player died sound
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            //to get sprites
            loaderRef.playerDiedInstantiatePinsAndUni();

            // Set last, after all death effects have been started.
            playerHit = true;
        }

        // The && binds only to the WOMoving6 test, so the other five tags pass the WOHit guard and
        // can queue further position checks on repeat hits.
        if (otherObject.CompareTag(Loader.airplaneTag) ||
            otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag) ||
            otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit)
        {
            //mesh collider work
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            // Waits for the body to fall 15 units behind the player on z before resetting the
            // movement flags.
            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }

        // Each bullet hit counts one pin and stays ignored until the body has fallen behind the
        // player.
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            //mesh collider work
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            //remove kinematic from bullet
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            //bullet hit sound
            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            // Same 1 s poll as the world object case, with its own flag so both can run side by
            // side.
            InvokeRepeating("BulletHitCheckPosition", 1f, 1f);

            bulletHit = true;

            //update the pin count
            loaderRef.ShotPersonWithPin();
        }
    }

    /******** object position checker ********/

    //WO hit and position check
    void WOHitCheckPosition()
    {
        // Example: player at z 100 resets once this is below z 85. Rotation stays unfrozen, so the
        // patrol does not resume from this reset alone.
        if (transform.position.z < Loader.playerZPositionInt - 15f)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            WOHit = false;

            CancelInvoke("WOHitCheckPosition");
        }
    }

    //bullet hit and position check
    void BulletHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15f)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            bulletHit = false;

            CancelInvoke("BulletHitCheckPosition");
        }
    }

    /*********************************************/

    /******** firsttime false when player is hit ********/

    void FixedUpdate()
    {
        // Patrol runs only while upright; any hit ends it for good, since nothing here freezes
        // rotation again.
        if (rb.freezeRotation)
        {
            //first initialization
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90f, 0);

                movingBool = true;
                movingForwardBool = true;
            }

            //turn around when reach end of sidewalk and start walking back
            if (movingBool && movingForwardBool)
            {
                // Checked before the push below, so the frame that reaches -2.1 starts the turn
                // instead of adding more force.
                if (transform.position.x >= -2.1f)
                {
                    StopAndTurnAndStartBack();
                }
            }

            //forward movement
            if (movingBool && movingForwardBool)
            {
                if (transform.position.x < -2.1f)
                {
                    // The upward part of the force offsets friction and gravity; forward travel is
                    // along +x only.
                    movingForce = new Vector3(5f, 3, 0);

                    // Limits speed only in the walking direction; faster reverse velocity is left
                    // alone.
                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            //keep going until it reaches the end-of-stay point
            if (movingBool && movingBackwardBool)
            {
                // Mirror of the forward turn point, one unit further down x at -3.1.
                if (transform.position.x <= -3.1f)
                {
                    StartOver();
                }
            }

            //about to walk backwards
            if (movingBool && movingBackwardBool)
            {
                if (transform.position.x > -3.1f)
                {
                    // Backward push is stronger than forward (7 and 10 against 5 and 3), so speed
                    // is almost always held by the cap.
                    movingForce = new Vector3(-7f, 10f, 0);

                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

        }
    }

    /******** turning of OldMan in circle and other orientations ********/

    //turn around and go back
    void StopAndTurnAndStartBack()
    {
        // Stops the body and turns it in 30 degree steps from 90 to 270 over about 1.15 s: 0.5 s
        // pause, five 0.03 s steps, then 0.5 s before walking back.
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            // Zeroing velocity stops drift past -2.1 so the turn point is not retriggered during
            // the turn.
            rb.velocity = Vector3.zero;

            //turn to 120
            Invoke("StopAndTurnAndStartBack1", 0.5f);
        }
    }

    //orientation from 90 to 120 (30 degree increments)
    void StopAndTurnAndStartBack1()
    {
        // Each step checks freezeRotation again so a hit mid-turn stops the chain and does not
        // overwrite the tumble rotation.
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120f, 0);

            //turn to 150
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    //orientation from 120 to 150 (30 degree increments)
    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150f, 0);

            //turn to 180
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    //orientation from 150 to 180 (30 degree increments)
    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);

            //turn to 210
            Invoke("StopAndTurnAndStartBack4", 0.03f);
        }
    }

    //orientation from 180 to 210 (30 degree increments)
    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210f, 0);

            //turn to 240
            Invoke("StopAndTurnAndStartBack5", 0.03f);
        }
    }

    //orientation from 210 to 240 (30 degree increments)
    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240f, 0);

            //turn to 270
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    //orientation from 240 to 270 (30 degree increments)
    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270f, 0);

            Invoke("StopAndTurnAndStartBack7", 0.5f);
        }
    }

    //final orientation is set and walk backward
    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            // Only sets the flag; FixedUpdate applies the backward force from the next physics
            // step.
            movingBackwardBool = true;
        }
    }

    /********/

    //turn around and go back to start
    void StartOver()
    {
        // Reverse of the outbound turn, 270 back down to 90 with the same 0.5 s and 0.03 s timing.
        if (rb.freezeRotation)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;

            //turn to 240
            Invoke("StartOver1", 0.5f);
        }
    }

    //orientation from 270 to 240
    void StartOver1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240f, 0);

            //turn to 210
            Invoke("StartOver2", 0.03f);
        }
    }

    //orientation from 240 to 210
    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210f, 0);

            //turn to 180
            Invoke("StartOver3", 0.03f);
        }
    }

    //orientation from 210 to 180
    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);

            //turn to 150
            Invoke("StartOver4", 0.03f);
        }
    }

    //orientation from 180 to 150
    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150f, 0);

            //turn to 120
            Invoke("StartOver5", 0.03f);
        }
    }

    //orientation from 150 to 120
    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120f, 0);

            //turn to 90
            Invoke("StartOver6", 0.03f);
        }
    }

    //orientation from 120 to 90
    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90f, 0);

            //start over
            Invoke("StartOver7", 0.5f);

        }
    }

    //final orientation is set and walk forward
    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            // Restarts the forward leg without resetting movingBool, so no snap to 90 degrees
            // happens again.
            movingForwardBool = true;
        }
    }

    /*********************************************************/

    //fire position to match old man position to update location
    void UpdateFireLocation()
    {
        // Sets localPosition with a world position, which only matches while the fire object has
        // no parent.
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
