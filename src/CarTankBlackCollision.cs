using UnityEngine;

/// <summary>
/// Same wreck, burn and reset behaviour for this vehicle. A player hit kills the player and throws
/// a debris cube, and a world object hit only stops and burns the car.
/// </summary>
public class CarTankBlackCollision : MonoBehaviour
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
    /// <summary>
    /// Fire instance for the current wreck. The null check before spawning prevents duplicate fires
    /// and duplicate InvokeRepeating schedules if both branches fire before the reset.
    /// </summary>
    GameObject fireGO;
    GameObject explosionOfCar;
    /// <summary>
    /// Blocks the world object branch as well as repeat player hits until CheckAndReset clears it.
    /// </summary>
    bool playerHit;
    /// <summary>
    /// Limits the world object branch to one run per wreck. A later player hit still runs the
    /// player branch.
    /// </summary>
    bool worldObjectHit;
    /// <summary>
    /// Runtime convex collider. It is off while the car is intact and is turned on by either hit
    /// branch.
    /// </summary>
    MeshCollider meshColl;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
    bool needToSpeedUp;
    bool needToSlowDown;
    bool needToBeRotatedLeft;
    bool needToBeRotatedRight;
    /// <summary>
    /// Int force values. Random.Range with ints excludes the upper bound, so (4000, 4500) yields
    /// 4000 to 4499.
    /// </summary>
    int rand0_x;
    int rand0_y;
    int rand0_z;
    Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        // Get Rigidbody reference from this object or its children.
        rb = GetComponentInChildren<Rigidbody>();
        // The car starts kinematic, so physics forces do not move it at spawn.
        rb.isKinematic = true;

        // Both flags are cleared, so the first contact of each kind is handled.
        playerHit = false;
        worldObjectHit = false;

        // Create convex mesh collider for the car.
        meshColl = gameObject.AddComponent<MeshCollider>();
        // Convex is required for a MeshCollider that acts as a trigger or touches non-kinematic
        // mesh colliders.
        meshColl.convex = true;

        // Disable the collider for the mesh. It will be activated when the car
        // hit something.
        meshColl.enabled = false;
    }

    // When the gameObject has activated Is Trigger property in the BoxCollider
    // component call this function.
    void OnTriggerEnter(Collider otherObject)
    {
        // If the Player object has hit the object with this script and
        // the player was not previously hit.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            // Enable the collider for the mesh because the car has hit
            // something. Because we will not call the OnTriggerEnter
            // function(only for the player) when the car hit world's objects.
            // We will call the CheckAndReset function and in that function we
            // disable collider for mesh so the explosion force will be added to
            // the cubes and not to the car.
            if (!meshColl.enabled)
            {
                // Enabled on the first player hit and disabled again only by CheckAndReset.
                meshColl.enabled = true;
            }

            // Set the moving object isMoving property to false.
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);

            // Set velocity to zero for the rigidbody.
            rb.velocity = new Vector3(0f, 0f, 0f);

            // Allow the rigidbody to rotate.
            rb.freezeRotation = false;

            // Deactivate the character placeholder in the scene.
            characterPlaceHolderObject.SetActive(false);

            // Deactivate the universe placeholder in the scene.
            uniPlaceHolderObject.SetActive(false);

            // Deactivate the pins placeholder in the scene.
            pinsPlaceHolderObject.SetActive(false);

            // Set the dead properties
            PlayerController.playerDead = true;

            // Get the collision transform.
            transPos = transform.position;

            // Instantiate the explosion parealler to the car.
            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f,
                transPos.z), transform.rotation);

            // If the fire particle is not already instantiated in the scene
            // instantiate the fire particles in the scene.
            if (!fireGO)
            {
                // Instantiate the fire particle system at the car transostion
                // with a little offset.
                fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y +
                    0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

                // Keep updating the fire at a 0.02f interval.
                InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

                // Check and reset the car at a 0.1f interval.
                InvokeRepeating("CheckAndReset", 1f, 0.1f);
            }

            // Play the explosion sound at the car transposition point.
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            // Instantiate the cube pieces that will explode.
            CarExplosion(otherObject.transform);

            // Instantiate the player in ru mode.
            loaderRef.playerDiedInstantiatePinsAndUni();

            // Set the player hit to true so this if statement will not execute
            // again.
            playerHit = true;

            // Reset score in ru mode if it exceed the latest score. When the
            // player die the score will be reset into the latest score that
            // the player get or the initial score that is 0.
            loaderRef.CarRanInto();
        }

        // If world's object hit this car.
        if (!worldObjectHit && !playerHit)
        {
            // Only these five tags wreck the car without killing the player. Here the reset check
            // starts after 1 s and repeats every 0.2 s, and the player branch repeats every 0.1 s.
            if (otherObject.CompareTag(Loader.airplaneTag) ||
                otherObject.CompareTag(Loader.meteorTag) ||
                otherObject.CompareTag(Loader.WOTag) ||
                otherObject.CompareTag(Loader.WOMoving2Tag) ||
                otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                // Invoke the SetCarVelocityToZero function after a delay
                // because if we set the velocity before that the car will not
                // move.
                Invoke("SetCarVelocityToZero", 0.1f);

                // Allow the rigidbody to rotate.
                rb.freezeRotation = false;

                // If the mesh collider is not activated, activate the collider.
                if (!meshColl.enabled)
                {
                    // Left enabled until CheckAndReset runs, whichever branch turned it on.
                    meshColl.enabled = true;
                }

                // Set the moving object isMoving property to false.
                loaderRef.setMovingObjectToNotMoving(transform.parent.name);

                // Get the transition property.
                transPos = transform.position;

                // Instantiate the explosion particle in the car transition.
                Instantiate(explosion, new Vector3(transPos.x, transPos.y +
                    0.5f, transPos.z), transform.rotation);

                // If the fire particle is not already instantiated in the
                // scene.
                if (!fireGO)
                {
                    // Instantiate the fire particle system with a little
                    // offset.
                    fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0));

                    // Update the fire at a 0.02f interval.
                    InvokeRepeating("UpdateFireLocation", 0f, 0.02f);

                    // Check and reset the car at a 0.2f interval.
                    InvokeRepeating("CheckAndReset", 1f, 0.2f);
                }

                // Play the explosion sound at the car transition point.
                AudioSource.PlayClipAtPoint(softExplosionSound, transPos);

                // Set world object hit to true so that this block will not
                // execute again.
                worldObjectHit = true;
            }
        }

        // If the bullet hit this car
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            // Remove the kinematic property from the bullet. Now the bullet
            // will be under physic effects a.k.a gravity.
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.
                name);

            // Play the bullet hit sound.
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.
                position);
        }
    }

    // Set the current velocity to zero.
    void SetCarVelocityToZero()
    {
        // Called 0.1 s after a world object hit, so the impact can displace the car before it
        // stops.
        rb.velocity = new Vector3(0f, 0f, 0f);
    }

    // Cars explosion method.
    void CarExplosion(Transform otherObjectTransform)
    {
        // Instantiate the explosion cube that will explode.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos
            .x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f,
            0f, 0f));

        // Get BoxCollider reference from the explosionOfCar. They have the
        // boxCollider and we deactivate this collider so the players can jump
        // through the explosion cubes.
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();

        // Call the RemoveBoxColliderFromExplosion function after a delay.
        // After the explosion effect is terminated.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        // Get Renderer reference so we can deactivate the renderer then we can
        // use the box collider for the character to jump on the explosion.
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();

        // Deactivate the renderer for the explosionOfCar.
        explosionOfCarRenderer.enabled = false;

        // Add RigidBody component to the explosionOfCar object to apply the
        // explosion force to the car parts.
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();

        // Set the mass of the car cubes.
        explosionOfCarRB.mass = 5;

        // Set the x property for the explosion force.
        rand0_x = UnityEngine.Random.Range(-350, 350);

        // Set the y property for the explosion force.
        rand0_y = UnityEngine.Random.Range(4000, 4500);

        // Set the z property for the explosion force.
        rand0_z = UnityEngine.Random.Range(1200, 1400);

        // Get the isSpeedUp property from the player.
        needToSpeedUp = PlayerController.needToSpeedUp;

        // Get the isSlowDown property from the player.
        needToSlowDown = PlayerController.needToSlowDown;

        // Get the isRotatedLeft property from the player.
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;

        // Get the isRotatedRight property from the player.
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;

        // If the player needs to speed up.
        if (needToSpeedUp)
        {
            // If the player is rotated left or right.
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                // Apply explosion force based on player's movement.
                rand0_y = UnityEngine.Random.Range(4900, 5500);
                // Speed-up with steering: y is 4900 to 5499 and z is 1100 to 1599. The x value is
                // set later by the left and right checks.
                rand0_z = UnityEngine.Random.Range(1100, 1600);
            }
            else
            {
                // Apply explosion force based on player's movement.
                rand0_y = UnityEngine.Random.Range(5500, 6000);
                // Speed-up without steering: y is 5500 to 5999 and z is 1300 to 1799, the highest
                // lift of all the cases.
                rand0_z = UnityEngine.Random.Range(1300, 1800);
            }
        }

        // If the player needs to slow down.
        if (needToSlowDown)
        {
            // If the player is rotated left or right.
            if (needToBeRotatedLeft || needToBeRotatedRight)
            {
                // Apply explosion force based on player's movement.
                rand0_y = UnityEngine.Random.Range(2800, 3200);
                // The slow-down block runs after the speed-up block and overwrites it when both
                // flags are true. Here y is 2800 to 3199 and z is 600 to 799.
                rand0_z = UnityEngine.Random.Range(600, 800);
            }
            else
            {
                // Apply explosion force based on player's movement.
                rand0_y = UnityEngine.Random.Range(3000, 3400);
                // Slow-down without steering: y is 3000 to 3399 and z is 500 to 699.
                rand0_z = UnityEngine.Random.Range(500, 700);
            }
        }

        // If the player needs to be rotated left.
        if (needToBeRotatedLeft)
        {
            // Apply explosion force based on player's movement.
            rand0_x = UnityEngine.Random.Range(-1700, -1300);
        }

        // If the player needs to be rotated right.
        if (needToBeRotatedRight)
        {
            // Apply explosion force based on player's movement.
            rand0_x = UnityEngine.Random.Range(1300, 1700);
        }

        // Add the explosion force to the explosionOfCarRB.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y,
            rand0_z), new Vector3(explosionOfCar.transform.position.x,
            explosionOfCar.transform.position.y, explosionOfCar.transform.
            position.z));
    }

    // Remove the box collider after the explosion particle ends its lifetime.
    void RemoveBoxColliderFromExplosion()
    {
        // Deactivate the box collider from the explosion cubes.
        explosionOfCarBoxCollider.enabled = false;
    }

    // Check if the transition is passed the player. Set it to deactive mode and
    // reset all the values that the player can hear to this car gameObject.
    void CheckAndReset()
    {
        // Get position.
        transPos = transform.position;

        // If the transition z property is less then playerZPostiion, reset it
        // values.
        if (transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f)
        {
            // Destroy the fireGO object.
            Destroy(fireGO);

            // Set worldObjectHit to false so that we can reset this values.
            worldObjectHit = false;

            // Set playerHit to false so that we can reset this values.
            playerHit = false;

            // Disable the collider for the mesh.
            meshColl.enabled = false;

            // Deactivate the rotation for the rigidbody.
            rb.freezeRotation = true;

            // Set the car game object that hold this script to deactivate mode.
            gameObject.SetActive(false);

            // Stop updating the fire location.
            CancelInvoke("UpdateFireLocation");

            // Stop checking if the transition is passed the player and need to
            // be reset.
            CancelInvoke("CheckAndReset");
        }
    }

    // Keep updating the fire location.
    void UpdateFireLocation()
    {
        // Get position.
        transPos = transform.position;

        // Set the fireGO local position to the car local position with a little
        // offset.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y +
            0.05f, transPos.z);
    }
}
