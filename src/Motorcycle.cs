/*
 * Drives a vehicle around a fixed rectangular loop using physics forces, and crashes it when a
 * collider tagged Loader.playerTag enters its trigger. The crash spawns explosion and fire
 * effects, pushes a hidden cube up under the crash point with a random force, and calls into the
 * Loader. FixedUpdate runs the loop only while rotation is frozen and the body is not kinematic.
 * Each side of the loop ends by zeroing velocity and starting a chain of delayed Invoke calls that
 * turn the vehicle in steps and then raise the next side's flag. CheckAndReset starts with the
 * loop and parks the vehicle once it falls far behind the player or drops low, cancelling pending
 * turn and fire calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Motorcycle : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;

    /// <summary>
    /// Fire effect spawned on a player hit; UpdateFireLocation keeps it on the vehicle and
    /// CheckAndReset destroys it.
    /// </summary>
    private GameObject fireGO;
    private GameObject explosionOfObject;
    /// <summary>
    /// Guards the player branch of OnTriggerEnter so the crash runs once, until CheckAndReset
    /// clears it.
    /// </summary>
    private bool playerHit;
    private bool movingLeftBool;
    private bool movingRightBool;
    private bool movingUpBool;
    private bool movingDownBool;
    /// <summary>
    /// False means FixedUpdate starts a new loop on its next run, provided rotation is still frozen
    /// and the body is not kinematic.
    /// </summary>
    private bool movingBool;
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    private float speedLimit;
    private BoxCollider explosionOfObjectBoxCollider;
    private Rigidbody explosionOfObjectRB;
    private Renderer explosionOfObjectRenderer;
    /// <summary>
    /// Z limits of the loop, fixed from the position where the loop starts; see FixedUpdate.
    /// </summary>
    private float upZPosition;
    private float downZPosition;
    /// <summary>
    /// Margin added past both z ends, so the up side overshoots by 0.1 and the down side ends 0.1
    /// below the starting z.
    /// </summary>
    private float zBuffer;
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private float rand0_x;
    private float rand0_y;
    private float rand0_z;
    /// <summary>
    /// Shared position cache; Explosion reads whatever value was last written here, so
    /// OnTriggerEnter refreshes it before calling Explosion.
    /// </summary>
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // FixedUpdate drives only while this holds, so clearing it on any hit stops the loop.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        // Velocity cap for the left side; the other three sides allow twice this, 7.
        speedLimit = 3.5f;
        zBuffer = 0.1f;
        movingBool = false;
        movingLeftBool = false;
        movingRightBool = false;
    }

    private void OnTriggerEnter ( Collider otherObject)
	{
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // Switching to the mesh collider and unfreezing rotation lets the body tumble, and
            // also takes FixedUpdate out of the driving loop.
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            // Cached here because Explosion uses transPos for the hidden cube's spawn point.
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // The fire has no parent, so it is moved to the vehicle every 0.02 s until
            // CheckAndReset cancels this.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            Explosion(otherObject.transform);

            // Set only after the whole crash has run; later player contacts are ignored until
            // CheckAndReset clears it.
            playerHit = true;

            loaderRef.DeerRunInto();
        }

        // These tags only knock the vehicle loose: same collider and rotation switch, with no
        // effects.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
        }

        // Bullet hits do the same and also play the hit sound at the vehicle.
        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;

            AudioSource.PlayClipAtPoint(hitSound, transform.position);
        }
    }

    private void FixedUpdate()
    {
        // A hit clears freezeRotation and CheckAndReset sets isKinematic; either one stops the
        // loop.
        if (rb.freezeRotation && !rb.isKinematic)
        {
            transPos = transform.position;

            // First run of a loop: face 270 degrees (the -x direction), start the left side and
            // fix the z limits. Example: a start at z = 20 gives upZPosition 21.85 and
            // downZPosition 19.9.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0f, 270f, 0f);

                movingBool = true;
                movingLeftBool = true;
                upZPosition = (transPos.z) + 1.75f + zBuffer;
                downZPosition = (transPos.z) - zBuffer;
                
                // Once-per-second check that ends the loop; it is cancelled only inside
                // CheckAndReset.
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }

            // The turn methods clear the current side's flag at once, so each end branch fires
            // only once per lap.
            if (movingBool && movingLeftBool && (transPos.x <= 3.1f))
            {
                StopMovingLeftAndTurnUp();
            }
            else if (movingBool && movingLeftBool && (transPos.x > 3.1f))
            {
                movingForce = new Vector3(-6f, 3f, 0f);

                // Force is added only while leftward speed is at most 3.5. The y component of 3 in
                // every side's force adds a small lift.
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                    
                }
            }

            // Up side (+z) ends at upZPosition; its velocity cap is 2 * speedLimit = 7.
            if (movingBool && movingUpBool && (transPos.z >= upZPosition))
            {
                StopMovingUpAndTurnRight();
            }
            else if (movingBool && movingUpBool && (transPos.z < upZPosition))
            {
                movingForce = new Vector3(0f, 3f, 10f);

                if (rb.velocity.z <= (2f * speedLimit))
                {
                    rb.AddForce(movingForce);
                }
            }

            // Right side ends at x >= 4.1, one unit past where the left side stopped.
            if (movingBool && movingRightBool && (transPos.x >= 4.1f))
            {
                StopMovingRightAndTurnDown();
            }
            else if (movingBool && movingRightBool && (transPos.x < 4.1f))
            {
                movingForce = new Vector3(10f, 3f, 0f);

                if (rb.velocity.x <= (2f * speedLimit))
                {
                    rb.AddForce(movingForce);
                }
            }

            // Down side ends just below the starting z; the turn that follows starts the left side
            // again, closing the loop.
            if (movingBool && movingDownBool && (transPos.z <= downZPosition))
            {
                StopMovingDownAndTurnLeft();
            }
            else if (movingBool && movingDownBool && (transPos.z > downZPosition))
            {
                movingForce = new Vector3(0f, 3f, -10f);

                if (rb.velocity.z >= (2f * -speedLimit))
                {
                    rb.AddForce(movingForce);
                }
            }

            // Upward push of 100, applied only when vertical speed is exactly 0.
            if (rb.velocity.y == 0f)
            {
                rb.AddForce(new Vector3(0f, 100f, 0f));
            }
        }
    }

    /// <summary>
    /// Runs every second once the loop starts. If the vehicle is more than 13 units behind
    /// Loader.playerZPositionInt, or below y 0.2, it destroys the fire, clears every flag, disables
    /// the mesh collider and makes the body kinematic. The kinematic body keeps FixedUpdate from
    /// restarting the loop.
    /// </summary>
    private void CheckAndReset()
    {
        transPos = transform.position;

        if ((transPos.z < (Loader.playerZPositionInt - 13f)) || (transPos.y < 0.2f))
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
            // Cancels every pending turn step from StopMovingLeftAndTurnUp1 to
            // StopMovingDownAndTurnLeft4, so no chain can raise a side flag on the parked vehicle.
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
    /// Each turn chain clears its side flag and stops the vehicle. It then sets three rotations 30
    /// degrees apart after 0.05, 0.03 and 0.03 s, and raises the next side's flag 0.05 s later,
    /// 0.16 s in all. Here the vehicle turns from 270 to 300, 330 and 0 degrees, then goes up.
    /// </summary>
    private void StopMovingLeftAndTurnUp()
    {
        movingLeftBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingLeftAndTurnUp1", 0.05f);
    }
    private void StopMovingLeftAndTurnUp1()
    {
        transform.rotation = Quaternion.Euler(0f, 300f, 0f);
        Invoke("StopMovingLeftAndTurnUp2", 0.03f);
    }
    private void StopMovingLeftAndTurnUp2()
    {
        transform.rotation = Quaternion.Euler(0f, 330f, 0f);
        Invoke("StopMovingLeftAndTurnUp3", 0.03f);
    }
    private void StopMovingLeftAndTurnUp3()
    {
        transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        Invoke("StopMovingLeftAndTurnUp4", 0.05f);
    }
    private void StopMovingLeftAndTurnUp4()
    {
        movingUpBool = true;
    }

    /// <summary>
    /// Same pattern: 0 to 30, 60 and 90 degrees, then the right side.
    /// </summary>
    private void StopMovingUpAndTurnRight()
    {
        movingUpBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingUpAndTurnRight1", 0.05f);
    }
    private void StopMovingUpAndTurnRight1()
    {
        transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Invoke("StopMovingUpAndTurnRight2", 0.03f);
    }
    private void StopMovingUpAndTurnRight2()
    {
        transform.rotation = Quaternion.Euler(0f, 60f, 0f);
        Invoke("StopMovingUpAndTurnRight3", 0.03f);
    }
    private void StopMovingUpAndTurnRight3()
    {
        transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Invoke("StopMovingUpAndTurnRight4", 0.05f);
    }
    private void StopMovingUpAndTurnRight4()
    {
        movingRightBool = true;
    }

    /// <summary>
    /// Same pattern: 90 to 120, 150 and 180 degrees, then the down side.
    /// </summary>
    private void StopMovingRightAndTurnDown()
    {
        movingRightBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingRightAndTurnDown1", 0.05f);
    }
    private void StopMovingRightAndTurnDown1()
    {
        transform.rotation = Quaternion.Euler(0f, 120f, 0f);
        Invoke("StopMovingRightAndTurnDown2", 0.03f);
    }
    private void StopMovingRightAndTurnDown2()
    {
        transform.rotation = Quaternion.Euler(0f, 150f, 0f);
        Invoke("StopMovingRightAndTurnDown3", 0.03f);
    }
    private void StopMovingRightAndTurnDown3()
    {
        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        Invoke("StopMovingRightAndTurnDown4", 0.05f);
    }
    private void StopMovingRightAndTurnDown4()
    {
        movingDownBool = true;
    }

    /// <summary>
    /// Same pattern: 180 to 210, 240 and 270 degrees, then the left side, so the loop repeats.
    /// </summary>
    private void StopMovingDownAndTurnLeft()
    {
        movingDownBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingDownAndTurnLeft1", 0.05f);
    }
    private void StopMovingDownAndTurnLeft1()
    {
        transform.rotation = Quaternion.Euler(0f, 210f, 0f);
        Invoke("StopMovingDownAndTurnLeft2", 0.03f);
    }
    private void StopMovingDownAndTurnLeft2()
    {
        transform.rotation = Quaternion.Euler(0f, 240f, 0f);
        Invoke("StopMovingDownAndTurnLeft3", 0.03f);
    }
    private void StopMovingDownAndTurnLeft3()
    {
        transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        Invoke("StopMovingDownAndTurnLeft4", 0.05f);
    }
    private void StopMovingDownAndTurnLeft4()
    {
        movingLeftBool = true;
    }

    /// <summary>
    /// Launches an invisible cube with a random force to fling the player; the ranges are halved by
    /// forceScale, so the default upward force is 1900 to 2400.
    /// </summary>
    private void Explosion( Transform otherObjectTransform )
    {
        // Uses transPos as just set by OnTriggerEnter; the cube appears 0.1 lower and 0.15 back in
        // z.
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, (transPos.y) - 0.1f, (transPos.z) - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        // The collider is switched off after 0.5 s, so the cube can only push during that window.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
        explosionOfObjectRenderer.enabled = false;
        explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
        // The Rigidbody is added at runtime with mass 5, so the forces below act on that mass.
        explosionOfObjectRB.mass = 5f;

        float forceScale = 0.5f;
        // Default ranges after scaling: x from -75 to 25, z from 900 to 1100.
        rand0_x = Random.Range((-150f * forceScale), (50f * forceScale));
        rand0_y = Random.Range((3800f * forceScale), (4800f * forceScale));
        rand0_z = Random.Range((1800f * forceScale), (2200f * forceScale));

        // Snapshot of PlayerController's flags at the moment of the crash.
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Later checks override earlier ones: with both speed flags set, slow-down wins, and with
        // both turn flags set, right wins. Scaled ranges: speed-up gives y 2600 to 3250 and z 1250
        // to 1600; slow-down gives y 1250 to 1750 and z 750 to 850.
        if (needToSpeedUp)
        {
            rand0_y = Random.Range((5200f * forceScale), (6500f * forceScale));
            rand0_z = Random.Range((2500f * forceScale), (3200f * forceScale));
        }

        if (needToSlowDown)
        {
            rand0_y = Random.Range((2500f * forceScale), (3500f * forceScale));
            rand0_z = Random.Range((1500f * forceScale), (1700f * forceScale));
        }

        // Scaled ranges: left gives x -500 to -350, right gives x 100 to 150.
        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range((-1000f * forceScale), (-700f * forceScale));
        }

        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range((200f * forceScale), (300f * forceScale));
        }

        // The force is applied at the cube's x and z but at height 0.15, so any gap between that
        // point and the centre of mass also turns the cube.
        explosionOfObjectRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
    }

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfObjectBoxCollider.enabled = false;
    }

    /// <summary>
    /// fireGO has no parent, so its localPosition is its world position; this keeps the fire 0.05
    /// above the vehicle.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
