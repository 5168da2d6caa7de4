/*
 * Moves a figure back and forth along x under physics forces while its rotation is frozen.
 * FixedUpdate pushes it toward +x until x reaches -2.1. A timed chain of Invoke steps then turns
 * it from 90 to 270 degrees, it is pushed back until x reaches -3.1, and a reverse chain turns it
 * around and pauses before it sets off forward again. A hit by the player, a world object or a
 * bullet swaps the capsule for the mesh collider and unfreezes rotation. That stops the patrol,
 * because FixedUpdate and every chain step act only while freezeRotation is true. A player hit
 * also kills the player and leaves a fire that follows the body.
 */
using UnityEngine;

public class GrimReaperDesert : MonoBehaviour
{
    //to set the position of the character
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;

    public Loader loaderRef;

    public GameObject explosion, fire;
    public Rigidbody rb;
    public AudioClip explosionSound, hitSound;

    private GameObject fireGO;

    /// <summary>
    /// movingBool records that the patrol has started; the forward and backward flags pick which
    /// push applies, and both are false while a turn chain runs.
    /// </summary>
    private bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    /// <summary>
    /// Cap on rb.velocity.x checked before each push.
    /// </summary>
    private float speedLimit;
    private bool bulletHit, WOHit;
    private Vector3 transPos;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 2.0f;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if(otherObject.CompareTag (Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            //set the heroe to inactive so as to paint him on the position of the character's
            //placeHolder obj.It has been done so as to work not only wfor normal ,but for eq ,
            //dh and arrow eq heroe too.
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            //Explosion
            transPos = transform.position;
            Instantiate(explosion, new Vector3 (transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            // Fire is spawned here without a null check; only playerHit keeps this branch from
            // repeating.
            fireGO = Instantiate(fire, new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }

        if(otherObject.CompareTag (Loader.airplaneTag) || otherObject.CompareTag (Loader.meteorTag) ||
            otherObject.CompareTag (Loader.WOTag) || otherObject.CompareTag (Loader.WOMoving2Tag) ||
            otherObject.CompareTag (Loader.WOMoving4Tag) ||
            otherObject.CompareTag (Loader.WOMoving6Tag) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            // Polls once per second, after a 1 s delay, until the figure has fallen behind.
            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }

        if(otherObject.CompareTag (Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // The bullet is found by its parent's name through the loader.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            // The bullet branch has its own flag and poller, separate from the world-object
            // branch.
            InvokeRepeating("BulletHitCheckPosition", 1f, 1f);

            bulletHit = true;

            loaderRef.SecretGrimHit();
        }
    }

    /// <summary>
    /// For example, with a player z of 100 this clears when z is below 85. Clearing movingBool
    /// means the patrol restarts from a 90 degree heading if rotation is frozen again.
    /// </summary>
    void WOHitCheckPosition()
    {
        if(transform.position.z < Loader.playerZPositionInt - 15)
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
        if(transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    /// <summary>
    /// Within each step, the threshold test runs before the push test. Once x crosses -2.1,
    /// StopAndTurnAndStartBack clears the forward flag, so no forward push is added in that same
    /// step.
    /// </summary>
    void FixedUpdate()
    {
        if(rb.freezeRotation == true)
        {
            if(movingBool == false)
            {
                // First frozen step: face +x and begin moving forward.
                transform.rotation = Quaternion.Euler(0, 90, 0);

                movingBool = true;
                movingForwardBool = true;
            }

            if(movingBool == true && movingForwardBool == true)
            {
                if(transform.position.x >= -2.1f)
                {
                    StopAndTurnAndStartBack();
                }
            }

            if(movingBool == true && movingForwardBool == true)
            {
                if(transform.position.x < -2.1f)
                {
                    // Forward push has an upward component; pushing stops while x velocity is
                    // above speedLimit.
                    movingForce = new Vector3 (7, 3, 0);
                    if(rb.velocity.x <= speedLimit)
                        rb.AddForce(movingForce);
                }
            }

            if(movingBool == true && movingBackwardBool == true)
            {
                if(transform.position.x <= -3.1f)
                {
                    StartOver();
                }
            }

            if(movingBool == true && movingBackwardBool == true)
            {
                if(transform.position.x > -3.1f)
                {
                    // Backward push, with a larger upward part, under the same x-velocity check.
                    movingForce = new Vector3 (-7, 7, 0);
                    if(rb.velocity.x <= speedLimit)
                        rb.AddForce(movingForce);
                }
            }
        }
    }

    /// <summary>
    /// Stops the body and starts the turn chain: headings 120, 150, 180, 210, 240, 270 with delays
    /// of 0.03 s each, except 0.5 s after 180 and 0.1 s after 270. That makes about 0.75 s before
    /// backward pushing begins. A hit mid-chain ends it, because each step checks freezeRotation.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if(rb.freezeRotation == true)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.03f);
        }
    }

    void StopAndTurnAndStartBack1()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    void StopAndTurnAndStartBack2()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack5", 0.03f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack7", 0.1f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if(rb.freezeRotation == true)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// The reverse chain goes through headings 240 down to 90 in 0.03 s steps, six in all, then
    /// waits 1.25 s. About 1.43 s passes before forward pushing resumes.
    /// </summary>
    void StartOver()
    {
        if(rb.freezeRotation == true)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StartOver1", 0.03f);
        }
    }

    void StartOver1()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver2", 0.03f);
        }
    }

    void StartOver2()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver3", 0.03f);
        }
    }

    void StartOver3()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver4", 0.03f);
        }
    }

    void StartOver4()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver5", 0.03f);
        }
    }

    void StartOver5()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver6", 0.03f);
        }
    }

    void StartOver6()
    {
        if(rb.freezeRotation == true)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StartOver7", 1.25f);
        }
    }

    void StartOver7()
    {
        if(rb.freezeRotation == true)
        {
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// The fire has no parent, so its localPosition is a world position kept 0.05 above the figure.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3 (transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
