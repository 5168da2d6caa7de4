using UnityEngine;

public class GolfCartZamboni1Collision : MonoBehaviour
{
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public GameObject cubeForCarExplosion;

    public Loader loaderRef;

    public GameObject explosion;
    public GameObject fire;

    public Rigidbody rb;

    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip softExplosionSound;

    private GameObject fireGO;
    private GameObject explosionOfCar;

    private bool playerHit;
    private bool worldObjectHit;

    private MeshCollider meshColl;
    private BoxCollider explosionOfCarBoxCollider;
    private Rigidbody explosionOfCarRB;
    private Renderer explosionOfCarRenderer;
    private CapsuleCollider capsuleColl;

    //bool for determining how to turn the cart at different routes
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;

    private int rand0_x;
    private int rand0_y;
    private int rand0_z;

    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        // The Rigidbody is looked up on children, so rb may belong to a child object rather than
        // this one; it starts kinematic until something else changes it.
        rb = gameObject.GetComponentInChildren<Rigidbody>();

        capsuleColl = gameObject.GetComponent<CapsuleCollider>();
        rb.isKinematic = true;

        playerHit = false;
        worldObjectHit = false;

        // The convex mesh collider is added disabled and only switched on after a hit, so the
        // capsule alone handles contact while the cart is on its route.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    /// <summary>
    /// Player, world object and bullet checks are separate ifs, so a single trigger can match more
    /// than one; playerHit is set inside the first block, which keeps the second from also running
    /// for that player hit.
    /// </summary>
    void OnTriggerEnter(Collider otherObject)
    {
        //if player hit
        if(otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // The parent's name is the key the loader uses to stop this object moving, so renaming
            // the parent breaks the lookup.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            
            rb.velocity = new Vector3(0, 0, 0);
            rb.freezeRotation = false; //to create water explosion effect
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;

            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            //only spawn one fire
            if(!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0, 0.02f);
                // The player case polls every 0.1 s and the world object case every 0.2 s, both
                // after a 1 s delay, so the explosion can play out before a reset.
                InvokeRepeating("CheckAndReset", 1, 0.1f);
            }
            
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            // CarExplosion reads transPos, so transPos must be set before this call.
            CarExplosion(otherObject.transform);

            Invoke("TurnOffCapsuleCollider", 0.5f); //otherwise the cart will leap up by due to contact, reset might not work too.
            
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;

            loaderRef.CarRanInto();
        }

        //if other slow world object hit, deactive golf cart
        if(!worldObjectHit && !playerHit)
        {
            if(otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) ||
            otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) ||
            otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // The velocity is zeroed after 0.1 s rather than at once, so the cart is still
                // moving briefly after contact.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;

                //make only geometric shape in effect
                if(!meshColl.enabled)
                {
                    meshColl.enabled = true;
                }

                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

                //only spawn one fire
                if(!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0, 0.02f);
                    InvokeRepeating("CheckAndReset", 1, 0.2f);
                }

                Invoke("TurnOffCapsuleCollider", 0.2f); //otherwise the cart will leap up by due to contact, reset might not work too.

                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                worldObjectHit = true;
            }
        }

        //if bullet hit the cart
        if(otherObject.CompareTag(Loader.bulletTag))
        {
            // The bullet's parent name identifies it to the loader.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);

            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);

            //since this golf cart can only be hit if it's moving relative to the speed of bullet
            //which means it's already been set with its mesh collider as a trigger, hence no additional work needed to be done
        }
    }

    private void TurnOffCapsuleCollider()
    {
        //make only geometric shape in effect
        if(!meshColl.enabled)
        {
            meshColl.enabled = true;
        }

        //turn off the capsule collider
        if(capsuleColl.enabled)
        {
            capsuleColl.enabled = false;
        }
    }

    private void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0, 0, 0);
    }

    //cubeForCarExplosion is a scaled down golf cart
    private void CarExplosion(Transform otherObjectTransform)
    {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        // Only the renderer is hidden; the copy still collides until its box collider is turned
        // off after 0.5 s.
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Speed-up and slow-down are checked independently, so if both flags were set the
        // slow-down ranges would win. Random.Range with ints excludes the upper bound, for example
        // 4000 to 4499 for y.
        if(needToSpeedUp)
        {
            if(needToBeRotatedLeft || needToBeRotatedRight)
            {
                rand0_y = Random.Range(4900, 5500);
                rand0_z = Random.Range(1100, 1600);
            }
            else
            {
                rand0_y = Random.Range(5500, 6000);
                rand0_z = Random.Range(1300, 1800);
            }
        }

        if(needToSlowDown)
        {
            if(needToBeRotatedLeft || needToBeRotatedRight)
            {
                rand0_y = Random.Range(2800, 3200);
                rand0_z = Random.Range(600, 800);
            }
            else
            {
                rand0_y = Random.Range(3000, 3400);
                rand0_z = Random.Range(500, 700);
            }
        }

        //random[1-7] bigger x - to the boundary
        if(needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1700, -1300);
        }

        //random[1-7] smaller x - to the other boundary
        if(needToBeRotatedRight)
        {
            rand0_x = Random.Range(1300, 1700);
        }

        //add relative force at othe transform position
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), 
        new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    /// <summary>
    /// Resets once the cart is more than 13 units behind the player's z or has dropped below 0.2 in
    /// y. For example, with the player at z 100, the cart resets below z 87.
    /// </summary>
    private void CheckAndReset()
    {
        transPos = transform.position;
        
        if(transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            // Deactivating the object does not stop its Invoke or InvokeRepeating calls, which is
            // why both repeating calls are cancelled just after.
            gameObject.SetActive(false);
            // The capsule is restored while the object is inactive, so the cart is ready to
            // collide again when it is reused.
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        // localPosition is given a world position, so this only matches when the fire has no
        // parent or a parent at the origin.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }
}
