/*
 * Drives a rigidbody around a small rectangle on the ground and reacts to what touches it. The
 * loop runs left along x until x ≤ 3.1, then toward +z, then right until x ≥ 4.1, then toward −z,
 * turning in 30-degree steps at each corner. FixedUpdate pushes the body only while its rotation
 * is frozen and it isn't kinematic, so a hit that unfreezes rotation ends the loop. Player contact
 * also kills the player, spawns an explosion, a following fire and an invisible launched cube, and
 * calls into Loader. CheckAndReset starts with the loop, polls every second and clears all state
 * once the body is far behind the player or has dropped low.
 */
using UnityEngine;

public class Deer1 : MonoBehaviour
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
    /// Fire spawned on player contact. UpdateFireLocation keeps it on this object every 0.02 s
    /// until CheckAndReset destroys it.
    /// </summary>
    private GameObject fireGO;
    private GameObject explosionOfObject;
    /// <summary>
    /// Latches after the first player contact so the death sequence runs once. CheckAndReset clears
    /// it.
    /// </summary>
    private bool playerHit;
    /// <summary>
    /// At most one of the four direction flags is true while a side is travelled. All four are
    /// false during a corner turn, so no force is added then.
    /// </summary>
    private bool movingLeftBool;
    private bool movingRightBool;
    private bool movingUpBool;
    private bool movingDownBool;
    /// <summary>
    /// False means the loop isn't set up yet. The next FixedUpdate with frozen rotation restarts it
    /// from the current position.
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
    /// Z bounds of the loop, taken once from the position where the loop starts.
    /// </summary>
    private float upZPosition;
    private float downZPosition;
    /// <summary>
    /// Extra margin added beyond each z bound, so the turn points sit 0.1 past the raw start z and
    /// start z + 1.75.
    /// </summary>
    private float zBuffer;
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private float rand0_x;
    private float rand0_y;
    private float rand0_z;
    private Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        // The public field is overwritten with this object's own Rigidbody.
        rb = GetComponent<Rigidbody>();
        // Frozen rotation doubles as the sign to FixedUpdate that the loop is running.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 3.5f;
        zBuffer = 0.1f;
        movingBool = false;
        movingLeftBool = false;
        movingRightBool = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // playerHit keeps a second player contact from repeating the death sequence before a
        // reset.
        if (otherObject.CompareTag(Loader.playerTag) && playerHit == false)
        {
            // Swaps the capsule for the mesh collider and unfreezes rotation so the body can
            // tumble. Unfreezing also stops FixedUpdate from adding loop forces.
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            // The fire is created with no parent. The repeating UpdateFireLocation therefore has
            // to carry it along with this object.
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            // Explosion reads transPos, so it must run after transPos is set above.
            Explosion(otherObject.transform);
            playerHit = true;
            loaderRef.DeerRunInto();
        }

        // Contact with these world objects stops the loop the same way, but it leaves the player
        // alone and spawns no effects.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) ||
            otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
        }

        // Bullet hits stop the loop and play the hit sound, with no other effect.
        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
        }
    }//OnTriggerEnter()

    void FixedUpdate()
    {
        // Loop forces apply only while rotation is frozen (no stopping hit yet) and the body is
        // dynamic (no reset yet).
        if (rb.freezeRotation == true && rb.isKinematic == false)
        {
            transPos = transform.position;
            if (movingBool == false)
            {
                // Heading 270 faces −x, the first side of the loop.
                transform.rotation = Quaternion.Euler(0, 270, 0);
                movingBool = true;
                movingLeftBool = true;
                // Example: a start at z = 10 gives an up bound of 11.85 and a down bound of 9.9.
                upZPosition = transPos.z + 1.75f + zBuffer; //This is where the looping animation goes up.
                downZPosition = transPos.z - zBuffer; //This is where the looping animation goes down.
                // The reset poll starts only here, together with the loop.
                InvokeRepeating("CheckAndReset", 1.0f, 1.0f);
            }//if (movingBool == false) 

            // Each side either hands off to a corner turn once its bound is passed or keeps
            // pushing. The push is skipped once velocity along the side exceeds its cap: 3.5 going
            // left, 7 on the other three sides.
            if (movingBool == true && movingLeftBool == true && transPos.x <= 3.1f) //3
            {
                StopMovingLeftAndTurnUp();
            }
            else if (movingBool == true && movingLeftBool == true && transPos.x > 3.1f)
            {
                // Every side's push also carries +3 in y.
                movingForce = new Vector3(-6f, 3f, 0);
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                }//1st if
            }//if (transPos.x <= 3.1f) else if (transPos.x > 3.1f)

            if (movingBool == true && movingUpBool == true && transPos.z >= upZPosition) //4
            {
                StopMovingUpAndTurnRight();
            }
            else if (movingBool == true && movingUpBool == true && transPos.z < upZPosition)
            {
                movingForce = new Vector3(0, 3f, 10f);
                if (rb.velocity.z <= 2f * speedLimit)
                {
                    rb.AddForce(movingForce);
                }//2nd if
            }//if (transPos.z >= upZPosition) else if (transPos.z < upZPosition)

            if (movingBool == true && movingRightBool == true && transPos.x >= 4.1f) //1
            {
                StopMovingRightAndTurnDown();
            }
            else if (movingBool == true && movingRightBool == true && transPos.x < 4.1f)
            {
                movingForce = new Vector3(10f, 3f, 0);
                if (rb.velocity.x <= 2f * speedLimit)
                {
                    rb.AddForce(movingForce);
                }//3rd if
            }//if (transPos.x >= 4.1f) else if (transPos.x < 4.1f)

            if (movingBool == true && movingDownBool == true && transPos.z <= downZPosition) //2
            {
                StopMovingDownAndTurnLeft();
            }
            else if (movingBool == true && movingDownBool == true && transPos.z > downZPosition)
            {
                movingForce = new Vector3(0, 3f, -10f);
                if (rb.velocity.z >= 2f * -speedLimit)
                {
                    rb.AddForce(movingForce);
                }//4th if
            }//if (transPos.z <= downZPosition) else if (transPos.z > downZPosition)

            // A body whose vertical velocity is exactly zero gets a 100-unit upward push, which
            // makes it hop. The exact float test means any small vertical motion skips it.
            if (rb.velocity.y == 0)
            {
                rb.AddForce(new Vector3(0f, 100f, 0));
            }

        }//if (rb.freezeRotation == true)
    }//FixedUpdate()

    /// <summary>
    /// Runs every second once the loop has started.
    /// </summary>
    void CheckAndReset()
    {
        transPos = transform.position;
        // Example: with playerZPositionInt at 50, the reset fires once z drops below 37, or at any
        // z once y falls under 0.2.
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            playerHit = false;
            movingBool = false;
            movingLeftBool = false;
            movingRightBool = false;
            movingUpBool = false;
            movingDownBool = false;
            meshColl.enabled = false;
            // Kinematic stops FixedUpdate's loop until the body is made dynamic again elsewhere.
            rb.isKinematic = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
            // Cancels any pending corner step, such as StopMovingLeftAndTurnUp1, so a turn in
            // progress can't set a direction flag after the reset.
            foreach (string turn in new[] { "StopMovingLeftAndTurnUp", "StopMovingUpAndTurnRight", "StopMovingRightAndTurnDown", "StopMovingDownAndTurnLeft" })
            {
                for (int step = 1; step <= 4; step++)
                {
                    CancelInvoke(turn + step);
                }
            }
        }//if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
    }//CheckAndReset()

    /// <summary>
    /// Each corner is a timed chain. Velocity is zeroed and the current flag cleared, then the
    /// heading moves 30 degrees after each of 0.05 s, 0.03 s and 0.03 s, and the next side's flag
    /// is set 0.05 s later, about 0.16 s in all. Here the heading goes 270→300→330→0, from −x to
    /// +z.
    /// </summary>
    void StopMovingLeftAndTurnUp()
    {
        movingLeftBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingLeftAndTurnUp1", 0.05f);
    }//StopMovingLeftAndTurnUp()

    void StopMovingLeftAndTurnUp1()
    {
        transform.rotation = Quaternion.Euler(0, 300, 0);
        Invoke("StopMovingLeftAndTurnUp2", 0.03f);
    }

    void StopMovingLeftAndTurnUp2()
    {
        transform.rotation = Quaternion.Euler(0, 330, 0);
        Invoke("StopMovingLeftAndTurnUp3", 0.03f);
    }

    void StopMovingLeftAndTurnUp3()
    {
        transform.rotation = Quaternion.Euler(0, 0, 0);
        Invoke("StopMovingLeftAndTurnUp4", 0.05f);
    }

    void StopMovingLeftAndTurnUp4()
    {
        movingUpBool = true;
    }

    /// <summary>
    /// Same chain, with the heading going 0→30→60→90, from +z to +x.
    /// </summary>
    void StopMovingUpAndTurnRight()
    {
        movingUpBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingUpAndTurnRight1", 0.05f);
    }//StopMovingUpAndTurnRight()

    void StopMovingUpAndTurnRight1()
    {
        transform.rotation = Quaternion.Euler(0, 30, 0);
        Invoke("StopMovingUpAndTurnRight2", 0.03f);
    }

    void StopMovingUpAndTurnRight2()
    {
        transform.rotation = Quaternion.Euler(0, 60, 0);
        Invoke("StopMovingUpAndTurnRight3", 0.03f);
    }

    void StopMovingUpAndTurnRight3()
    {
        transform.rotation = Quaternion.Euler(0, 90, 0);
        Invoke("StopMovingUpAndTurnRight4", 0.05f);
    }

    void StopMovingUpAndTurnRight4()
    {
        movingRightBool = true;
    }

    /// <summary>
    /// Same chain, with the heading going 90→120→150→180, from +x to −z.
    /// </summary>
    void StopMovingRightAndTurnDown()
    {
        movingRightBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingRightAndTurnDown1", 0.05f);
    }//StopMovingRightAndTurnDown()

    void StopMovingRightAndTurnDown1()
    {
        transform.rotation = Quaternion.Euler(0, 120, 0);
        Invoke("StopMovingRightAndTurnDown2", 0.03f);
    }

    void StopMovingRightAndTurnDown2()
    {
        transform.rotation = Quaternion.Euler(0, 150, 0);
        Invoke("StopMovingRightAndTurnDown3", 0.03f);
    }

    void StopMovingRightAndTurnDown3()
    {
        transform.rotation = Quaternion.Euler(0, 180, 0);
        Invoke("StopMovingRightAndTurnDown4", 0.05f);
    }

    void StopMovingRightAndTurnDown4()
    {
        movingDownBool = true;
    }

    /// <summary>
    /// Same chain, with the heading going 180→210→240→270, from −z back to −x, which closes the
    /// loop.
    /// </summary>
    void StopMovingDownAndTurnLeft()
    {
        movingDownBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingDownAndTurnLeft1", 0.05f);
    }//StopMovingDownAndTurnLeft()

    void StopMovingDownAndTurnLeft1()
    {
        transform.rotation = Quaternion.Euler(0, 210, 0);
        Invoke("StopMovingDownAndTurnLeft2", 0.03f);
    }

    void StopMovingDownAndTurnLeft2()
    {
        transform.rotation = Quaternion.Euler(0, 240, 0);
        Invoke("StopMovingDownAndTurnLeft3", 0.03f);
    }

    void StopMovingDownAndTurnLeft3()
    {
        transform.rotation = Quaternion.Euler(0, 270, 0);
        Invoke("StopMovingDownAndTurnLeft4", 0.05f);
    }

    void StopMovingDownAndTurnLeft4()
    {
        movingLeftBool = true;
    }

    /// <summary>
    /// Launches a hidden cube from just below and behind this object so it can knock nearby things.
    /// Its box collider is turned off 0.5 s later.
    /// </summary>
    void Explosion(Transform otherObjectTransform)
    {
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
        explosionOfObjectRenderer.enabled = false;
        explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
        explosionOfObjectRB.mass = 5;
        // forceScale halves every range. With no player flags set, x is in [−75, 25], y in [1900,
        // 2400] and z in [900, 1100].
        float forceScale = 0.5f;
        rand0_x = Random.Range(-150 * forceScale, 50 * forceScale);
        rand0_y = Random.Range(3800 * forceScale, 4800 * forceScale);
        rand0_z = Random.Range(1800 * forceScale, 2200 * forceScale);
        needToSpeedUp = PlayerController.needToSpeedUp; //True is one that is hitting.
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        // Later checks overwrite earlier ones. With both speed flags set, the slow-down range
        // wins, and with both turn flags set, the right-turn range wins.
        if (needToSpeedUp == true)
        {
            rand0_y = Random.Range(5200 * forceScale, 6500 * forceScale);
            rand0_z = Random.Range(2500 * forceScale, 3200 * forceScale);
        }
        if (needToSlowDown == true)
        {
            rand0_y = Random.Range(2500 * forceScale, 3500 * forceScale);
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
        // The force is applied at world height 0.15 under the cube's x and z. Where that point is
        // off the centre of mass, the cube also spins.
        explosionOfObjectRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
    }//Explosion()

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfObjectBoxCollider.enabled = false;
    }//RemoveBoxColliderFromExplosion()

    /// <summary>
    /// Fire has no parent, so setting localPosition places it in world space right over this
    /// object.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}//class Deer1
