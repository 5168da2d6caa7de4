/*
 * Runs the same back-and-forth patrol and hit handling as KidWithSkateboard1, moving between x
 * -3.1 and -2.1 while rotation is frozen and knocked loose by player, obstacle or bullet contact.
 * It is tuned differently: a speed cap of 2, a smaller upward part in the forward push, and longer
 * pauses. At the right bound the turn stops at 180 degrees, asks Loader for a sound and gives an
 * upward kick, then finishes the half turn to 270. Chained Invoke steps and FixedUpdate share only
 * movingForwardBool and movingBackwardBool, and every hit halts both by clearing
 * rb.freezeRotation.
 */
using UnityEngine;

public class LadyWithRollingPin1 : MonoBehaviour
{

    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion, fire;
    public Rigidbody rb;
    public AudioClip explosionSound, hitSound;
    GameObject fireGO;
    bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    MeshCollider meshColl;
    CapsuleCollider capsuleColl;
    Vector3 movingForce;
    float speedLimit;
    bool bulletHit, WOHit;
    Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        // Lower cap than the skateboard variant: velocity.x is held near 2 either way.
        speedLimit = 2.0f;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // Player contact, handled at most once since playerHit is only reset in Start: hides the
        // placeholders, marks the player dead, spawns effects and notifies Loader.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing lets physics tumble the body and stops FixedUpdate and any pending turn
            // step.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            GameObject.Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = GameObject.Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            // The fire follows the body every 0.02 s with no cancel here.
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }
        // Obstacle contact only knocks the character loose and starts the position check.
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            InvokeRepeating("WOHitCheckPosition", 1.0f, 1.0f);
            WOHit = true;
        }
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // The bullet's collider is on a child, so Loader is given the parent's name.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            InvokeRepeating("BulletHitCheckPosition", 1.0f, 1.0f);
            bulletHit = true;
            loaderRef.ShotPersonWithPin();
        }
    }

    void WOHitCheckPosition()
    {
        // Example: with the player at z 40 the flags clear once z < 25, and the next frozen
        // FixedUpdate pass restarts the patrol facing 90.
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

    /// <summary>
    /// Same order rule as the skateboard variant: a bound branch clears its flag before the push
    /// branch below can act.
    /// </summary>
    void FixedUpdate()
    {
        if (rb.freezeRotation)
        {
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }
            if (movingBool && movingForwardBool)
            {
                if (transform.position.x >= -2.1f)
                {
                    StopAndTurnAndStartBack();
                }
            }
            if (movingBool && movingForwardBool)
            {
                if (transform.position.x < -2.1f)
                {
                    // Forward push lifts with 3 instead of 10; the backward push still uses 10.
                    movingForce = new Vector3(7f, 3f, 0);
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
            }
            if (movingBool && movingBackwardBool)
            {
                if (transform.position.x > -3.1f)
                {
                    movingForce = new Vector3(-7f, 10f, 0);
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Waits 0.25 s after stopping; reaching backward motion takes about 2.02 s (0.25 + 0.03 + 0.03
    /// + 0.5 + 1.0 + 0.03 + 0.03 + 0.15).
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
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            // Holds at 180 degrees for 0.5 s before the kick.
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }

    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            // Loader plays the sound at this spot; the single 105-unit upward AddForce in default
            // Force mode acts for one physics step, and the next turn step follows 1 s later.
            loaderRef.LadyWithRollingPinSound(transform.position);
            rb.AddForce(new Vector3(0,105,0));
            Invoke("StopAndTurnAndStartBack5", 1.0f);
        }
    }

    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack7", 0.03f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack8", 0.15f);
        }
    }

    void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            // Backward pushing starts now, facing 270.
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Mirror at the left bound: after 0.25 s it turns from 240 back to 90 in 0.03 s steps, then
    /// waits 1 s before forward motion, about 1.4 s in all.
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
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver2", 0.03f);
        }
    }

    void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver3", 0.03f);
        }
    }

    void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver4", 0.03f);
        }
    }

    void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver5", 0.03f);
        }
    }

    void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver6", 0.03f);
        }
    }

    void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StartOver7", 1.0f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// fireGO has no parent, so its localPosition is its world position.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
