/*
 * Drives a character that patrols along the x axis under physics forces until a trigger hit turns
 * it into a loose, tumbling body. While rb.freezeRotation is true, FixedUpdate pushes it toward x
 * = -2.1, a chain of timed Invoke steps turns it round, it is pushed back toward x = -3.1, and a
 * second chain turns it forward again. A hit from the player, a world object or a bullet swaps the
 * capsule collider for the mesh collider and clears freezeRotation. That halts FixedUpdate and
 * makes each pending chain step do nothing.
 */
using UnityEngine;

public class LadyWithRollingPinTrex : MonoBehaviour {

	public GameObject characterPlaceHolderObject,pinsPlaceHolderObject,uniPlaceHolderObject;
	public Loader loaderRef;
	public GameObject explosion,fire;

    private GameObject fireGO;
    public Rigidbody rb;

    public AudioClip explosionSound,hitSound;

    /// <summary>
    /// In the patrol cycle movingForwardBool and movingBackwardBool are never both set, and both
    /// are clear while a turn chain runs. playerHit, bulletHit and WOHit latch each kind of hit so
    /// that repeated trigger entries are ignored.
    /// </summary>
    private bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    /// <summary>
    /// FixedUpdate pushes only while rb.velocity.x is at most this value going forward, or at least
    /// its negative going back.
    /// </summary>
    private float speedLimit;
    private bool bulletHit, WOHit;

    private Vector3 transPos;
    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation keeps the body upright and doubles as the "not yet hit" test in
        // FixedUpdate and in every turn step.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 2f;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    /// <summary>
    /// Three independent checks with separate latches, so a player hit does not block a later
    /// bullet or world-object reaction.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing rotation lets physics tumble the body and stops the patrol, since
            // FixedUpdate and the turn steps act only while rotation is frozen.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            // Starts at once and repeats every 0.02 s so the fire follows the falling body.
            InvokeRepeating("UpdateFireLocation", 0, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }
        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // First check 1 s after the hit, then once each second until the body has fallen
            // behind the player.
            InvokeRepeating("WOHitCheckPosition", 1, 1);
            WOHit = true;
        }
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // The bullet collider must have a parent transform; that parent's name is what the
            // loader receives.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            InvokeRepeating("BulletHitCheckPosition", 1, 1);
            bulletHit = true;
            loaderRef.ShotPersonWithPin();
        }
    }

    /// <summary>
    /// Once z is more than 15 below Loader.playerZPositionInt (player at 100: below 85), clears the
    /// patrol flags and WOHit so a later world-object hit is handled again, then stops polling.
    /// rb.freezeRotation is left as it is.
    /// </summary>
    void WOHitCheckPosition()
    {
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            WOHit = false;
            CancelInvoke("WOHitCheckPosition");
        }
    }

    /// <summary>
    /// Same test and reset as WOHitCheckPosition, but for the bullet latch.
    /// </summary>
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

    void FixedUpdate()
    {
        if (rb.freezeRotation)
        {
            // Runs on the first physics step: face +x at yaw 90 and begin the forward leg.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }

            // StopAndTurnAndStartBack clears movingForwardBool at once, so this fires once per
            // pass instead of on every physics step.
            if (movingBool && movingForwardBool && transform.position.x >= -2.1f)
            {
                StopAndTurnAndStartBack();
            }
            else if (movingBool && movingForwardBool && transform.position.x < -2.1f)
            {
                movingForce = new Vector3(7f, 3f, 0f);
                // With speedLimit 2, a velocity.x of 1.5 gets the (7, 3, 0) push, while at 2.3 the
                // body coasts until it slows to 2.
                if(rb.velocity.x <= speedLimit)
                {
                    rb.AddForce(movingForce);
                }
                
            }

            // Mirror of the forward leg toward x = -3.1, with a larger upward part in the push: 10
            // instead of 3.
            if (movingBool && movingBackwardBool && transform.position.x <= -3.1f)
            {
                StartOver();
            }
            else if (movingBool && movingBackwardBool && transform.position.x > -3.1f)
            {
                movingForce = new Vector3(-7f, 10f, 0f);
                if (rb.velocity.x >= -speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }
        }
        
    }

    /// <summary>
    /// Turn timeline: 0.25 s still, then yaw 120, 150 and 180 at 0.03 s steps. After 0.5 s comes a
    /// sound and an upward push of 105, and after 1 s more yaw 210, 240 and 270, then 0.15 s until
    /// the back leg, about 2.02 s in all. A hit at any point ends the chain.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            // Zeroed so the body holds at the turn point while no force is applied.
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
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }
    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            loaderRef.LadyWithRollingPinSound(transform.position);
            rb.AddForce(new Vector3(0f, 105f, 0f));
            Invoke("StopAndTurnAndStartBack5", 1f);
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
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Back-to-forward turn: 0.25 s still, yaw 240 down to 90 in five 0.03 s steps, then 1 s before
    /// the forward leg, about 1.4 s in all.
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
            Invoke("StartOver7", 1f);
        }
    }

    void StartOver7()
    {
        if (rb.freezeRotation)
        {
            // movingBool stays true, so FixedUpdate resumes the forward push without re-aiming.
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// fireGO was created without a parent, so setting its localPosition places it 0.05 above the
    /// body in world space.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
