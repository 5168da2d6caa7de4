/*
 * Drives a pug that trots back and forth along x between about -3.1 and -2.1 and reacts to
 * collisions. While rotation is frozen, FixedUpdate pushes it toward +x until x reaches -2.1; then
 * the StopAndTurnAndStartBack chain turns it, barks and hops, and it heads back toward -x. At -3.1
 * the StartOver chain turns it round again. Every chain step checks for frozen rotation, so any
 * trigger that unfreezes rotation breaks the sequence at the next step. Player, obstacle and
 * bullet hits each play a whine 0.4 s later.
 */
using UnityEngine;

public class PugPorch : MonoBehaviour
{
    //Regular Objects
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    //References
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;

    //Sound
    public AudioClip explosionSound;
    public AudioClip hitSound;
    public AudioClip pugWhineSound;

    private GameObject fireGO;
    /// <summary>
    /// Once set, further player triggers are ignored.
    /// </summary>
    private bool playerHit;
    
    //Moving booleans
    private bool movingForwardBool;
    private bool movingBackwardBool;
    /// <summary>
    /// False makes the next frozen-rotation FixedUpdate face +x and begin the forward leg.
    /// </summary>
    private bool movingBool;

    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    /// <summary>
    /// Cap of 2 on x speed in both directions.
    /// </summary>
    private float speedLimit;

    /// <summary>
    /// Guards for the bullet and obstacle branches. Each stops another contact from scheduling a
    /// second repeating position check, and that check clears the guard.
    /// </summary>
    private bool bulletHit;
    private bool WOHit;

    
    Vector3 transPos;

	// Use this for initialization
	void Start ()
    {
        // GetComponent replaces whatever Rigidbody was assigned in the inspector; frozen rotation
        // marks the pug as walking.
        rb = GetComponent<Rigidbody>();
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = this.GetComponent<MeshCollider>();
        capsuleColl = this.GetComponent<CapsuleCollider>();
        speedLimit = 2f;

        movingBool = false;
        movingForwardBool = false;
        movingBackwardBool = false;

        bulletHit = false;
        WOHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        //if the animal hits the player
        if ((otherObject.CompareTag(Loader.playerTag)) && (!playerHit))
        {
            //activate a different collider
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            // Unfreezing rotation halts FixedUpdate's walk and makes every pending turn step do
            // nothing.
            rb.freezeRotation = false;

            //temporarily remove the placeholder models
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            
            //set a boolean in the player script so the player can't keep driving
            PlayerController.playerDead = true;

            transPos = this.transform.position;

            //blow it up!
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), this.transform.rotation);
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

            //play the explosion sound
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            //remove pins and uni
            loaderRef.playerDiedInstantiatePinsAndUni();

            // The whine plays 0.4 s after the explosion sound.
            Invoke("PugWhine", 0.4f);

            playerHit = true;
        }
        //if the pug hits something else
        if (((otherObject.CompareTag(Loader.meteorTag)) || (otherObject.CompareTag(Loader.WOTag)) || (otherObject.CompareTag(Loader.WOMoving2Tag)) || (otherObject.CompareTag(Loader.WOMoving4Tag)) || (otherObject.CompareTag(Loader.WOMoving6Tag))) && (!WOHit))
        {
            //activate a different collider
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            Invoke("PugWhine", 0.4f);

            InvokeRepeating("WOHitCheckPosition", 1f, 1f);

            WOHit = true;
        }
        //if the pug is hit by a bullet
        if ((otherObject.CompareTag(Loader.bulletTag)) && (!bulletHit))
        {
            //activate a different collider
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;

            //remove the bullet
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, this.transform.position);

            InvokeRepeating("BulletHitCheckPosition", 1f, 1f);

            Invoke("PugWhine", 0.4f);

            bulletHit = true;
        }
    }

    private void PugWhine()
    {
        AudioSource.PlayClipAtPoint(pugWhineSound, transform.position);
    }

    /// <summary>
    /// Compares against the loader's integer player z. Clearing the flags makes a later
    /// frozen-rotation FixedUpdate start the walk over facing +x.
    /// </summary>
    private void WOHitCheckPosition()
    {
        if (this.transform.position.z < Loader.playerZPositionInt - 15)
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
        // Uses the live player transform rather than the loader's integer z, with the same 15-unit
        // margin.
        if (this.transform.position.z < loaderRef.player.position.z - 15)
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
        // Only frozen rotation is checked here; there is no kinematic test.
        if (rb.freezeRotation == true)
        {
            if (movingBool == false)
            {
                //start moving right
                this.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                movingBool = true;
                movingForwardBool = true;
            }

            if ((movingBool == true) && (movingForwardBool == true))
            { 
                //if moving right and he has arrived on the other side of the highway then turn around
                if (this.transform.position.x >= -2.1)
                {
                    StopAndTurnAndStartBack();
                }
                else if ((movingBool == true) && (movingForwardBool == true) && (this.transform.position.x < -2.1f))
                {
                    movingForce = new Vector3(7f, 3f, 0f);
                    if (rb.velocity.x <= speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }

            if ((movingBool == true) && (movingBackwardBool == true))
            {
                //if moving left and he has arrived back at the other side of the highway then turn around
                if (this.transform.position.x <= -3.1f)
                {
                    StartOver();
                }
                else if ((movingBool == true) && (movingBackwardBool == true) && (this.transform.position.x > -3.1f))
                {
                    movingForce = new Vector3(-7f, 10f, 0f);
                    if (rb.velocity.x >= -speedLimit)
                    {
                        rb.AddForce(movingForce);
                    }
                }
            }
        }
        
    }

    /// <summary>
    /// Clearing movingForwardBool at once stops FixedUpdate calling this again. The chain then
    /// pauses 0.25 s, rotates to 120, 150 and 180 degrees 0.03 s apart, barks and hops 0.5 s later,
    /// rotates to 210, 240 and 270 after another 1 s, and sets movingBackwardBool 0.15 s after
    /// that, about 2 s in all.
    /// </summary>
    private void StopAndTurnAndStartBack()
    {
        if (rb.freezeRotation == true)
        {
            movingForwardBool = false;
            rb.velocity = Vector3.zero;

            Invoke("StopAndTurnAndStartBack1", 0.25f);
        }
    }

    private void StopAndTurnAndStartBack1()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 120f, 0f);
            Invoke("StopAndTurnAndStartBack2", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack2()
    {
        if (rb.freezeRotation == true)
        { 
            this.transform.rotation = Quaternion.Euler(0f, 150f, 0f);
            Invoke("StopAndTurnAndStartBack3", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack3()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Invoke("StopAndTurnAndStartBack4", 0.5f);
        }
    }

    private void StopAndTurnAndStartBack4()
    {
        if (rb.freezeRotation == true)
        {
            loaderRef.PugBark(this.transform.position);
            // Single upward push of 105 for a small hop while the pug barks.
            rb.AddForce(new Vector3(0f, 105f, 0f));

            Invoke("StopAndTurnAndStartBack5", 1f);
        }
    }

    private void StopAndTurnAndStartBack5()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 210f, 0f);
            Invoke("StopAndTurnAndStartBack6", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack6()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 240f, 0f);
            Invoke("StopAndTurnAndStartBack7", 0.03f);
        }
    }

    private void StopAndTurnAndStartBack7()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 270f, 0f);
            Invoke("StopAndTurnAndStartBack8", 0.15f);
        }
    }

    private void StopAndTurnAndStartBack8()
    {
        if (rb.freezeRotation == true)
        {
            movingBackwardBool = true;
        }
    }

    /// <summary>
    /// Mirrors the turn chain without the bark. After 0.25 s it steps from 240 back down to 90
    /// degrees every 0.03 s, turning back through 180, then waits 1 s before setting
    /// movingForwardBool, about 1.4 s in all.
    /// </summary>
    private void StartOver()
    {
        if (rb.freezeRotation == true)
        {
            movingBackwardBool = false;
            rb.velocity = Vector3.zero;

            Invoke("StartOver1", 0.25f);
        }
    }

    private void StartOver1()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 240f, 0f);
            Invoke("StartOver2", 0.03f);
        }
    }

    private void StartOver2()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 210f, 0f);
            Invoke("StartOver3", 0.03f);
        }
    }

    private void StartOver3()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            Invoke("StartOver4", 0.03f);
        }
    }

    private void StartOver4()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 150f, 0f);
            Invoke("StartOver5", 0.03f);
        }
    }

    private void StartOver5()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 120f, 0f);
            Invoke("StartOver6", 0.03f);
        }
    }

    private void StartOver6()
    {
        if (rb.freezeRotation == true)
        {
            this.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            Invoke("StartOver7", 1f);
        }
    }

    private void StartOver7()
    {
        if (rb.freezeRotation == true)
        {
            movingForwardBool = true;
        }
    }

    /// <summary>
    /// The fire has no parent, so its local position is its world position; this runs every 0.02 s
    /// after a player hit.
    /// </summary>
    private void UpdateFireLocation()
    {
        transPos = this.transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
