using UnityEngine;

/// <summary>
/// Obstacle that walks a rectangular loop (left, up, right, down) while its rotation is frozen, and
/// is knocked loose on any hit; a player hit also kills the player and flings a hidden cube.
/// </summary>
public class Deer1Snow : MonoBehaviour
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

    private GameObject fireGO;
    private GameObject explosionOfObject;

    private bool playerHit;

    private bool movingLeftBool;
    private bool movingRightBool;
    private bool movingUpBool;
    private bool movingDownBool;

    private bool movingBool;

    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    private float speedLimit;
    private BoxCollider explosionOfObjectBoxCollider;
    private Rigidbody explosionOfObjectRB;
    private Renderer explosionOfObjectRenderer;

    private float upZPosition;
    private float downZPosition;
    private float zBuffer;

    private bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
    private float rand0_x, rand0_y, rand0_z;

    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any Inspector value for rb, so the Rigidbody must sit on this same
        // GameObject.
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true; //ensure that it doesn't rotate until the right conditions are met

        playerHit = false;

        meshColl = GetComponent<MeshCollider> (); //mesh collider that is applied to the rigidbody after an interaction with something occurs
        capsuleColl = GetComponent<CapsuleCollider>(); //untrigger capsule collider that stays on until an interaction occurs

        speedLimit = 3.5f;

        zBuffer = 0.1f;

        movingBool = false;

        movingLeftBool = false;
        movingRightBool = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        // playerHit stops a second player contact from repeating the death effects until
        // CheckAndReset clears it.
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false) //if player collides with object
        {
            // Any hit swaps the capsule for the mesh collider and unfreezes rotation; FixedUpdate
            // only drives the loop while rotation is frozen, so this alone ends the walking.
            meshColl.enabled = true; 

            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            movingBool = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;      

            // Cached here because Explosion reads transPos to place the cube.
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation); //set up a small 'fake' explosion just to cover up the real one that will happen below
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            // Keeps the fire on the tumbling body every 0.02 s until CheckAndReset cancels it.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            // Runs before playerHit is set, while transPos still holds this frame's position.
            Explosion(otherObject.transform);

            playerHit = true;

            loaderRef.DeerRunInto();
        }

        // Other world objects and meteors only knock the deer over; there is no death, sound or
        // fire.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            meshColl.enabled = true;

            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            movingBool = false;
        }

        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag))
        {

            meshColl.enabled = true;

            capsuleColl.enabled = false;

            rb.freezeRotation = false;

            movingBool = false;

            AudioSource.PlayClipAtPoint(hitSound, transform.position);
        }
    }

    void FixedUpdate()
    {
        // A kinematic body is parked, because CheckAndReset sets isKinematic, so no forces are
        // applied until something clears it.
        if (rb.freezeRotation == true && rb.isKinematic == false)
        {
            transPos = transform.position;

            // First frame of a walk: face left and fix the z band of the loop from the current z.
            // Example: start z 10 gives upZPosition 11.85 and downZPosition 9.9, so the loop is
            // 1.75 deep plus 0.1 margin each side.
            if (movingBool == false)
            {
                transform.rotation = Quaternion.Euler(0f, 270f, 0f);

                movingBool = true;
                movingLeftBool = true;

                upZPosition = transPos.z + 1.75f + zBuffer;
                downZPosition = transPos.z - zBuffer;
                // Started once per walk, since movingBool stays true until a hit or a reset.
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }

            // Each leg stops at a fixed world x (3.1 left, 4.1 right), so the loop only works when
            // the deer is placed near that x range.
            if (movingBool == true && movingLeftBool == true && transPos.x <= 3.1f) //for when deer has moved far enough left and needs to stop and turn up
            { //this needs to be separated from the other if statement so that it doesn't run into a freqent error of falling through the floor
                StopMovingLeftAndTurnUp();
            }
            else if (movingBool == true && movingLeftBool == true && transPos.x > 3.1f) //if it hasn't moved far enough left to stop yet
            {
                // The constant +3 on y offsets gravity so the deer does not drag or sink while it
                // is pushed.
                movingForce = new Vector3(-6, 3, 0);

                // Force is only added below the cap, so speed stays near 3.5 sideways and 7 along
                // z.
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            if (movingBool == true && movingUpBool == true && transPos.z >= upZPosition) //for when deer has moved far enough up and needs to stop and turn right
            { //this needs to be separated from the other if statement so that it doesn't run into a freqent error of falling through the floor
                StopMovingUpAndTurnRight();
            }
            else if (movingBool == true && movingUpBool == true && transPos.z < upZPosition) //if it hasn't moved far enough up to stop yet
            {
                movingForce = new Vector3(0, 3, 10);

                if (rb.velocity.z <= 2 * speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            if (movingBool == true && movingRightBool == true && transPos.x >= 4.1f) //for when deer has moved far enough right and needs to stop turn down
            {
                StopMovingRightAndTurnDown();
            }
            else if (movingBool == true && movingRightBool == true && transPos.x < 4.1f) //if it hasn't moved far enough right to stop yet
            {
                movingForce = new Vector3(10, 3, 0);

                if (rb.velocity.x <= 2 * speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            if (movingBool == true && movingDownBool == true && transPos.z <= downZPosition) //for when deer has moved far enough down and needs to stop and turn left
            {
                StopMovingDownAndTurnLeft();
            }
            else if (movingBool == true && movingDownBool == true && transPos.z > downZPosition) //if it hasn't moved far enough down to stop yet
            {
                movingForce = new Vector3(0, 3, -10);

                if (rb.velocity.z >= 2*-speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            // An exact zero vertical speed is taken as resting, and a small upward push keeps the
            // body from settling.
            if (rb.velocity.y == 0)
            {
                rb.AddForce(new Vector3(0, 100, 0));
            }

        }

    }

    /// <summary>
    /// Polled once a second; the obstacle is reset once it is 13 units behind the player or has
    /// dropped below y 0.2.
    /// </summary>
    private void CheckAndReset()
    {
        transPos = transform.position;
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            // Destroying a null or already-destroyed fireGO does nothing, so a reset without a
            // player hit is harmless.
            Destroy(fireGO);

            playerHit = false;

            movingBool = false;
            movingLeftBool = false;
            movingRightBool = false;
            movingUpBool = false;
            movingDownBool = false;

            meshColl.enabled = false;

            // Parks the body; FixedUpdate ignores it while it is kinematic.
            rb.isKinematic = true;

            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
            foreach (string corner in new[] { "StopMovingLeftAndTurnUp", "StopMovingUpAndTurnRight", "StopMovingRightAndTurnDown", "StopMovingDownAndTurnLeft" })
            {
                for (int step = 1; step <= 4; step++)
                {
                    CancelInvoke(corner + step);
                }
            }
        }
    }

    /// <summary>
    /// Each corner stops the body dead, turns it in 30 degree steps about 0.16 s apart, and only
    /// then enables the next leg. The leg flag is cleared first so FixedUpdate cannot call the
    /// corner again while it runs.
    /// </summary>
    private void StopMovingLeftAndTurnUp()
    {
        movingLeftBool = false; //this stops the movement left first 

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
        movingUpBool = true; //this turns on the movement up at the same point as rotating to be upwards
    }


    private void StopMovingUpAndTurnRight()
    {
        movingUpBool = false; //this stops the movement up first 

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
        movingRightBool = true; //this turns on the movement right at the same point as rotating to face right
    }


    private void StopMovingRightAndTurnDown()
    {
        movingRightBool = false; //this stops the movement right first 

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
        movingDownBool = true; //this turns on the movement down at the same point as rotating to face downwards
    }


    private void StopMovingDownAndTurnLeft()
    {
        movingDownBool = false; //this stops the movement down first 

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
        // Closes the loop back to the left leg; movingBool stays true throughout.
        movingLeftBool = true; //this turns on the movement left at the same point as rotating to face left
    }

    private void Explosion(Transform otherObjectTransform)
    {
        // The hidden cube gets its own Rigidbody and is launched; its box collider is kept for
        // only 0.5 s.
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));//instantiate cube for when car explodes

        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
        explosionOfObjectRenderer.enabled = false;

        explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
        explosionOfObjectRB.mass = 5;

        // Scales every force range by half. Example: a default y range of 3800 to 4800 becomes
        // 1900 to 2400.
        float forceScale = 0.5f;
        rand0_x = Random.Range(-150*forceScale, 50*forceScale);
        rand0_y = Random.Range(3800*forceScale, 4800*forceScale);
        rand0_z = Random.Range(1800 * forceScale, 2200*forceScale);

        // Reads the player's steering state at the moment of the hit, so the fling follows where
        // the player was heading. Later checks override earlier ones.
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        if (needToSpeedUp == true)
        {
            rand0_y = Random.Range(5200 * forceScale, 6500 * forceScale);
            rand0_z = Random.Range(2500 * forceScale, 3200 * forceScale);
        }

        if (needToSlowDown == true)
        {
            rand0_y = Random.Range(2500*forceScale, 3500 * forceScale);
            rand0_z = Random.Range(1500 * forceScale, 1700 * forceScale);
        }

        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1000 * forceScale, -700 * forceScale);
        }

        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(200 * forceScale, 300 * forceScale);
        }

        // The force is applied at height 0.15, not at the cube centre, so the cube also spins.
        explosionOfObjectRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
    }

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfObjectBoxCollider.enabled = false;
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
