using UnityEngine;

public class GrimReaperSnow : MonoBehaviour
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

    //with bullet hit, speed is like 1f, when higher, nau is kinda fallen back far vertically
    private Vector3 movingForce;
    //if is 2 (when twoD is false -> zero wouldn't work at all), 3 tree doesn't seem to be easily hittable, even with orange. so setting it to max then
    private float speedLimit;
    private bool bulletHit;
    private bool WOHit;

    private Vector3 transPos;
    
    // Start is called before the first frame update
    void Start()
    {
        // Movement in FixedUpdate runs only while rotation is frozen, so this line also starts the
        // pacing.
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true; //for reset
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

    //when player's circle collider as a trigger
    void OnTriggerEnter(Collider otherObject)
    {
        //if player is nau, nearest slope in front, or straight in front of the nau.
        //if circle collide grim -> mesh collider, capsule collider, freezeRotation
        //destroy nau, activate boom anim
        if(otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            //activate mesh collider as trigger, so it wont mess with the forward moving process
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            //freze the originial rotation and let it tumble
            rb.freezeRotation = false;

            //replace nau with blood
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            //spawn the Boom image
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0, 0.02f);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }

        //if hit by the object which has different speed than it.
        if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) ||
        otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) ||
        otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit)
        {
            //activate mesh collider as trigger, so it wont mess with the forward moving process
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            //freze the originial rotation and let it tumble
            rb.freezeRotation = false;
            
            //so that grim would get hit and spin only once
            InvokeRepeating("WOHitCheckPosition", 1, 1);

            WOHit = true;
        }

        //if bullet hit the grim_snow, it needs to tumble.
        if(otherObject.CompareTag(Loader.bulletTag) && !bulletHit)
        {
            //activate mesh collider as trigger, so it wont mess with the forward moving process
            meshColl.enabled = true;
            capsuleColl.enabled = false;

            //freze the originial rotation and let it tumble
            rb.freezeRotation = false;

            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            //so that grim would get hit and spin only once - not here
            InvokeRepeating("BulletHitCheckPosition", 1, 1);

            bulletHit = true;

            //grim is specifically designed for this, every time it gets hits by the bullet
            loaderRef.SecretGrimHit();
        }
    }

    private void WOHitCheckPosition()
    {
        if(transform.position.z < Loader.playerZPositionInt - 15)
        {
            //repeat
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;

            WOHit = false;
            CancelInvoke("WOHitCheckPosition");
        }
    }

    private void BulletHitCheckPosition()
    {
        if(transform.position.z < Loader.playerZPositionInt - 15)
        {
            //repeat
            movingBool = false;
            movingForwardBool = false;
            movingBackwardBool = false;

            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    /// <summary>
    /// Pacing runs between x = -3.1 and x = -2.1: forward pushes +x until x reaches -2.1, then the
    /// turn sequence runs; backward pushes -x until x reaches -3.1, then it turns back.
    /// </summary>
    private void FixedUpdate()
    { 
        //freezeRotation means that grim_snow is in the route.
        if(rb.freezeRotation)
        {
            //set grim initial rotation
            if(!movingBool)
            {
                transform.rotation = Quaternion.Euler(0, 90, 0);
                movingBool = true;
                movingForwardBool = true;
            }
            
            //to change grim's direction
            if(movingBool && movingForwardBool)
            {
                if(transform.position.x >= - 2.1f)
                {
                    // Clearing movingForwardBool at once keeps this from firing again on each
                    // physics step while the turn is pending.
                    StopAndTurnAndStartBack();
                }
            }

            //forward
            if(movingBool && movingForwardBool)
            {
                if(transform.position.x < - 2.1f)
                {
                    movingForce = new Vector3(7, 3, 0);
                    
                    if(rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            //to change grim's direction
            if(movingBool && movingBackwardBool)
            {
                if(transform.position.x <= - 3.1f)
                {
                    StartOver();
                    return;
                }
            }

            //backward
            if(movingBool && movingBackwardBool)
            {
                if(transform.position.x > - 3.1f)
                {
                    movingForce = new Vector3(-7, 7, 0);
                    
                    // Backward velocity is negative, so this check always passes and the backward
                    // push has no speed cap.
                    if(rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each step of the turn re-checks freezeRotation, so a hit partway through stops the sequence
    /// and leaves the reaper to tumble. The full turn from 90° to 270° takes about 0.72 s,
    /// including a 0.5 s pause facing 180°.
    /// </summary>
    private void StopAndTurnAndStartBack()
    {
        if(rb.freezeRotation)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StopAndTurnAndStartBack1", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack1()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack2()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack3()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }
    private void StopAndTurnAndStartBack4()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StopAndTurnAndStartBack5", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack5()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }
    private void StopAndTurnAndStartBack6()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 270, 0);
            Invoke("StopAndTurnAndStartBack7", 0.1f);
        }
    }
    private void StopAndTurnAndStartBack7()
    {
        if(rb.freezeRotation)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// This reverses the turn back to 90°, then waits 1.25 s before moving forward again, about
    /// 1.43 s in all.
    /// </summary>
    private void StartOver()
    {
        if(rb.freezeRotation)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;
            Invoke("StartOver1", 0.03f);
        }
    }
    private void StartOver1()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 240, 0);
            Invoke("StartOver2", 0.03f);
        }
    }
    private void StartOver2()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 210, 0);
            Invoke("StartOver3", 0.03f);
        }
    }
    private void StartOver3()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 180, 0);
            Invoke("StartOver4", 0.03f);
        }
    }
    private void StartOver4()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 150, 0);
            Invoke("StartOver5", 0.03f);
        }
    }
    private void StartOver5()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 120, 0);
            Invoke("StartOver6", 0.03f);
        }
    }
    private void StartOver6()
    {
        if(rb.freezeRotation)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
            Invoke("StartOver7", 1.25f);
        }
    }
    private void StartOver7()
    {
        if(rb.freezeRotation)
        {
            movingForwardBool = true;
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        // Like the cart, this puts a world position into localPosition. No timer in this class
        // stops these repeating calls, so the fire keeps following the reaper.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
