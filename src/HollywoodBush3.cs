using UnityEngine;

/// <summary>
/// Same behaviour as HollywoodBush1; keep the two in step.
/// </summary>
public class HollywoodBush3 : MonoBehaviour
{
    //need to know when the bullet has hit the bush - by collision
    //should be able to take more than one hit without particle system going off
    //activate the particle system for the fire


    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;

    public AudioClip explosionSound;//sound of the character hitting the bush
    public AudioClip hitSound;//sound of the bullet hitting the bush

    GameObject fireGO;

    /// <summary>
    /// playerHit is never cleared here, so the bush sets the runner on fire at most once.
    /// </summary>
    bool playerHit;
    bool bulletHit;

    Vector3 transPos;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.isKinematic = true;

        playerHit = false;
        bulletHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if(otherObject.CompareTag(Loader.airplaneTag)
            || otherObject.CompareTag(Loader.playerTag)
            || otherObject.CompareTag(Loader.bulletTag)
            || otherObject.CompareTag(Loader.meteorTag)
            || otherObject.CompareTag(Loader.WOTag)
            || otherObject.CompareTag(Loader.WOMoving2Tag)
            || otherObject.CompareTag(Loader.WOMoving4Tag)
            || otherObject.CompareTag(Loader.WOMoving6Tag))
        {
            // Any listed contact hands the bush to physics for good; nothing here restores
            // kinematic.
            rb.isKinematic = false;
        }

        //Need to destroy the player, create an explosion
        //and set the activeself boolean to false, and SetActive false for the GameObject
        if (otherObject.CompareTag(Loader.playerTag))
        {
            if (!playerHit)
            {
                characterPlaceHolderObject.SetActive(false);
                uniPlaceHolderObject.SetActive(false);
                pinsPlaceHolderObject.SetActive(false);

                PlayerController.playerDead = true;

                transPos = transform.position;

                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                fireGO = Instantiate(fire, new Vector3(transPos.x,transPos.y+0.05f,transPos.z), Quaternion.Euler(270f,0f,0f));
                
                // The fire has no parent, so it is moved to follow the bush every 0.02 s.
                InvokeRepeating("UpdateFireLocation",0.0f,0.02f);

                AudioSource.PlayClipAtPoint(explosionSound, transPos);


                //Let the loader do its work
                loaderRef.playerDiedInstantiatePinsAndUni();
                loaderRef.RanIntoTreeOrBush();

                playerHit = true;

            }
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(hitSound, transform.position);

            // Reports to the loader once per pass. The sound still plays on every hit.
            if (!bulletHit)
            {
                InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }
        }
    }

    void BulletHitCheckPosition()
    {
        // Clears the flag once the bush is 15 units behind the player, e.g. below z 185 for a
        // player at z 200.
        if (transform.position.z < Loader.playerZPositionInt - 15)
        {
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }

    void UpdateFireLocation()
    {
        transPos = transform.position;
        // localPosition acts as world position because the fire is unparented.
        fireGO.transform.localPosition = new Vector3(transform.position.x, transform.position.y+0.05f, transform.position.z);

    }

    
}
