using UnityEngine;

/// <summary>
/// Same patrol and hit handling as the old man, but faster, with full-circle spins at each end.
/// </summary>
public class Snowboarder1 : MonoBehaviour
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
    /// Cleared nowhere here, so player contact handling runs only once per instance.
    /// </summary>
    private bool playerHit;

    //forward and backward movement checkers
    private bool movingForwardBool;
    private bool movingBackwardBool;
    /// <summary>
    /// When false, the next FixedUpdate faces the body to 90 degrees and starts the forward leg.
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

    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation marks the upright patrol state; every step below checks it and stops
        // once a hit frees the body.
        rb.freezeRotation = true;

        playerHit = false;

        //mesh collider
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();

        // Speed cap of 3 along x, against 0.8 for the old man.
        speedLimit = 3f;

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
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            //mesh collider work
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Freeing rotation and swapping colliders lets the body tumble and also halts the turn
            // chains on their next step.
            rb.freezeRotation = false;

            //placeholder false
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            //disable all player controller commands
            PlayerController.playerDead = true;

            transPos = transform.position;

            //player died explosion
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            //fire
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

            // The fire is kept on the body every 0.02 s for as long as the object exists; nothing
            // here cancels it.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            //player died sound
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            //to get sprites
            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }

        // The && applies only to the WOMoving6 check; the other tags ignore WOHit and start
        // another checker on every hit.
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

            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }

        // One pin per bullet hit until the body falls 15 units behind the player.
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
        // Example: player at z 40, reset once this falls below z 25. Rotation stays free, so the
        // patrol stays stopped.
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
        // No movement once rotation is free; the body is then left to physics.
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
                // Tested before the forward push so reaching the turn point stops force in the
                // same step.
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
                    // Forward force matches the backward one in size, so both legs reach the 3
                    // unit cap the same way.
                    movingForce = new Vector3(7f, 10f, 0);

                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            //keep going until it reaches the end-of-stay point
            if (movingBool && movingBackwardBool)
            {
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
                    movingForce = new Vector3(-7f, 10f, 0);

                    // Cap only limits speed toward -x; other motion is not clamped.
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

        }
    }

    /******** turning of person in circle and other orientations ********/

    //turn around and go back
    void StopAndTurnAndStartBack()
    {
        // Outbound turn spins a full 360 plus 180, 90 round to 270 through 0, in eighteen 0.02 s
        // steps, about 0.38 s.
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            // Stopping at the turn point keeps the body from sliding on and retriggering the turn.
            rb.velocity = Vector3.zero;

            //turn to 120
            Invoke("StopAndTurnAndStartBack1", 0.02f);
        }
    }

    //orientation from 90 to 120 (30 degree increments)
    void StopAndTurnAndStartBack1()
    {
        // Each step stops if the body has been hit since the last one, leaving the tumble rotation
        // untouched.
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120f, 0);

            //turn to 150
            Invoke("StopAndTurnAndStartBack2", 0.02f);
        }
    }

    //orientation from 120 to 150 (30 degree increments)
    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150f, 0);

            //turn to 180
            Invoke("StopAndTurnAndStartBack3", 0.02f);
        }
    }

    //orientation from 150 to 180 (30 degree increments)
    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);

            //turn to 210
            Invoke("StopAndTurnAndStartBack4", 0.02f);
        }
    }

    //orientation from 180 to 210 (30 degree increments)
    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210f, 0);

            //turn to 240
            Invoke("StopAndTurnAndStartBack5", 0.02f);
        }
    }

    //orientation from 210 to 240 (30 degree increments)
    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240f, 0);

            //turn to 270
            Invoke("StopAndTurnAndStartBack6", 0.02f);
        }
    }

    //orientation from 240 to 270 (30 degree increments)
    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270f, 0);

            //turn to 300
            Invoke("StopAndTurnAndStartBack7", 0.02f);
        }
    }

    //orientation from 270 to 300 (30 degree increments)
    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 300f, 0);

            //turn to 330
            Invoke("StopAndTurnAndStartBack8", 0.02f);
        }
    }

    //orientation from 300 to 330 (30 degree increments)
    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 330f, 0);

            //turn to 0 (360) (30 degree increments)
            Invoke("StopAndTurnAndStartBack9", 0.02f);
        }
    }

    //orientation from 330 to 0 (360) (30 degree increments)
    void StopAndTurnAndStartBack9()
    {
        if (rb.freezeRotation)
        {
            // Euler 0 and 360 give the same facing; 0 is used to wrap round.
            transform.rotation = Quaternion.Euler(0, 0f, 0);

            //turn to 30 degree
            Invoke("StopAndTurnAndStartBack10", 0.02f);
        }
    }

    //orientation from 0 (360) to 30 (30 degree increments)
    void StopAndTurnAndStartBack10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 30f, 0);

            //turn to 60 degree
            Invoke("StopAndTurnAndStartBack11", 0.02f);
        }
    }

    //orientation from 30 to 60 (30 degree increments)
    void StopAndTurnAndStartBack11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 60f, 0);

            //turn to 90 degree
            Invoke("StopAndTurnAndStartBack12", 0.02f);
        }
    }

    //orientation from 60 to 90 (30 degree increments)
    void StopAndTurnAndStartBack12()
    {
        if (rb.freezeRotation)
        {
            // Passes through the starting facing partway, so the spin continues here rather than
            // ending.
            transform.rotation = Quaternion.Euler(0, 90f, 0);

            //turn to 120 degree
            Invoke("StopAndTurnAndStartBack13", 0.02f);
        }
    }

    //orientation from 90 to 120 (30 degree increments)
    void StopAndTurnAndStartBack13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120f, 0);

            //turn to 150 degree
            Invoke("StopAndTurnAndStartBack14", 0.02f);
        }
    }

    //orientation from 120 to 150 (30 degree increments)
    void StopAndTurnAndStartBack14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150f, 0);

            //turn to 180 degree
            Invoke("StopAndTurnAndStartBack15", 0.02f);
        }
    }

    //orientation from 150 to 180 (30 degree increments)
    void StopAndTurnAndStartBack15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);

            //turn to 210 degree
            Invoke("StopAndTurnAndStartBack16", 0.02f);
        }
    }

    //orientation from 180 to 210 (30 degree increments)
    void StopAndTurnAndStartBack16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210f, 0);

            //turn to 240 degree
            Invoke("StopAndTurnAndStartBack17", 0.02f);
        }
    }

    //orientation from 210 to 240 (30 degree increments)
    void StopAndTurnAndStartBack17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240f, 0);

            //turn to 270 degree
            Invoke("StopAndTurnAndStartBack18", 0.02f);
        }
    }

    //orientation from 240 to 270 (30 degree increments)
    void StopAndTurnAndStartBack18()
    {
        if (rb.freezeRotation)
        {
            // Final facing for the backward leg; the 0.02 s wait then enables backward force.
            transform.rotation = Quaternion.Euler(0, 270f, 0);

            Invoke("StopAndTurnAndStartBack19", 0.02f);
        }
    }

    //final orientation is set and walk backward
    void StopAndTurnAndStartBack19()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = true;
        }
    }

    /********/

    //turn around and go back to start
    void StartOver()
    {
        // Return turn goes the other way round, 270 down through 0 to 90, again in 0.02 s steps.
        if (rb.freezeRotation)
        {
            movingBackwardBool = false;
            // Zeroed so the body stays past -3.1 only once during the turn.
            rb.velocity = Vector3.zero;

            //turn to 240
            Invoke("StartOver1", 0.02f);
        }
    }

    //orientation from 270 to 240
    void StartOver1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240f, 0);

            //turn to 210
            Invoke("StartOver2", 0.02f);
        }
    }

    //orientation from 240 to 210
    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210f, 0);

            //turn to 180
            Invoke("StartOver3", 0.02f);
        }
    }

    //orientation from 210 to 180
    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);

            //turn to 150
            Invoke("StartOver4", 0.02f);
        }
    }

    //orientation from 180 to 150
    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150f, 0);

            //turn to 120
            Invoke("StartOver5", 0.02f);
        }
    }

    //orientation from 150 to 120
    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120f, 0);

            //turn to 90
            Invoke("StartOver6", 0.02f);
        }
    }

    //orientation from 120 to 90
    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90f, 0);

            //turn to 60
            Invoke("StartOver7", 0.02f);

        }
    }

    //orientation from 90 to 60
    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 60f, 0);

            //turn to 30
            Invoke("StartOver8", 0.02f);
        }
    }

    //orientation from 60 to 30
    void StartOver8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 30f, 0);

            //turn to 0 (360)
            Invoke("StartOver9", 0.02f);
        }
    }

    //orientation from 30 to 0 (360)
    void StartOver9()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 0f, 0);

            //turn to 330
            Invoke("StartOver10", 0.02f);
        }
    }

    //orientation from 0 (360) to 330
    void StartOver10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 330f, 0);

            //turn to 300
            Invoke("StartOver11", 0.02f);
        }
    }

    //orientation from 330 to 300
    void StartOver11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 300f, 0);

            //turn to 270
            Invoke("StartOver12", 0.02f);
        }
    }

    //orientation from 300 to 270
    void StartOver12()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270f, 0);

            //turn to 240
            Invoke("StartOver13", 0.02f);
        }
    }

    //orientation from 270 to 240
    void StartOver13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240f, 0);

            //turn to 210
            Invoke("StartOver14", 0.02f);
        }
    }

    //orientation from 240 to 210
    void StartOver14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210f, 0);

            //turn to 180
            Invoke("StartOver15", 0.02f);
        }
    }

    //orientation from 210 to 180
    void StartOver15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180f, 0);

            //turn to 150
            Invoke("StartOver16", 0.02f);
        }
    }

    //orientation from 180 to 150
    void StartOver16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150f, 0);

            //turn to 120
            Invoke("StartOver17", 0.02f);
        }
    }

    //orientation from 150 to 120
    void StartOver17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120f, 0);

            //turn to 90
            Invoke("StartOver18", 0.02f);
        }
    }

    //orientation from 120 to 90
    void StartOver18()
    {
        if (rb.freezeRotation)
        {
            // Facing forward again; a 1 s pause precedes the next forward leg, longer than the
            // 0.02 s at the other end.
            transform.rotation = Quaternion.Euler(0, 90f, 0);

            //start over
            Invoke("StartOver19", 1f);

        }
    }

    //final orientation is set and walk forward
    void StartOver19()
    {
        if (rb.freezeRotation)
        {
            // movingBool stays true, so FixedUpdate resumes forward force without resetting the
            // rotation.
            movingForwardBool = true;
        }
    }

    /*********************************************************/

    //fire position to match snowboarder position to update location
    void UpdateFireLocation()
    {
        transPos = transform.position;
        // World position written to localPosition; the two agree only while the fire has no
        // parent.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
