/*
 * Makes a yeti walk back and forth along x between -3.1 and -2.1 until something hits it.
 * rb.freezeRotation doubles as the walking flag: FixedUpdate pushes the body only while it is
 * true, and each step of the timed turn chains checks it before doing anything. A player,
 * world-object or bullet contact clears it, which stops the walk and any pending turn step, and
 * swaps the capsule collider for the mesh collider. The player path ends the run and leaves a fire
 * that follows the yeti. The world-object and bullet paths start once-a-second checks that clear
 * their guards once the yeti is 15 units behind the player.
 */
using UnityEngine;

public class YetiPorch1 : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;

    private GameObject fireGO;

    private bool playerHit;
    private bool movingForwardBool;
    private bool movingBackwardBool;
    private bool movingBool;

    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;

    private Vector3 movingForce;

    private float speedLimit;

    private bool bulletHit;
    private bool WOHit;

    private Vector3 transPos;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation is what lets FixedUpdate and the turn chains run, so the walk starts on
        // the first physics step.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 1.5f;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // Each hit swaps to the mesh collider and frees rotation, so the yeti can tumble and
            // the walk stops.
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }

        // The !WOHit guard applies only to WOMoving6Tag; airplane, meteor, WO, WOMoving2 and
        // WOMoving4 contacts enter this branch on every hit.
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || (otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit))
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            InvokeRepeating("WOHitCheckPosition", 1.0f, 1.0f);
            WOHit = true;
        }

        // bulletHit makes SecretYetiHit fire once per cycle; later bullets are ignored until
        // BulletHitCheckPosition clears the flag.
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            InvokeRepeating("BulletHitCheckPosition", 1.0f, 1.0f);
            bulletHit = true;
            loaderRef.SecretYetiHit();
        }
    }

    private void WOHitCheckPosition()
    {
        // Example: with playerZPositionInt 300, the yeti must be below z 285. Clearing movingBool
        // sends the walk back to its first step if rotation is frozen again.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            WOHit = false;
            CancelInvoke("WOHitCheckPosition");
        }
    }

    private void BulletHitCheckPosition()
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

    void FixedUpdate()
    {
        // The walk only runs while rotation is frozen.
        if (rb.freezeRotation)
        {
            // On the first step the yeti faces 90 degrees and starts moving forward.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }

            if (movingBool && movingForwardBool)
            {
                // Only world x is checked, whatever way the yeti faces.
                if (transform.position.x >= -2.1f)
                {
                    StopAndTurnAndStartBack();
                }
                else
                {
                    // The push includes an upward part and is applied only while x velocity is at
                    // most speedLimit (1.5), which caps forward speed.
                    movingForce = new Vector3(5.0f, 3.0f, 0.0f);
                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            if (movingBool && movingBackwardBool)
            {
                // On the way back, x at or below -3.1 ends the leg.
                if (transform.position.x <= -3.1f)
                {
                    StartOver();
                }
                else
                {
                    // The backward push is stronger and lifts more, and it stops once x velocity
                    // falls below -1.5.
                    movingForce = new Vector3(-7.0f, 10.0f, 0.0f);
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing movingForwardBool and zeroing velocity means FixedUpdate adds no force while the
    /// turn chain runs.
    /// </summary>
    private void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;
            // Turn chain timing: 120, 150 and 180 degrees at 0.03, 0.06 and 0.09 s. Upward pushes
            // follow at 0.39 s (with the sound), 0.69 s and 0.99 s, then 210, 240 and 270 degrees
            // at 1.49, 1.52 and 1.55 s, and the backward leg starts at 1.58 s.
            Invoke("StopAndTurnAndStartBack1", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StopAndTurnAndStartBack4", 0.3f);
        }
    }

    private void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            loaderRef.YetiPorchSound(transform.position);
            // Each of the three pushes is 60 units straight up, so the yeti hops in place at the
            // turn.
            rb.AddForce(new Vector3(0.0f, 60.0f, 0.0f));
            Invoke("StopAndTurnAndStartBack5", 0.3f);
        }
    }

    private void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            rb.AddForce(new Vector3(0.0f, 60.0f, 0.0f));
            Invoke("StopAndTurnAndStartBack6", 0.3f);
        }
    }

    private void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            rb.AddForce(new Vector3(0.0f, 60.0f, 0.0f));
            Invoke("StopAndTurnAndStartBack7", 0.5f);
        }
    }

    private void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack8", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack9", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack9()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack10", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack10()
    {
        if (rb.freezeRotation)
        {
            // The last step sets only movingBackwardBool; FixedUpdate then drives the return leg.
            movingBackwardBool = true;
        }
    }

    private void StartOver()
    {
        if (rb.freezeRotation)
        {
            // Clearing movingBackwardBool before the chain stops FixedUpdate from pushing while
            // the yeti turns.
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;
            // The return turn steps 240, 210, 180, 150, 120 and 90 degrees every 0.03 s, reaching
            // 90 at 0.18 s, then waits 1.5 s; forward walking resumes at 1.68 s.
            Invoke("StartOver1", 0.03f);
        }
    }

    private void StartOver1()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver2", 0.03f);
        }
    }

    private void StartOver2()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver3", 0.03f);
        }
    }

    private void StartOver3()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver4", 0.03f);
        }
    }

    private void StartOver4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver5", 0.03f);
        }
    }

    private void StartOver5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver6", 0.03f);
        }
    }

    private void StartOver6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StartOver7", 1.5f);
        }
    }

    private void StartOver7()
    {
        if (rb.freezeRotation)
        {
            // movingBool is still true, so FixedUpdate goes straight to the forward leg without
            // resetting the rotation.
            movingForwardBool = true;
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        // Runs every 0.02 s after the player hit; the fire has no parent, so localPosition is its
        // world position.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}
