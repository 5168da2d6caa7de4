using UnityEngine;

/// <summary>
/// Handles every trigger contact on a roadside car: a player hit wrecks the car and ends the run, a
/// world object hit only wrecks the car, and a bullet hit drops the bullet. A wrecked car burns
/// until CheckAndReset deactivates it and clears its flags, so the same instance can be hit again
/// when it is next active.
/// </summary>
public class Car8Collision : MonoBehaviour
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
    /// Holds the fire spawned for the current wreck. It is only created while it is null, so a
    /// second hit before the reset neither spawns a second fire nor schedules the repeating calls
    /// twice.
    /// </summary>
    GameObject fireGO;
    GameObject explosionOfCar;
    /// <summary>
    /// Once set, the world object branch is skipped. A player hit is still allowed after a world
    /// object hit, because that branch checks only this flag.
    /// </summary>
    bool playerHit;
    /// <summary>
    /// Guards the world object branch so it runs at most once per wreck. CheckAndReset clears this
    /// flag.
    /// </summary>
    bool worldObjectHit;
    /// <summary>
    /// Convex MeshCollider added at runtime. It stays disabled while the car is intact and is
    /// enabled only by a hit.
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
    /// Force components for the debris cube. They are integers because Random.Range with int
    /// arguments excludes the upper bound, so Range(-350, 350) gives -350 to 349.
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
        // Kinematic, so the car is not pushed around by physics until something else changes it.
        rb.isKinematic = true;

        // Both flags start cleared, so the first matching contact is always handled.
        playerHit = false;
        worldObjectHit = false;

        // Create convex mesh collider for the car.
        meshColl = gameObject.AddComponent<MeshCollider>();
        // A non-convex MeshCollider cannot act as a trigger or collide with other non-kinematic
        // mesh colliders, so convex is required here.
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
                // Enabled before the flags and the InvokeRepeating calls are set. CheckAndReset
                // disables it again when the car is reset.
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

                // Check and reset the car at a 1f interval.
                InvokeRepeating("CheckAndReset", 1f, 1f);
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
            // Fires only for these five tags, and only if neither flag is set. Here CheckAndReset
            // starts after 1 s and then repeats every 0.1 s, while the player branch repeats every
            // 1 s.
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
                    // Enabled the same way as in the player branch, so both branches leave the car
                    // in one collider state for CheckAndReset to undo.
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

                    // Check and reset the car at a 0.1f interval.
                    InvokeRepeating("CheckAndReset", 1f, 0.1f);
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
        // Runs 0.1 s after a world object hit, so the impact can move the car before it is
        // stopped.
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
                // Steering while speeding up: y is 4900 to 5499 and z is 1100 to 1599. A later
                // left or right check replaces x.
                rand0_z = UnityEngine.Random.Range(1100, 1600);
            }
            else
            {
                // Apply explosion force based on player's movement.
                rand0_y = UnityEngine.Random.Range(5500, 6000);
                // Speeding up without steering gives the strongest lift: y is 5500 to 5999 and z
                // is 1300 to 1799.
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
                // Slowing down is checked after speeding up, so if both flags are true the
                // slow-down ranges win. Here y is 2800 to 3199 and z is 600 to 799.
                rand0_z = UnityEngine.Random.Range(600, 800);
            }
            else
            {
                // Apply explosion force based on player's movement.
                rand0_y = UnityEngine.Random.Range(3000, 3400);
                // Slowing down without steering: y is 3000 to 3399 and z is 500 to 699, which
                // throws the debris less far forward than the default of 1200 to 1399.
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
