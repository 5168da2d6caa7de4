/*
 * Handles trigger hits on a moving vehicle: a player-tagged collider sets off a full crash, a
 * world-object, airplane or meteor tag sets off a softer crash, and a bullet tag is reported to
 * loaderRef with a hit sound. The playerHit and worldObjectHit latches let each crash run only
 * once. After a crash, repeating invokes keep a fire effect on the vehicle every 0.02 s, and
 * CheckAndReset polls until the vehicle has fallen behind the player or dropped low. It then
 * clears the latches, swaps the colliders back, destroys the fire and deactivates the object so it
 * can be reused.
 */
using UnityEngine;

public class BeachQuad1Collision : MonoBehaviour 
{
      public GameObject characterPlaceHolderObject;
      public GameObject pinsPlaceHolderObject;
      public GameObject uniPlaceHolderObject;
      /// <summary>
      /// Latches for the two crash branches in OnTriggerEnter; only CheckAndReset clears them.
      /// </summary>
      private bool playerHit;
      private bool worldObjectHit;
      private MeshCollider meshColl;
      public GameObject cubeForCarExplosion;
      public Loader loaderRef;
      public GameObject explosion;
      public GameObject fire;
      public Rigidbody rb;
      /// <summary>
      /// The fire effect that follows the vehicle; while it exists, a later crash neither spawns a
      /// second one nor starts the repeating invokes again.
      /// </summary>
      private GameObject fireGO;
      private GameObject explosionOfCar;
      private BoxCollider explosionOfCarBoxCollider;
      private Rigidbody explosionOfCarRB;
      private Renderer explosionOfCarRenderer;
      private CapsuleCollider capsuleColl;
      public AudioClip bulletHitSound;
      public AudioClip explosionSound;
      public AudioClip softExplosionSound;
      private bool needToSpeedUp;
      private bool needToSlowDown;
      private bool needToBeRotatedLeft;
      private bool needToBeRotatedRight;
      /// <summary>
      /// Force components for the hidden explosion cube, picked in CarExplosion.
      /// </summary>
      private int rand0_x;
      private int rand0_y;
      private int rand0_z;
      /// <summary>
      /// Scratch copy of the world position, refreshed before each use.
      /// </summary>
      private Vector3 transPos;
      // Use this for initialization
      void Start ()
      {
        // GetComponentInChildren also searches this GameObject itself, not only its children.
        rb = GetComponentInChildren<Rigidbody>();
        capsuleColl = GetComponent<CapsuleCollider>();
        rb.isKinematic = true;
        playerHit = false;
        worldObjectHit = false;
        // Added but left disabled; TurnOffCapsuleCollider swaps it in for the capsule after a
        // crash, and CheckAndReset swaps the capsule back.
        meshColl = gameObject.AddComponent<MeshCollider>();
        meshColl.convex = true;
        meshColl.enabled = false;
      }
      void OnTriggerEnter (Collider otherObject)
      {
        if (otherObject.CompareTag ( Loader.playerTag ) && !playerHit)
        {
          Invoke("TurnOffCapsuleCollider", 0.2f);
          // Loader is told about the vehicle by its parent's name, not by this child object.
          loaderRef.setMovingObjectToNotMoving(transform.parent.name);
          rb.velocity = new Vector3(0, 0, 0);
          rb.freezeRotation=false;
          characterPlaceHolderObject.SetActive(false);
          uniPlaceHolderObject.SetActive(false);
          pinsPlaceHolderObject.SetActive(false);
          // Static flag, shared with the rest of the game through PlayerController.
          PlayerController.playerDead = true;
          transPos = transform.position;
          Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
          // Unity treats a destroyed object as false, so once CheckAndReset destroys the fire, the
          // next crash spawns a new one.
          if (!fireGO) 
          {
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
            InvokeRepeating("UpdateFireLocation", 0, 0.02f);
            InvokeRepeating("CheckAndReset", 1, 0.1f);
          }
          AudioSource.PlayClipAtPoint(explosionSound, transPos); 
          // CarExplosion places its cube from transPos, so this call must stay after transPos is
          // set above.
          CarExplosion(otherObject.transform);
          Invoke("TurnOffCapsuleCollider", 0.5f);
          loaderRef.playerDiedInstantiatePinsAndUni();
          // Because this is set before the check below, the world-object branch skips the same
          // trigger call.
          playerHit = true;
          loaderRef.CarRanInto();
        }

        // Runs only while neither latch is set, so a vehicle already crashed by the player ignores
        // later world-object hits until it is reset.
        if (!worldObjectHit && !playerHit) {
          if(otherObject.CompareTag ( Loader.airplaneTag ) || otherObject.CompareTag ( Loader.meteorTag ) || otherObject.CompareTag ( Loader.WOTag ) || otherObject.CompareTag ( Loader.WOMoving2Tag ) || otherObject.CompareTag ( Loader.WOMoving4Tag ))
          {
            // Velocity is zeroed after a 0.1 s delay here, not at once as in the player branch.
            Invoke("SetCarVelocityToZero", 0.1f);
            rb.freezeRotation=false;
            loaderRef.setMovingObjectToNotMoving(transform.parent.name);
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
            if (!fireGO) 
            {
              fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.05f, transPos.z), Quaternion.Euler(270, 0, 0));
              InvokeRepeating("UpdateFireLocation", 0, 0.02f);
              // Polls every 0.2 s here, against 0.1 s in the player branch.
              InvokeRepeating("CheckAndReset", 1, 0.2f);
            }
            Invoke("TurnOffCapsuleCollider", 0.2f);
            AudioSource.PlayClipAtPoint(softExplosionSound, transPos);
            worldObjectHit = true;
          }
        }

        // Not gated by either latch, so every bullet entering the trigger is handled.
        if(otherObject.CompareTag ( Loader.bulletTag ))
        {
          loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
          AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
      }
      /// <summary>
      /// Each step checks the current state first, so the second scheduled call after a player
      /// crash changes nothing.
      /// </summary>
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
      /// <summary>
      /// Spawns a cube slightly below and behind the vehicle, with its renderer hidden and a 5-mass
      /// Rigidbody added, then throws it with a randomized force.
      /// </summary>
      void CarExplosion(Transform otherObjectTransform)
      {
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y-0.336f, transPos.z-0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The cube's box collider stays active for only half a second.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        //Y + = UP
        rand0_x = Random.Range(-350, 350);
        // Base ranges; the integer Random.Range leaves out its maximum, so y falls in 4000..4499.
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
          // Player input flags replace the base ranges; for example, speeding up while going
          // straight gives y in 5500..5999 and z in 1300..1799.
          if (needToSpeedUp)
          {
            if (needToBeRotatedLeft || needToBeRotatedRight)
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
          // Checked after the speed-up block, so if both flags are set the slow-down ranges win.
          if (needToSlowDown)
          {
            if (needToBeRotatedLeft || needToBeRotatedRight)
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
          // Turning replaces the small sideways base range; if both turn flags are set, the
          // right-hand range below wins.
          if (needToBeRotatedLeft)
          {
            rand0_x = Random.Range(-1700, -1300);
          }
          if (needToBeRotatedRight)
          {
            rand0_x = Random.Range(1300, 1700);
          }
        
        // The force is applied at the cube's own transform position.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
       }
       private void RemoveBoxColliderFromExplosion()
       {
        explosionOfCarBoxCollider.enabled = false;
       }
       /// <summary>
       /// Resets once the vehicle is more than 13 units behind the player on z or below y 0.2; for
       /// example, with playerZPositionInt at 100, a z of 86.9 triggers it.
       /// </summary>
       private void CheckAndReset()
       {
          transPos = transform.position;
          if(transPos.z < Loader.playerZPositionInt - 13 || transPos.y < 0.2f) {
            Destroy(fireGO);
            worldObjectHit = false;
            playerHit = false;
            meshColl.enabled = false;
            rb.freezeRotation=true;
            // Deactivated rather than destroyed, so the same object can be reused.
            gameObject.SetActive(false);
            capsuleColl.enabled =true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
          }
       }
       /// <summary>
       /// The fire was instantiated without a parent, so its localPosition is a world position and
       /// this copies the vehicle's position plus a 0.05 lift.
       /// </summary>
       private void UpdateFireLocation () 
       {
          transPos = transform.position;
          fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y+0.05f, transPos.z);
       }
}
