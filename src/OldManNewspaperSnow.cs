/*
 * Walks a character back and forth along x using physics forces, turning it in timed steps at each
 * end. A player trigger causes a crash with explosion and fire, while airplane, meteor, WO and
 * bullet tags only knock it loose. FixedUpdate walks only while rotation is frozen, and every
 * delayed turn step checks the same condition, so a hit that unfreezes rotation halts any chain in
 * progress. The WO and bullet hits each set a flag that a once-per-second check clears once the
 * character is more than 15 units behind Loader.playerZPositionInt.
 */
using UnityEngine;
using UnityEngine.UI;

public class OldManNewspaperSnow : MonoBehaviour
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
    /// <summary>
    /// Keeps the player crash to a single run; this class only ever sets it.
    /// </summary>
    private bool playerHit;
    private bool movingForwardBool;
    private bool movingBackwardBool;
    private bool movingBool;
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    private float speedLimit;
    /// <summary>
    /// bulletHit and WOHit each allow their branch once, until the matching position check clears
    /// them.
    /// </summary>
    private bool bulletHit;
    private bool WOHit;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        // Cap on x speed for both directions of the walk.
        speedLimit = 1f;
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
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing rotation stops FixedUpdate's walk and every pending turn step.
            rb.freezeRotation = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // The fire has no parent, so UpdateFireLocation moves it onto the character every 0.02
            // s.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            playerHit = true;
        }

        if ((otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)) && !WOHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            
            // Checks once per second, starting after 1 s, whether the character is far enough
            // behind to clear the flags.
            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }

        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            // Requires the bullet's collider to have a parent transform; the Loader receives that
            // parent's name.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            InvokeRepeating("BulletHitCheckPosition", 1f, 1f);

            bulletHit = true;

            loaderRef.ShotPersonWithPin();
        }
    }

    private void WOHitCheckPosition()
    {
        // Example: with playerZPositionInt 100, the reset happens once z drops below 85; until
        // then the check keeps repeating.
        if (transform.position.z < (Loader.playerZPositionInt - 15))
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
        if (transform.position.z < (Loader.playerZPositionInt - 15))
        {
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;
            bulletHit = false;

            CancelInvoke("BulletHitCheckPosition");
        }
    }

    private void FixedUpdate()
    {
        // The first walking frame faces 90 degrees (+x) and starts forward.
        if (rb.freezeRotation)
        {
            if (!movingBool)
            {
                transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                
                movingBool = true;
                movingForwardBool = true;
            }

            // Forward ends at x >= -2.1 and backward ends at x <= -3.1, so the walk spans one
            // unit.
            if (movingBool && movingForwardBool && (transform.position.x >= -2.1f))
            {
                StopAndTurnAndStartBack();
            }
            else if (movingBool && movingForwardBool && (transform.position.x < -2.1f))
            {
                movingForce = new Vector3(5f, 3f, 0f);

                // Force is added only while x speed is at most 1; the backward push lifts with 10
                // instead of 3.
                if (rb.velocity.x <= speedLimit)
                {
                    rb.AddForce(movingForce);
                }
            }

            if (movingBool && movingBackwardBool && (transform.position.x <= -3.1f))
            {
                StartOver();
            }
            else if (movingBool && movingBackwardBool && (transform.position.x > -3.1f))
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
    /// Far-end turn: stop, wait 0.3 s, then rotate from 120 to 270 degrees in 30-degree steps 0.03
    /// s apart. The walk back starts 0.25 s after the last step, 0.7 s in all.
    /// </summary>
    private void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation) { 
        movingForwardBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StopAndTurnAndStartBack1", 0.3f);
        }
    }
    private void StopAndTurnAndStartBack1()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 120f, 0f);
        Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 150f, 0f);
        Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        Invoke("StopAndTurnAndStartBack4", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 210f, 0f);
        Invoke("StopAndTurnAndStartBack5", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 240f, 0f);
        Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        Invoke("StopAndTurnAndStartBack7", 0.25f);
        }
    }
    private void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation) { 
        movingBackwardBool = true;
        }
    }
    /// <summary>
    /// Near-end turn: wait 0.25 s, rotate from 240 down to 90 degrees, then wait 1 s before walking
    /// forward, 1.4 s in all.
    /// </summary>
    private void StartOver()
    {
        if (rb.freezeRotation) { 
        movingBackwardBool = false;
        rb.velocity = Vector3.zero;
        Invoke("StartOver1", 0.25f);
        }
    }
    private void StartOver1()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 240f, 0f);
        Invoke("StartOver2", 0.03f);
        }
    }
    private void StartOver2()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 210f, 0f);
        Invoke("StartOver3", 0.03f);
        }
    }
    private void StartOver3()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        Invoke("StartOver4", 0.03f);
        }
    }
    private void StartOver4()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 150f, 0f);
        Invoke("StartOver5", 0.03f);
        }
    }
    private void StartOver5()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 120f, 0f);
        Invoke("StartOver6", 0.03f);
        }
    }
    private void StartOver6()
    {
        if (rb.freezeRotation) { 
        transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Invoke("StartOver7", 1f);
        }
    }
    private void StartOver7()
    {
        if (rb.freezeRotation) { 
        movingForwardBool = true;
        }
    }

    /// <summary>
    /// fireGO has no parent, so localPosition here is its world position, 0.05 above the character.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
