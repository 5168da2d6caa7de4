/*
 * Moves a character back and forth along x between -3.1 and -2.1 while its Rigidbody rotation
 * stays frozen, and turns it into a loose physics body when something hits it. FixedUpdate pushes
 * it with capped forces and starts a chained Invoke sequence at each bound that spins it in
 * 30-degree steps. The sequences and FixedUpdate talk only through movingForwardBool and
 * movingBackwardBool. Every hit clears rb.freezeRotation, which stops FixedUpdate's driving and
 * makes each pending turn step return without scheduling the next. A player hit also triggers
 * death effects and notifies Loader; obstacle and bullet hits start a once-a-second check that
 * clears the motion flags once the body is 15 units behind the player's z.
 */
using UnityEngine;

public class KidWithSkateboard1 : MonoBehaviour
{
    
    /// <summary>
    /// Hidden on the first player contact and not touched anywhere else here.
    /// </summary>
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion, fire;
    public Rigidbody rb;
    public AudioClip explosionSound, hitSound;
    GameObject fireGO;
    /// <summary>
    /// playerHit latches after the first player contact and is only cleared in Start. movingBool
    /// means a patrol has begun; movingForwardBool and movingBackwardBool pick which FixedUpdate
    /// branch pushes, and both are false while a turn sequence runs.
    /// </summary>
    bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    /// <summary>
    /// The capsule collider is used while patrolling; every hit swaps it for the mesh collider so
    /// the tumbling body collides using its mesh.
    /// </summary>
    MeshCollider meshColl;
    CapsuleCollider capsuleColl;
    Vector3 movingForce;
    /// <summary>
    /// Cap on velocity.x in either direction, checked before each push; set to 3 in Start.
    /// </summary>
    float speedLimit;
    /// <summary>
    /// Set by an obstacle or bullet hit and cleared by the matching position check, so each kind of
    /// hit runs at most one repeating check at a time.
    /// </summary>
    bool bulletHit, WOHit;
    Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation doubles as the patrolling flag: FixedUpdate and every turn step act only
        // while it is true.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 3.0f;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // Player contact, handled at most once since playerHit is only reset in Start: hides the
        // placeholders, marks the player dead, spawns explosion and fire, plays the sound and
        // tells Loader.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing lets physics tumble the body and also stops FixedUpdate and any pending
            // turn step from moving it.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            GameObject.Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // Fire sits 0.05 above the body, rotated 270 degrees about x, while the explosion sits
            // 0.5 above.
            fireGO = GameObject.Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            // Every 0.02 s the fire is moved to follow the falling body; nothing here cancels this
            // repeat.
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }
        // Any of these obstacle tags knocks the character loose; unlike a player hit, nothing is
        // hidden or spawned.
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // First check one second after the hit, then every second until the body falls behind
            // the player.
            InvokeRepeating("WOHitCheckPosition", 1.0f, 1.0f);
            WOHit = true;
        }
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // The bullet's collider is on a child object, so Loader is given the parent's name to
            // find the bullet.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            InvokeRepeating("BulletHitCheckPosition", 1.0f, 1.0f);
            bulletHit = true;
            loaderRef.ShotPersonWithPin();
        }
    }

    void WOHitCheckPosition()
    {
        // Example: with Loader.playerZPositionInt at 100 the threshold is 85, so the check ends
        // once z drops below 85. Clearing all three motion flags makes the next FixedUpdate pass
        // that runs with rotation frozen start a fresh patrol facing 90 degrees, and clearing
        // WOHit lets a later obstacle hit register.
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
        // Same threshold as WOHitCheckPosition; clearing bulletHit lets another bullet hit
        // register.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    /// <summary>
    /// Branches run in order in one pass; each bound branch clears its direction flag before the
    /// push branch below it is reached, so a step that reaches a bound never also pushes.
    /// </summary>
    void FixedUpdate()
    {
        if (rb.freezeRotation)
        {
            // First pass after Start or after a position check: face 90 degrees and head forward.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }
            if (movingBool && movingForwardBool)
            {
                // Right bound: at x >= -2.1 the turn sequence starts, and since it clears
                // movingForwardBool at once, this fires only once per arrival.
                if (transform.position.x >= -2.1f)
                {
                    StopAndTurnAndStartBack();
                }
            }
            if (movingBool && movingForwardBool)
            {
                if (transform.position.x < -2.1f)
                {
                    movingForce = new Vector3(7f, 10f, 0);
                    // Velocity is checked before pushing, so velocity.x can pass 3 by one step's
                    // gain; only x is capped, and the upward 10 is added with each push.
                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
            if (movingBool && movingBackwardBool)
            {
                // Left bound at -3.1 starts the return sequence, giving a patrol range one unit
                // wide.
                if (transform.position.x <= -3.1f)
                {
                    StartOver();
                }
            }
            if (movingBool && movingBackwardBool)
            {
                if (transform.position.x > -3.1f)
                {
                    movingForce = new Vector3(-7f, 10f, 0);
                    // Mirror of the forward cap: pushes only while velocity.x is at least -3.
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Zeroing velocity stops the body, then 18 steps 0.02 s apart turn it 30 degrees each, from
    /// 120 round through 0 to 270, one and a half turns; both direction flags stay false for about
    /// 0.38 s.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        // Each step checks frozen rotation, so a hit mid-sequence ends the chain.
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
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack2", 0.02f);
        }
    }

    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack3", 0.02f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StopAndTurnAndStartBack4", 0.02f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack5", 0.02f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack6", 0.02f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack7", 0.02f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 300, 0);
            Invoke("StopAndTurnAndStartBack8", 0.02f);
        }
    }

    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 330, 0);
            Invoke("StopAndTurnAndStartBack9", 0.02f);
        }
    }

    void StopAndTurnAndStartBack9()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
            Invoke("StopAndTurnAndStartBack10", 0.02f);
        }
    }

    void StopAndTurnAndStartBack10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 30, 0);
            Invoke("StopAndTurnAndStartBack11", 0.02f);
        }
    }

    void StopAndTurnAndStartBack11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 60, 0);
            Invoke("StopAndTurnAndStartBack12", 0.02f);
        }
    }

    void StopAndTurnAndStartBack12()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StopAndTurnAndStartBack13", 0.02f);
        }
    }

    void StopAndTurnAndStartBack13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack14", 0.02f);
        }
    }

    void StopAndTurnAndStartBack14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack15", 0.02f);
        }
    }

    void StopAndTurnAndStartBack15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StopAndTurnAndStartBack16", 0.02f);
        }
    }

    void StopAndTurnAndStartBack16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack17", 0.02f);
        }
    }

    void StopAndTurnAndStartBack17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack18", 0.02f);
        }
    }

    void StopAndTurnAndStartBack18()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack19", 0.02f);
        }
    }

    void StopAndTurnAndStartBack19()
    {
        if (rb.freezeRotation)
        {
            // Backward pushing starts only now, with the character facing 270 degrees.
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Mirror at the left bound, turning the other way from 240 down through 0 to 90 in 30-degree
    /// steps, so it ends facing 90 as at the start.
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
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver2", 0.02f);
        }
    }

    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver3", 0.02f);
        }
    }

    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver4", 0.02f);
        }
    }

    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver5", 0.02f);
        }
    }

    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver6", 0.02f);
        }
    }

    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StartOver7", 0.02f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 60, 0);
            Invoke("StartOver8", 0.02f);
        }
    }

    void StartOver8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 30, 0);
            Invoke("StartOver9", 0.02f);
        }
    }

    void StartOver9()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
            Invoke("StartOver10", 0.02f);
        }
    }

    void StartOver10()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 330, 0);
            Invoke("StartOver11", 0.02f);
        }
    }

    void StartOver11()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 300, 0);
            Invoke("StartOver12", 0.02f);
        }
    }

    void StartOver12()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StartOver13", 0.02f);
        }
    }

    void StartOver13()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver14", 0.02f);
        }
    }

    void StartOver14()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver15", 0.02f);
        }
    }

    void StartOver15()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver16", 0.02f);
        }
    }

    void StartOver16()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver17", 0.02f);
        }
    }

    void StartOver17()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver18", 0.02f);
        }
    }

    void StartOver18()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            // One-second pause facing 90 before forward pushing resumes; the whole return takes
            // about 1.36 s.
            Invoke("StartOver19", 1.0f);
        }
    }

    void StartOver19()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = true;
        }
    }
    
    /// <summary>
    /// fireGO was instantiated without a parent, so setting its localPosition places it in world
    /// space next to the body.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
