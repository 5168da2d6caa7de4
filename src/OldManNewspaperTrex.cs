/*
 * Moves a character back and forth along x with physics forces until a trigger hit leaves it to
 * tumble. FixedUpdate pushes it toward x = -2.1, a chain of Invoke steps turns it to face back, it
 * is pushed toward x = -3.1, and a second chain turns it forward again, all gated on
 * rb.freezeRotation. A hit from the player, a world object or a bullet clears that flag and swaps
 * the capsule collider for the mesh collider. Bullet and world-object latches re-arm once the body
 * falls 15 units behind the player on z. Compared with LadyWithRollingPinTrex it pushes more
 * gently and turns in one sweep with no hop.
 */
using UnityEngine;

public class OldManNewspaperTrex : MonoBehaviour {
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion, fire;

    private GameObject fireGO;
    public Rigidbody rb;

    public AudioClip explosionSound, hitSound;

    /// <summary>
    /// Only one of the forward and backward flags is set during a leg, and neither during a turn.
    /// The three hit flags make each kind of hit react once until it is reset.
    /// </summary>
    private bool playerHit, movingForwardBool, movingBackwardBool, movingBool;
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    private float speedLimit;
    private bool bulletHit, WOHit;
    private Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation keeps the body upright and serves as the "not yet hit" test for all
        // movement code.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        // Half of LadyWithRollingPinTrex's limit, so forward pushes stop above velocity.x 1 and
        // backward ones below -1.
        speedLimit = 1f;
        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;
        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // Latched by playerHit: hides the placeholder objects, marks the player dead, and spawns
        // an explosion 0.5 up and a fire 0.05 up that is kept on the body.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // With rotation free, FixedUpdate and each pending turn step stop acting.
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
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
            // First check 1 s after the hit, then each second.
            InvokeRepeating("WOHitCheckPosition", 1, 1);
            WOHit = true;
        }
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // The bullet collider must have a parent transform; that parent's name goes to the
            // loader.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            InvokeRepeating("BulletHitCheckPosition", 1, 1);
            bulletHit = true;
            loaderRef.ShotPersonWithPin();
        }
    }

    /// <summary>
    /// Resets the patrol flags and WOHit once z is more than 15 below the player's (player at 40:
    /// below 25), then stops polling. rb.freezeRotation is not restored here.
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
    /// Same reset, but for bulletHit.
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
            // First physics step: face +x at yaw 90 and begin the forward leg.
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }

            // Clearing movingForwardBool inside StopAndTurnAndStartBack keeps this from firing on
            // each step of the pause.
            if (movingBool && movingForwardBool && transform.position.x >= -2.1f)
            {
                StopAndTurnAndStartBack();
            }
            else if (movingBool && movingForwardBool && transform.position.x < -2.1f)
            {
                // This forward force is weaker than the (-7, 10, 0) used going back.
                movingForce = new Vector3(5f, 3f, 0f);
                // At velocity.x 0.8 the push applies; at 1.2 the body coasts.
                if (rb.velocity.x <= speedLimit)
                {
                    rb.AddForce(movingForce);
                }

            }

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
    /// Turn timeline: 0.3 s still, yaw 120 to 270 in five 0.03 s steps, then 0.25 s until the back
    /// leg, about 0.7 s in all.
    /// </summary>
    void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation)
        {
            movingForwardBool = false;
            // Zeroed so the body holds at the turn point while the turn plays.
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.3f);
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
            Invoke("StopAndTurnAndStartBack4", 0.03f);
        }
    }
    void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack5", 0.03f);
        }
    }
    void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }
    void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack7", 0.25f);
        }
    }

    void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Back-to-forward turn, same timing as LadyWithRollingPinTrex: 0.25 s still, yaw 240 down to
    /// 90 in 0.03 s steps, then 1 s before the forward leg, about 1.4 s in all.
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
            // movingBool stays true, so FixedUpdate goes straight to the forward push.
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// Since fireGO has no parent, setting localPosition puts it 0.05 above the body in world
    /// space.
    /// </summary>
    void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
