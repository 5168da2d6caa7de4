/*
 * Drives a deer that hops around a small rectangle in front of the player and reacts to
 * collisions. While its Rigidbody has frozen rotation and is not kinematic, FixedUpdate pushes it
 * along one side at a time. When a side's end coordinate is reached, a chain of Invoke calls stops
 * it, turns it in 30-degree steps and then sets the next direction flag. A trigger from the
 * player, an obstacle or a bullet unfreezes rotation, which ends the walk; a player hit also
 * spawns explosion and fire effects and launches a debris cube. CheckAndReset repeats each second
 * once walking starts and parks the deer as kinematic after it falls behind the player or drops
 * low.
 */
using UnityEngine;

public class PugDeer : MonoBehaviour
{
    //Regular Objects
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;

    //References
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;

    //Sound
    public AudioClip explosionSound;
    public AudioClip hitSound;

    /// <summary>
    /// Fire effect spawned on a player hit; UpdateFireLocation keeps it on the deer and
    /// CheckAndReset destroys it.
    /// </summary>
    private GameObject fireGO;
    private GameObject explosionOfObject;
    /// <summary>
    /// Set on a player hit so further player triggers are ignored until CheckAndReset clears it.
    /// </summary>
    private bool playerHit;

    //Moving booleans
    private bool movingLeftBool;
    private bool movingRightBool;
    private bool movingUpBool;
    private bool movingDownBool;
    /// <summary>
    /// False means the next FixedUpdate pass with frozen rotation starts a new loop facing left and
    /// records new z limits. The four direction flags are set one at a time, and all four are false
    /// while a turn is under way.
    /// </summary>
    private bool movingBool;

    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    /// <summary>
    /// Speed cap of 3.5 set in Start; the leftward push uses it as is, while the other three
    /// directions allow twice it, 7.
    /// </summary>
    private float speedLimit;

    private BoxCollider explosionOfObjectBoxCollider;
    private Rigidbody explosionOfObjectRB;
    private Renderer explosionOfObjectRenderer;

    /// <summary>
    /// Loop limits on z, set when a loop starts: with a start z of 10, upZPosition is 11.85 and
    /// downZPosition is 9.9, so zBuffer widens both ends by 0.1.
    /// </summary>
    private float upZPosition;
    private float downZPosition;
    private float zBuffer;

    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;

    /// <summary>
    /// Force components for the debris cube, picked in Explosion.
    /// </summary>
    private float rand0_x;
    private float rand0_y;
    private float rand0_z;

    /// <summary>
    /// Cached position that several methods overwrite; Explosion reads the value that
    /// OnTriggerEnter stores just before calling it.
    /// </summary>
    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        // GetComponent replaces whatever Rigidbody was assigned in the inspector. Frozen rotation
        // also serves as the walking state that FixedUpdate checks.
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = this.GetComponent<MeshCollider>();
        capsuleColl = this.GetComponent<CapsuleCollider>();
        speedLimit = 3.5f;
        zBuffer = 0.1f;
        movingBool = false;
        movingLeftBool = false;
        movingRightBool = false;
    }

    /// <summary>
    /// Three separate if blocks, so each contact is tested against all of them.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        //if the animal hits the player
        if ((otherObject.CompareTag(Loader.playerTag)) && (!playerHit))
        {
            //activate a different collider
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing rotation ends the walk, since FixedUpdate only moves the deer while
            // rotation is frozen, and lets the body tumble.
            rb.freezeRotation = false;
            movingBool = false;

            //temporarily remove the placeholder models
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            //set a boolean in the player script so the player can't keep driving
            PlayerController.playerDead = true;

            //get the transform position
            transPos = this.transform.position;

            //blow it up!
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), this.transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // Starts at once and repeats every 0.02 s until CheckAndReset cancels it.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            //play the explosion sound
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            //remove pins and uni
            loaderRef.playerDiedInstantiatePinsAndUni();

            //explode the parts
            Explosion(otherObject.transform);

            playerHit = true;

            loaderRef.DeerRunInto();
        }
        //if the deer hits something else
        if ((otherObject.CompareTag(Loader.airplaneTag)) || (otherObject.CompareTag(Loader.meteorTag)) || (otherObject.CompareTag(Loader.WOTag)) || (otherObject.CompareTag(Loader.WOMoving2Tag)) || (otherObject.CompareTag(Loader.WOMoving4Tag)) || (otherObject.CompareTag(Loader.WOMoving6Tag)))
        {
            //activate a different collider
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            StopAllCoroutines();
            movingBool = false;
        }
        //if the deer hits something else
        if ((otherObject.CompareTag(Loader.bulletTag)) || (otherObject.CompareTag(Loader.bulletAfterDiedTag)))
        {
            //activate a different collider
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            StopAllCoroutines();
            movingBool = false;
            AudioSource.PlayClipAtPoint(hitSound, this.transform.position);
        }
    }

    void FixedUpdate()
    {
        // Kinematic is set by CheckAndReset and unfrozen rotation by any collision, and either one
        // stops all movement here.
        if ((rb.freezeRotation == true) && (rb.isKinematic == false))
        {
            transPos = this.transform.position;

            if (movingBool == false)
            {
                //start moving left
                this.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                movingBool = true;
                movingLeftBool = true;

                upZPosition = transPos.z + 1.75f + zBuffer;
                downZPosition = transPos.z - zBuffer;

                // Started only when a loop begins; CheckAndReset cancels it when it parks the
                // deer.
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }

            //////////////////////////////
            //if moving left and he has arrived go up and turn right
            if ((movingBool == true) && (movingLeftBool == true) && (transPos.x <= 3.1f))
            {
                // The stop method clears movingLeftBool, so it runs once per arrival.
                StopMovingLeftAndTurnUp();
            }
            else if ((movingBool == true) && (movingLeftBool == true) && (transPos.x > 3.1f))
            {
                // Each leg adds its push only while speed along its axis is under the cap, so
                // speed levels off near the cap; the y part of 3 gives a slight lift.
                movingForce = new Vector3(-6f, 3f, 0f);
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            //////////////////////////////
            //if moving up and has arrived at z meters past the starting z position then turn right
            if ((movingBool == true) && (movingUpBool == true) && (transPos.z >= upZPosition))
            {
                StopMovingUpAndTurnRight();
            }
            else if ((movingBool == true) && (movingUpBool == true) && (transPos.z < upZPosition))
            {
                movingForce = new Vector3(0f, 3f, 10f);
                if (rb.velocity.z <= 2 * speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            //////////////////////////////
            //if moving right and he has arrived go down and turn left
            if ((movingBool == true) && (movingRightBool == true) && (transPos.x >= 4.1f))
            {
                StopMovingRightAndTurnDown();
            }
            else if ((movingBool == true) && (movingRightBool == true) && (transPos.x < 4.1f))
            {
                movingForce = new Vector3(10f, 3f, 0f);
                if (rb.velocity.x <= 2 * speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            //////////////////////////////
            //if moving down and he has arrived turn left
            if ((movingBool == true) && (movingDownBool == true) && (transPos.z <= downZPosition))
            {
                StopMovingDownAndTurnLeft();
            }
            else if ((movingBool == true) && (movingDownBool == true) && (transPos.z > downZPosition))
            {
                movingForce = new Vector3(0f, 3f, -10f);
                if (rb.velocity.z >= 2 * -speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }
            // An exact zero vertical speed, as when resting on the ground, gets a 100-unit upward
            // push, which makes the deer hop along.
            if (rb.velocity.y == 0)
            {
                rb.AddForce(new Vector3(0f, 100f, 0f));
            }

        }
    }

    /// <summary>
    /// Two branches do the same parking, one when the deer is more than 13 behind the player's z
    /// and one when it is below y 0.2. Parking makes the body kinematic so FixedUpdate skips it,
    /// clears every flag and playerHit, and cancels fire tracking, this check and any pending turn
    /// step.
    /// </summary>
    private void CheckAndReset()
    {
        transPos = this.transform.position;
        if (transPos.z < Loader.playerZPositionInt - 13)
        {
            Destroy(fireGO);
            playerHit = false;

            movingBool = false;
            movingLeftBool = false;
            movingRightBool = false;
            movingUpBool = false;
            movingDownBool = false;
            meshColl.enabled = false;
            rb.isKinematic = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
            // Builds the names StopMovingLeftAndTurnUp1 through StopMovingDownAndTurnLeft4, which
            // are the 16 step methods scheduled by Invoke.
            foreach (string turn in new[] { "StopMovingLeftAndTurnUp", "StopMovingUpAndTurnRight", "StopMovingRightAndTurnDown", "StopMovingDownAndTurnLeft" })
            {
                for (int step = 1; step <= 4; step++)
                {
                    CancelInvoke(turn + step);
                }
            }
        }
        else if (transPos.y < 0.2f)
        {
            Destroy(fireGO);
            playerHit = false;

            movingBool = false;
            movingLeftBool = false;
            movingRightBool = false;
            movingUpBool = false;
            movingDownBool = false;
            meshColl.enabled = false;
            rb.isKinematic = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
            foreach (string turn in new[] { "StopMovingLeftAndTurnUp", "StopMovingUpAndTurnRight", "StopMovingRightAndTurnDown", "StopMovingDownAndTurnLeft" })
            {
                for (int step = 1; step <= 4; step++)
                {
                    CancelInvoke(turn + step);
                }
            }
        }
    }

    /// <summary>
    /// Every turn follows this pattern: clear the current flag and velocity, then three Invoke
    /// steps rotate 30 degrees each, here 270 to 300 to 330 to 0. The last step sets the next flag
    /// about 0.16 s after arrival; until then no direction flag is set and FixedUpdate adds no
    /// push.
    /// </summary>
    private void StopMovingLeftAndTurnUp()
    {
        movingLeftBool = false;
        rb.velocity = Vector3.zero;

        Invoke("StopMovingLeftAndTurnUp1", 0.05f);
    }

    private void StopMovingLeftAndTurnUp1()
    {
        this.transform.rotation = Quaternion.Euler(0f, 300f, 0f);
        Invoke("StopMovingLeftAndTurnUp2", 0.03f);
    }

    private void StopMovingLeftAndTurnUp2()
    {
        this.transform.rotation = Quaternion.Euler(0f, 330f, 0f);
        Invoke("StopMovingLeftAndTurnUp3", 0.03f);
    }

    private void StopMovingLeftAndTurnUp3()
    {
        this.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        Invoke("StopMovingLeftAndTurnUp4", 0.05f);
    }

    private void StopMovingLeftAndTurnUp4()
    {
        movingUpBool = true;
    }

    /// <summary>
    /// Turns from facing 0 through 30 and 60 to 90 degrees, then sets movingRightBool.
    /// </summary>
    private void StopMovingUpAndTurnRight()
    {
        movingUpBool = false;
        rb.velocity = Vector3.zero;

        Invoke("StopMovingUpAndTurnRight1", 0.05f);
    }

    private void StopMovingUpAndTurnRight1()
    {
        this.transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Invoke("StopMovingUpAndTurnRight2", 0.03f);
    }

    private void StopMovingUpAndTurnRight2()
    {
        this.transform.rotation = Quaternion.Euler(0f, 60f, 0f);
        Invoke("StopMovingUpAndTurnRight3", 0.03f);
    }

    private void StopMovingUpAndTurnRight3()
    {
        this.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Invoke("StopMovingUpAndTurnRight4", 0.05f);
    }

    private void StopMovingUpAndTurnRight4()
    {
        movingRightBool = true;
    }

    /// <summary>
    /// Turns from 90 through 120 and 150 to 180 degrees, then sets movingDownBool.
    /// </summary>
    private void StopMovingRightAndTurnDown()
    {
        movingRightBool = false;
        rb.velocity = Vector3.zero;

        Invoke("StopMovingRightAndTurnDown1", 0.05f);
    }

    private void StopMovingRightAndTurnDown1()
    {
        this.transform.rotation = Quaternion.Euler(0f, 120f, 0f);
        Invoke("StopMovingRightAndTurnDown2", 0.03f);
    }

    private void StopMovingRightAndTurnDown2()
    {
        this.transform.rotation = Quaternion.Euler(0f, 150f, 0f);
        Invoke("StopMovingRightAndTurnDown3", 0.03f);
    }

    private void StopMovingRightAndTurnDown3()
    {
        this.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        Invoke("StopMovingRightAndTurnDown4", 0.05f);
    }

    private void StopMovingRightAndTurnDown4()
    {
        movingDownBool = true;
    }

    /// <summary>
    /// Turns from 180 through 210 and 240 to 270 degrees, then sets movingLeftBool.
    /// </summary>
    private void StopMovingDownAndTurnLeft()
    {
        movingDownBool = false;
        rb.velocity = Vector3.zero;

        Invoke("StopMovingDownAndTurnLeft1", 0.05f);
    }

    private void StopMovingDownAndTurnLeft1()
    {
        this.transform.rotation = Quaternion.Euler(0f, 210f, 0f);
        Invoke("StopMovingDownAndTurnLeft2", 0.03f);
    }

    private void StopMovingDownAndTurnLeft2()
    {
        this.transform.rotation = Quaternion.Euler(0f, 240f, 0f);
        Invoke("StopMovingDownAndTurnLeft3", 0.03f);
    }

    private void StopMovingDownAndTurnLeft3()
    {
        this.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        Invoke("StopMovingDownAndTurnLeft4", 0.05f);
    }

    private void StopMovingDownAndTurnLeft4()
    {
        // Closes the loop. The same upZPosition and downZPosition stay in use, because movingBool
        // stays true.
        movingLeftBool = true;
    }

    //create explosion of the parent model
    private void Explosion(Transform otherObjectTransform)
    {
        //create a cube explosion that is kinematic and does not have a collider then apply force from the car
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        // RemoveBoxColliderFromExplosion disables this box collider 0.5 s later.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
        explosionOfObjectRenderer.enabled = false;
        explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
        explosionOfObjectRB.mass = 5f;

        // With the 0.5 multiplier the default ranges are x -75 to 25, y 1900 to 2400 and z 900 to
        // 1100.
        float multiplier = 0.5f;

        rand0_x = Random.Range(-150f * multiplier, 50f * multiplier);
        rand0_y = Random.Range(3800f * multiplier, 4800f * multiplier);
        rand0_z = Random.Range(1800f * multiplier, 2200f * multiplier);

        //we want to get the PlayerController needToBeRotatedLeft, needToBeRotatedRight, needToSpeedUp and needToSlowDown variables
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Speeding up gives y 2600 to 3250 and z 1250 to 1600, and slowing down gives y 1250 to
        // 1750 and z 750 to 850. The checks run in order, so if both flags are set the slow-down
        // ranges win, and in the same way a right turn beats a left one.
        if (needToSpeedUp == true)
        {
            rand0_y = Random.Range(5200f * multiplier, 6500f * multiplier);
            rand0_z = Random.Range(2500f * multiplier, 3200f * multiplier);
        }
        if (needToSlowDown == true)
        {
            rand0_y = Random.Range(2500f * multiplier, 3500f * multiplier);
            rand0_z = Random.Range(1500f * multiplier, 1700f * multiplier);
        }
        // A left turn sends x to -500 to -350, and a right turn sends it to 100 to 150.
        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1000f * multiplier, -700f * multiplier);
        }
        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(200f * multiplier, 300f * multiplier);
        }

        // The force is applied at the cube's x and z but at a fixed height of 0.15, so any offset
        // from the centre of mass adds spin.
        explosionOfObjectRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
    }

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfObjectBoxCollider.enabled = false;
    }

    /// <summary>
    /// The fire is instantiated without a parent, so setting its local position places it in world
    /// space just above the deer.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = this.transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
