/*
 * Drives a segway around a small rectangle with physics forces and reacts to hits. While its
 * rotation is frozen and the Rigidbody is not kinematic, FixedUpdate pushes it left, up, right and
 * down in turn. Reaching each edge calls a StopMoving method that zeroes velocity, and a chain of
 * Invoke steps then turns it 90 degrees in 30 degree steps before raising the next direction flag.
 * Contact from the player, a moving world object or a bullet unfreezes rotation and swaps in the
 * mesh collider, which ends the loop; a player contact also kills the player and launches a hidden
 * cube through Explosion. CheckAndReset, polled each second, makes the segway kinematic again once
 * it is 13 units behind the player or below 0.2 in height.
 */
using UnityEngine;

public class Segway : MonoBehaviour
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
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private float rand0_x;
    private float rand0_y;
    private float rand0_z;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation doubles as the driving switch: FixedUpdate only applies forces while it
        // is true, and every kind of hit clears it.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        // Caps speed: the leftward force stops once speed reaches 3.5 units per second, and the
        // other three directions stop at twice that, 7.
        speedLimit = 3.5f;
        // Widens the loop's z range by 0.1 at each end, so the segway goes slightly past each z
        // edge before it turns.
        zBuffer = 0.1f;
        movingBool = false;
        movingLeftBool = false;
        movingRightBool = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        // If player hit the segway while its moving, then turn on the mesh collider of the segway.
        if (otherObject.CompareTag(Loader.playerTag) && (playerHit == false))
        {
            // The mesh collider replaces the capsule so the crashed segway collides by its real
            // shape. Unfreezing rotation lets it tumble and also stops FixedUpdate's driving.
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            // Must be read before Explosion runs, because Explosion places its cube from transPos.
            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0f, 0f));
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();
            Explosion(otherObject.transform);
            playerHit = true;
        }
        // Other moving bodies only end the driving loop; they do not kill the player or spawn
        // anything.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
        }
        // Bullets, including those tagged after the player died, also end the loop, and each
        // contact plays the hit sound.
        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
        }
    }

    // Force applied to the rigidbody of the segway when it moves.
    void FixedUpdate()
    {
        // If the segway is moving, apply forces
        if (rb.freezeRotation == true && rb.isKinematic == false)
        {
            transPos = transform.position;
            // On the first driving step of a run, the segway faces left (270 degrees) and fixes
            // the loop's z edges from its current z. Example: starting at z 20 gives upZPosition
            // 21.85 and downZPosition 19.9.
            if (movingBool == false)
            {
                transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                movingBool = true;
                movingLeftBool = true;
                upZPosition = transPos.z + 1.75f + zBuffer;
                downZPosition = transPos.z - zBuffer;
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }
            //Handle Left Movement
            if ((movingBool == true) && (movingLeftBool == true) && (transPos.x <= 3.1f))
            {
                StopMovingLeftAndTurnUp();
            }
            else if ((movingBool == true) && (movingLeftBool == true) && (transPos.x > 3.1f))
            {
                // Every driving force also has a small upward y part. Force is only added while
                // speed is under the cap; here it is added until velocity.x reaches -3.5.
                movingForce = new Vector3(-6f, 3f, 0f);
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }
            //Handle Up Movement
            if ((movingBool == true) && (movingUpBool == true) && (transPos.z >= upZPosition))
            {
                StopMovingUpAndTurnRight();
            }
            else if ((movingBool == true) && (movingUpBool == true) && (transPos.z < upZPosition))
            {
                movingForce = new Vector3(0f, 3f, 10f);
                if (rb.velocity.z <= (2 * speedLimit))
                {
                    rb.AddForce(movingForce);
                }
            }
            //Handle Right Movement
            if ((movingBool == true) && (movingRightBool == true) && (transPos.x >= 4.1f))
            {
                StopMovingRightAndTurnDown();
            }
            else if ((movingBool == true) && (movingRightBool == true) && (transPos.x < 4.1f))
            {
                movingForce = new Vector3(10f, 3f, 0f);
                if (rb.velocity.x <= (2 * speedLimit))
                {
                    rb.AddForce(movingForce);
                }
            }
            //Handle Down Movement
            if ((movingBool == true) && (movingDownBool == true) && (transPos.z <= downZPosition))
            {
                StopMovingDownAndTurnLeft();
            }
            else if ((movingBool == true) && (movingDownBool == true) && (transPos.z > downZPosition))
            {
                movingForce = new Vector3(0f, 3f, -10f);
                if (rb.velocity.z >= (2 * -speedLimit))
                {
                    rb.AddForce(movingForce);
                }
            }
            // Only a vertical velocity of exactly 0 gets the extra upward push of 100, so it is
            // not added while the body is rising or falling.
            if (rb.velocity.y == 0f)
            {
                rb.AddForce(new Vector3(0f, 100f, 0f));
            }
        }
    }

    void CheckAndReset()
    {
        transPos = transform.position;
        // Example: with playerZPositionInt at 100, this resets once z is below 87, or at any z
        // once the segway drops below 0.2.
        if (transPos.z < (Loader.playerZPositionInt - 13) || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            playerHit = false;
            movingBool = false;
            movingLeftBool = false;
            movingRightBool = false;
            movingUpBool = false;
            movingDownBool = false;
            meshColl.enabled = false;
            // Making the body kinematic stops FixedUpdate's driving; fire tracking and every
            // queued turn step are cancelled below.
            rb.isKinematic = true;
            CancelInvoke("UpdateFireLocation");
            // Builds the name of each turn step, from StopMovingLeftAndTurnUp1 to
            // StopMovingDownAndTurnLeft4, so no queued step can rotate the segway or raise a
            // direction flag after the reset.
            foreach (string turn in new[] { "StopMovingLeftAndTurnUp", "StopMovingUpAndTurnRight", "StopMovingRightAndTurnDown", "StopMovingDownAndTurnLeft" })
            {
                for (int i = 1; i <= 4; i++)
                {
                    CancelInvoke(turn + i);
                }
            }

            CancelInvoke("CheckAndReset");
        }
    }

    /// <summary>
    /// Each turn takes 0.05 + 0.03 + 0.03 + 0.05 = 0.16 seconds. Velocity is zeroed first, the
    /// rotation then steps through 300, 330 and 0 degrees, and only the last step enables upward
    /// driving.
    /// </summary>
    void StopMovingLeftAndTurnUp()
    {
        movingLeftBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingLeftAndTurnUp1", 0.05f);
    }

    void StopMovingLeftAndTurnUp1()
    {
        transform.rotation = Quaternion.Euler(0f, 300f, 0f);
        Invoke("StopMovingLeftAndTurnUp2", 0.03f);
    }

    void StopMovingLeftAndTurnUp2()
    {
        transform.rotation = Quaternion.Euler(0f, 330f, 0f);
        Invoke("StopMovingLeftAndTurnUp3", 0.03f);
    }

    void StopMovingLeftAndTurnUp3()
    {
        transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        Invoke("StopMovingLeftAndTurnUp4", 0.05f);
    }

    void StopMovingLeftAndTurnUp4()
    {
        movingUpBool = true;
    }

    /// <summary>
    /// Same pattern, turning from up (0 degrees) to right through 30, 60 and 90 degrees.
    /// </summary>
    void StopMovingUpAndTurnRight()
    {
        movingUpBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingUpAndTurnRight1", 0.05f);
    }

    void StopMovingUpAndTurnRight1()
    {
        transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Invoke("StopMovingUpAndTurnRight2", 0.03f);
    }

    void StopMovingUpAndTurnRight2()
    {
        transform.rotation = Quaternion.Euler(0f, 60f, 0f);
        Invoke("StopMovingUpAndTurnRight3", 0.03f);
    }

    void StopMovingUpAndTurnRight3()
    {
        transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Invoke("StopMovingUpAndTurnRight4", 0.05f);
    }

    void StopMovingUpAndTurnRight4()
    {
        movingRightBool = true;
    }

    /// <summary>
    /// Same pattern, turning from right to down through 120, 150 and 180 degrees.
    /// </summary>
    void StopMovingRightAndTurnDown()
    {
        movingRightBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingRightAndTurnDown1", 0.05f);
    }

    void StopMovingRightAndTurnDown1()
    {
        transform.rotation = Quaternion.Euler(0f, 120f, 0f);
        Invoke("StopMovingRightAndTurnDown2", 0.03f);
    }

    void StopMovingRightAndTurnDown2()
    {
        transform.rotation = Quaternion.Euler(0f, 150f, 0f);
        Invoke("StopMovingRightAndTurnDown3", 0.03f);
    }

    void StopMovingRightAndTurnDown3()
    {
        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        Invoke("StopMovingRightAndTurnDown4", 0.05f);
    }

    void StopMovingRightAndTurnDown4()
    {
        movingDownBool = true;
    }

    /// <summary>
    /// Same pattern, turning from down back to left through 210, 240 and 270 degrees, which closes
    /// the loop.
    /// </summary>
    void StopMovingDownAndTurnLeft()
    {
        movingDownBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopMovingDownAndTurnLeft1", 0.05f);
    }

    void StopMovingDownAndTurnLeft1()
    {
        transform.rotation = Quaternion.Euler(0f, 210f, 0f);
        Invoke("StopMovingDownAndTurnLeft2", 0.03f);
    }

    void StopMovingDownAndTurnLeft2()
    {
        transform.rotation = Quaternion.Euler(0f, 240f, 0f);
        Invoke("StopMovingDownAndTurnLeft3", 0.03f);
    }

    void StopMovingDownAndTurnLeft3()
    {
        transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        Invoke("StopMovingDownAndTurnLeft4", 0.05f);
    }

    void StopMovingDownAndTurnLeft4()
    {
        movingLeftBool = true;
    }

    private void Explosion(Transform otherObjectTransform)
    {
        // The cube spawns slightly below and behind the segway. It is hidden and given a Rigidbody
        // of mass 5 so the push below can fling it.
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.1f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
        explosionOfObjectRenderer.enabled = false;
        explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
        explosionOfObjectRB.mass = 5f;
        // Halves every range, so the default push is x in -75 to 25, y in 1900 to 2400 and z in
        // 900 to 1100.
        float forceModifier0 = 0.5f;
        rand0_x = Random.Range(-150f * forceModifier0, 50f * forceModifier0);
        rand0_y = Random.Range(3800f * forceModifier0, 4800f * forceModifier0);
        rand0_z = Random.Range(1800f * forceModifier0, 2200f * forceModifier0);
        // The player's current steering state picks the ranges. Later checks overwrite earlier
        // ones, so if both speed flags are set the slow-down range wins, and if both rotation
        // flags are set the right range wins.
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        if (needToSpeedUp == true)
        {
            rand0_y = Random.Range(5200f * forceModifier0, 6500f * forceModifier0);
            rand0_z = Random.Range(2500f * forceModifier0, 3200f * forceModifier0);
        }
        if (needToSlowDown == true)
        {
            rand0_y = Random.Range(2500f * forceModifier0, 3500f * forceModifier0);
            rand0_z = Random.Range(1500f * forceModifier0, 1700f * forceModifier0);
        }
        if (needToBeRotatedLeft == true)
        {
            rand0_x = Random.Range(-1000f * forceModifier0, -700f * forceModifier0);
        }
        if (needToBeRotatedRight == true)
        {
            rand0_x = Random.Range(200f * forceModifier0, 300f * forceModifier0);
        }
        // The force is applied at height 0.15, not at the cube's centre. Whenever the cube's
        // centre sits at another height, the push also makes it spin.
        explosionOfObjectRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
    }

    /// <summary>
    /// Runs 0.5 seconds after the cube spawns, so the cube only collides during the start of its
    /// flight.
    /// </summary>
    void RemoveBoxColliderFromExplosion()
    {
        explosionOfObjectBoxCollider.enabled = false;
    }

    /// <summary>
    /// Called every 0.02 seconds to keep the fire 0.05 above the segway. The fire has no parent, so
    /// localPosition is its world position.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
