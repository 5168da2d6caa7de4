/*
 * Handles trigger contacts for a moving car. The first player contact stops the car through
 * Loader, ends the run, spawns an explosion and a fire, and throws a hidden physics cube whose
 * force depends on how the player was steering. A contact with a listed world object also stops
 * and burns the car, with a softer sound. Both paths swap the capsule collider for a convex mesh
 * collider after a short delay and start CheckAndReset, which clears the fire, the flags and the
 * colliders and deactivates the car once it is 13 units behind the player or below y 0.2.
 * playerHit and worldObjectHit keep each path to one run per activation.
 */
using System;
using UnityEngine;

public class TuktukSnow1Collision : MonoBehaviour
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

    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;

    private int rand0_x;
    private int rand0_y;
    private int rand0_z;

    private Vector3 transPos;

    void Start()
    {
        // GetComponentInChildren also searches this object, so the Rigidbody may sit here or on a
        // child.
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // The mesh collider is added here and left disabled until TurnOffCapsuleCollider swaps it
        // in. Unity needs it convex to collide while moving with physics.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
    }

    private void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // TurnOffCapsuleCollider is also scheduled at 0.5 s; its checks make the second call
            // do nothing once the swap is done.
            Invoke("TurnOffCapsuleCollider", 0.2f);
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            rb.velocity = new Vector3(0, 0, 0);
            rb.freezeRotation = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            // CarExplosion reads transPos, so it must be set before that call.
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
            // If a world object hit already lit a fire, this keeps a second fire and a second set
            // of repeating calls from starting.
            if (!fireGO)
            {
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                InvokeRepeating("CheckAndReset", 1.0f, 0.1f);
            }
            AudioSource.PlayClipAtPoint(explosionSound, transPos);
            CarExplosion(otherObject.transform);
            Invoke("TurnOffCapsuleCollider", 0.5f);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
            loaderRef.CarRanInto();
        }

        // Runs only when neither flag is set, so hitting a world object after the player, or a
        // second one, has no effect. WOMoving6Tag is not in the list below.
        if (!worldObjectHit && !playerHit)
        {
            if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // The 0.1 s delay lets the car keep its current speed for a moment before it
                // stops.
                Invoke("SetCarVelocityToZero", 0.1f);
                rb.freezeRotation = false;
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);
                transPos = transform.position;
                Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);
                if (!fireGO)
                {
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
                    InvokeRepeating("UpdateFireLocation", 0.0f, 0.02f);
                    // Here the check repeats every 0.2 s, against 0.1 s on the player path;
                    // whichever path lights the fire first decides the interval.
                    InvokeRepeating("CheckAndReset", 1.0f, 0.2f);
                }
                Invoke("TurnOffCapsuleCollider", 0.2f);
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
                worldObjectHit = true;
            }
        }

        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            // Every bullet contact plays its sound and goes to Loader; bullets set no flag.
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    private void TurnOffCapsuleCollider()
    {
        if (!meshColl.enabled)
        {
            meshColl.enabled = true;
        }
        if (capsuleColl.enabled)
        {
            capsuleColl.enabled = false;
        }
    }

    private void SetCarVelocityToZero()
    {
        rb.velocity = new Vector3(0, 0, 0);
    }

    private void CarExplosion(Transform otherObjectTransform)
    {
        // The cube spawns 0.336 below and 0.15 behind the car. Its renderer is hidden, so it is
        // seen only through what it strikes.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;
        // Random.Range with int arguments excludes the maximum: the default push is x -350..349, y
        // 4000..4499, z 1200..1399.
        rand0_x = UnityEngine.Random.Range(-350, 350);
        rand0_y = UnityEngine.Random.Range(4000, 4500);
        rand0_z = UnityEngine.Random.Range(1200, 1400);
        
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // Example: speeding up while turning left gives y 4900..5499 and z 1100..1599, and the
        // left branch below sets x to -1700..-1301.
        if (needToSpeedUp)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                rand0_y = UnityEngine.Random.Range(4900, 5500);
                rand0_z = UnityEngine.Random.Range(1100, 1600);
            }
            else
            {
                rand0_y = UnityEngine.Random.Range(5500, 6000);
                rand0_z = UnityEngine.Random.Range(1300, 1800);
            }

        }

        // Checked after speeding up, so if both flags are set the slow-down ranges win.
        if (needToSlowDown)
        {
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                rand0_y = UnityEngine.Random.Range(2800, 3200);
                rand0_z = UnityEngine.Random.Range(600, 800);
            }
            else
            {
                rand0_y = UnityEngine.Random.Range(3000, 3400);
                rand0_z = UnityEngine.Random.Range(500, 700);
            }
        }

        if (needToBeRotatedLeft)
        {
            rand0_x = UnityEngine.Random.Range(-1700, -1300);
        }

        // Checked after the left turn, so if both turn flags are set the right-turn x wins.
        if (needToBeRotatedRight)
        {
            rand0_x = UnityEngine.Random.Range(1300, 1700);
        }

        // The force acts at the cube's own position, so it adds no spin; with the default
        // ForceMode it is applied over one physics step.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    private void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    private void CheckAndReset()
    {
        transPos = transform.position;
        // Example: with playerZPositionInt 200, the reset happens once the car is below z 187 or
        // has fallen below y 0.2.
        if (transPos.z < Loader.playerZPositionInt - 13.0f || transPos.y < 0.2f)
        {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation = true;
            // The object is deactivated with rotation frozen and the capsule collider back on,
            // ready for its next activation.
            gameObject.SetActive(false);
            capsuleColl.enabled = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }

    private void UpdateFireLocation()
    {
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z);
    }

}
