using UnityEngine;

/// <summary>
/// Obstacle that drives a rectangular loop (left, up, right, down) while its rotation is frozen and
/// it is non-kinematic; any hit unfreezes rotation and ends the loop.
/// </summary>
public class Stegosaurus1 : MonoBehaviour {
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;

    private GameObject fireGO;
    private GameObject explosionOfObject;
    private bool playerHit;  //Make sure the player hits only once
    private bool movingLeftBool;
    private bool movingRightBool;
    private bool movingUpBool;
    private bool movingDownBool;
    private bool movingBool;
    private MeshCollider meshColl;
    private CapsuleCollider capsuleColl;
    private Vector3 movingForce;
    private float speedLimit;
    private BoxCollider explosionOfObjectBoxCollider;
    private Rigidbody explosionOfObjectRB;
    private Renderer explosionOfObjectRenderer;
    private float upZPosition;
    private float downZPosition;
    private float zBuffer;
    private bool needToSpeedUp;
    private bool needToSlowDown;
    private bool needToBeRotatedLeft;
    private bool needToBeRotatedRight;
    private float rand0_x;
    private float rand0_y;
    private float rand0_z;
    private Vector3 transPos;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Frozen rotation doubles as the "still looping" flag checked in FixedUpdate, so every hit
        // handler clears it to stop the loop.
        rb.freezeRotation = true;
        playerHit = false;
        meshColl = GetComponent<MeshCollider>();
        capsuleColl = GetComponent<CapsuleCollider>();
        speedLimit = 3.5f;
        zBuffer = 0.1f;
        movingBool = false;
        movingLeftBool = false;
        movingRightBool = false;
    }//End of Start

    //Explode the player and itself
    private void OnTriggerEnter(Collider otherObject){
        //Detect collision with player
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit){
            // Switch from the capsule to the mesh collider so the knocked-loose body tumbles on
            // its real shape.
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            // Clearing movingBool here would let FixedUpdate restart the loop, but unfreezing
            // rotation above keeps FixedUpdate from running its body.
            movingBool = false;
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            //Create an explosion on top of the player.
            transPos = transform.position;
            // Uses transPos set on the line above; Explosion below also reads transPos, so this
            // assignment must stay before that call.
            Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
            //Create fire
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.05f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            // Repeats every 0.02 s so the fire follows the tumbling body until CheckAndReset
            // cancels it.
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            //Explode the object when the object gets hit by the player.
            Explosion(otherObject.transform);
            
            // Set last so a second trigger from the player in the same hit does not repeat death,
            // sound and spawns.
            playerHit = true;
        }//End of if
        //Detect bullets
        if (otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.bulletAfterDiedTag)){
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
        }
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)){
            meshColl.enabled = true;
            capsuleColl.enabled = false;
            rb.freezeRotation = false;
            movingBool = false;
        }
    }//End of OnTriggerEnter

     void FixedUpdate(){
        // Runs the loop only before any hit and after a reset turns kinematic off again elsewhere;
        // a kinematic body ignores AddForce.
        if (rb.freezeRotation && !rb.isKinematic){
            transPos = transform.position;

            if (!movingBool){
                transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                // Corners are fixed from the first position: up ends 1.75 + 0.1 above the start z,
                // down ends 0.1 below it, so the loop is about 1.95 deep in z.
                movingBool = true;//Only makes it true once.
                movingLeftBool = true;
                upZPosition = transPos.z+1.75f+zBuffer;
                downZPosition = transPos.z-zBuffer;
                //Call CheckAndReset to reset all variables.
                InvokeRepeating("CheckAndReset", 1f, 1f);
            }

            // Left leg ends at x 3.1 and the right leg at x 4.1, so the loop is about 1 unit wide
            // in x regardless of the start x.
            if (movingBool && movingLeftBool && transPos.x <= 3.1f){
                StopMovingLeftAndTurnUp();
            }else if (movingBool && movingLeftBool && transPos.x > 3.1f){
                // The y component of 3 partly lifts the body on every leg; force is added only
                // while speed along the leg is under the limit, 3.5 left and 7 on the other legs.
                movingForce = new Vector3(-6f, 3f, 0f);
                if (rb.velocity.x >= -speedLimit){
                    rb.AddForce(movingForce);
                }
            }//End of if

            if (movingBool && movingUpBool && transPos.z >= upZPosition){
                StopMovingUpAndTurnRight();
            }else if (movingBool && movingUpBool && transPos.z < upZPosition){
                movingForce = new Vector3(0f, 3f, 10f);
                if (rb.velocity.z <= 2f*speedLimit){
                    rb.AddForce(movingForce);
                }
            }//End of if

            if (movingBool && movingRightBool && transPos.x >= 4.1f){
                StopMovingRightAndTurnDown();
            }else if (movingBool && movingRightBool && transPos.x < 4.1f){
                movingForce = new Vector3(10f, 3f, 0f);
                if (rb.velocity.x <= 2f*speedLimit){
                    rb.AddForce(movingForce);
                }
            }//End of if

            // Only one direction flag is true at a time; during a turn none is, so the body coasts
            // with zero velocity until the turn sequence sets the next flag.
            if (movingBool && movingDownBool && transPos.z <= downZPosition){
                StopMovingDownAndTurnLeft();
            }else if (movingBool && movingDownBool && transPos.z > downZPosition){
                movingForce = new Vector3(0f, 3f, -10f);
                if (rb.velocity.z >= 2f*-speedLimit){
                    rb.AddForce(movingForce);
                }
            }//End of if

            //Add some force to make sure the object is on top of the road.
            if (rb.velocity.y == 0f){
                // Zero vertical speed is taken to mean resting on the road, and this upward push
                // keeps it from sinking or sticking.
                rb.AddForce(new Vector3(0f, 100f, 0f));
            }
        }//End of if

    }//End of FixedUpdate

    //If the object goes behind the player by 13 or is below 0.2 then reset all variables.
    private void CheckAndReset(){
        transPos = transform.position;
        // Reset when 13 behind the player or fallen below y 0.2; going kinematic stops FixedUpdate
        // from driving the loop until something clears it.
        if (transPos.z < Loader.playerZPositionInt-13f || transPos.y < 0.2f){
            Destroy(fireGO);
            playerHit = false;
            movingBool = false;
            movingLeftBool = false;
            movingRightBool = false;
            movingUpBool = false;
            movingDownBool = false;
            CancelInvoke("StopMovingLeftAndTurnUp1");
            CancelInvoke("StopMovingLeftAndTurnUp2");
            CancelInvoke("StopMovingLeftAndTurnUp3");
            CancelInvoke("StopMovingLeftAndTurnUp4");
            CancelInvoke("StopMovingUpAndTurnRight1");
            CancelInvoke("StopMovingUpAndTurnRight2");
            CancelInvoke("StopMovingUpAndTurnRight3");
            CancelInvoke("StopMovingUpAndTurnRight4");
            CancelInvoke("StopMovingRightAndTurnDown1");
            CancelInvoke("StopMovingRightAndTurnDown2");
            CancelInvoke("StopMovingRightAndTurnDown3");
            CancelInvoke("StopMovingRightAndTurnDown4");
            CancelInvoke("StopMovingDownAndTurnLeft1");
            CancelInvoke("StopMovingDownAndTurnLeft2");
            CancelInvoke("StopMovingDownAndTurnLeft3");
            CancelInvoke("StopMovingDownAndTurnLeft4");
            meshColl.enabled = false;
            rb.isKinematic = true;
            CancelInvoke("UpdateFireLocation");
            CancelInvoke("CheckAndReset");
        }
    }//End of CheckAndReset

    //Stop Moving and Rotate for Left and Up.
    private void StopMovingLeftAndTurnUp(){
        movingLeftBool = false;
        // Zeroing velocity stops momentum from the finished leg carrying into the next one.
        rb.velocity = Vector3.zero;//This needs to happends when turning for the up movement.
        // Each turn is a chain: 0.05 s pause, two 30-degree steps 0.03 s apart, the final heading,
        // then 0.05 s before the next leg starts, about 0.16 s in all.
        Invoke("StopMovingLeftAndTurnUp1", 0.05f);
    }
    private void StopMovingLeftAndTurnUp1(){
        transform.rotation = Quaternion.Euler(0f, 300f, 0f);
        Invoke("StopMovingLeftAndTurnUp2", 0.03f);
    }
    private void StopMovingLeftAndTurnUp2(){
        transform.rotation = Quaternion.Euler(0f, 330f, 0f);
        Invoke("StopMovingLeftAndTurnUp3", 0.03f);
    }
    private void StopMovingLeftAndTurnUp3(){
        transform.rotation = Quaternion.Euler(0f, 0f, 0f);
        Invoke("StopMovingLeftAndTurnUp4", 0.05f);
    }
    private void StopMovingLeftAndTurnUp4(){
        movingUpBool = true;
    }

    //Stop Moving and Rotate for up and right.
    private void StopMovingUpAndTurnRight(){
        movingUpBool = false;
        rb.velocity = Vector3.zero;//This needs to happends when turning for the right movement.
        Invoke("StopMovingUpAndTurnRight1", 0.05f);
    }
    private void StopMovingUpAndTurnRight1(){
        transform.rotation = Quaternion.Euler(0f, 30f, 0f);
        Invoke("StopMovingUpAndTurnRight2", 0.03f);
    }
    private void StopMovingUpAndTurnRight2(){
        transform.rotation = Quaternion.Euler(0f, 60f, 0f);
        Invoke("StopMovingUpAndTurnRight3", 0.03f);
    }
    private void StopMovingUpAndTurnRight3(){
        transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Invoke("StopMovingUpAndTurnRight4", 0.05f);
    }
    private void StopMovingUpAndTurnRight4(){
        movingRightBool = true;
    }

    //Stop Moving and Rotate for right and down.
    private void StopMovingRightAndTurnDown(){
        movingRightBool = false;
        rb.velocity = Vector3.zero;//This needs to happends when turning for the down movement.
        Invoke("StopMovingRightAndTurnDown1", 0.05f);
    }
    private void StopMovingRightAndTurnDown1(){
        transform.rotation = Quaternion.Euler(0f, 120f, 0f);
        Invoke("StopMovingRightAndTurnDown2", 0.03f);
    }
    private void StopMovingRightAndTurnDown2(){
        transform.rotation = Quaternion.Euler(0f, 150f, 0f);
        Invoke("StopMovingRightAndTurnDown3", 0.03f);
    }
    private void StopMovingRightAndTurnDown3(){
        transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        Invoke("StopMovingRightAndTurnDown4", 0.05f);
    }
    private void StopMovingRightAndTurnDown4(){
        movingDownBool = true;
    }

    //Stop Moving and Rotate for down and left.
    private void StopMovingDownAndTurnLeft(){
        movingDownBool = false;
        rb.velocity = Vector3.zero;//This needs to happends when turning for the left movement.
        Invoke("StopMovingDownAndTurnLeft1", 0.05f);
    }
    private void StopMovingDownAndTurnLeft1(){
        transform.rotation = Quaternion.Euler(0f, 210f, 0f);
        Invoke("StopMovingDownAndTurnLeft2", 0.03f);
    }
    private void StopMovingDownAndTurnLeft2(){
        transform.rotation = Quaternion.Euler(0f, 240f, 0f);
        Invoke("StopMovingDownAndTurnLeft3", 0.03f);
    }
    private void StopMovingDownAndTurnLeft3(){
        transform.rotation = Quaternion.Euler(0f, 270f, 0f);
        Invoke("StopMovingDownAndTurnLeft4", 0.05f);
    }
    private void StopMovingDownAndTurnLeft4(){
        movingLeftBool = true;
    }

    //Create small explosion for the object when it gets hit by an object.
    private void Explosion(Transform otherObjectTransform){
        // Spawns an invisible cube just below and behind the obstacle and flings it upward,
        // knocking away whatever it touches.
        explosionOfObject = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y-0.1f, transPos.z-0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfObjectBoxCollider = explosionOfObject.GetComponent<BoxCollider>();
        // Its collider stays on only for the first 0.5 s, long enough for the launch.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfObjectRenderer = explosionOfObject.GetComponent<Renderer>();
        explosionOfObjectRenderer.enabled = false;

        explosionOfObjectRB = explosionOfObject.AddComponent<Rigidbody>();
        explosionOfObjectRB.mass = 5f;

        // Each range is halved; e.g. the default upward force is 1900 to 2400 and forward 900 to
        // 1100.
        float multi = 0.5f;
        rand0_x = Random.Range(-150f*multi, 50f*multi);
        rand0_y = Random.Range(3800f*multi, 4800f*multi);
        rand0_z = Random.Range(1800f*multi, 2200f*multi);
        //Get the fun speed up and slow down value
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        // Later checks override earlier ones, so a rotate-left or rotate-right state replaces only
        // x and keeps the speed-based y and z.
        if (needToSpeedUp){
            rand0_y = Random.Range(5200f*multi, 6500f*multi);//Adjust the up value based on the speeding fun.
            rand0_z = Random.Range(2500f*multi, 3200f*multi);//Adjust the push value based on the speeding fun.
        }//End of if
        if (needToSlowDown){
            rand0_y = Random.Range(2500f*multi, 3500f*multi);//Adjust the up value based on the slowing fun.
            rand0_z = Random.Range(1500f*multi, 1700f*multi);//Adjust the push value based on the slowing fun.
        }//End of if
        if (needToBeRotatedLeft){
            rand0_x = Random.Range(-1000f*multi, -700f*multi);//Adjust the left value based on the rotation fun.
        }
        if (needToBeRotatedRight){
            rand0_x = Random.Range(200f*multi, 300f*multi);//Adjust the right value based on the rotation fun.
        }

        //Push and shot the small cube in a random fashion.
        explosionOfObjectRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfObject.transform.position.x, 0.15f, explosionOfObject.transform.position.z));
    }//End of Explosion
    
    //Remove the box collider from the explosion.
    private void RemoveBoxColliderFromExplosion(){
        explosionOfObjectBoxCollider.enabled = false;
    }

    private void UpdateFireLocation(){
        transPos = transform.position;
        // Keeps the 0.05 lift used when the fire was spawned.
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y+0.05f, transPos.z);
    }
}//End of Stegosaurus
