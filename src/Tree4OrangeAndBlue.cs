using UnityEngine;

/// <summary>
/// Tree that turns dynamic when touched, kills the player on contact and reports the first bullet
/// hit per pass to the loader.
/// </summary>
public class Tree4OrangeAndBlue : MonoBehaviour {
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
    private Vector3 transPos;
    private bool playerHit;  //Make sure the player hits only once
    private bool bulletHit;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // Kinematic until struck, so the tree stays put until something in the tag list knocks it
        // loose.
        rb.isKinematic = true;
        playerHit = false;
        bulletHit = false;
    }//End of Start

    private void OnTriggerEnter(Collider otherObject){
        //Detect collision with the player, bullets and other moving objects
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.playerTag) || otherObject.CompareTag(Loader.bulletTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag)){
            rb.isKinematic = false;
        }
        
        //Explode the player
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit){
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            //Create an explosion on top of the player.
            transPos = transform.position;
            Instantiate(explosion, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), transform.rotation);
            //Create fire
            fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y+0.5f, transPos.z), Quaternion.Euler(270f, 0f, 0f));
            InvokeRepeating("UpdateFireLocation", 0f, 0.02f);
            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            loaderRef.playerDiedInstantiatePinsAndUni();

            // Called after the shared death handling, so the loader counts this death as a tree or
            // bush collision.
            loaderRef.RanIntoTreeOrBush();
            playerHit = true;
        }//End of if

        if (otherObject.CompareTag(Loader.bulletTag)){
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(hitSound, transform.position);
            // Counts only the first bullet; later bullets still bounce and play the sound but are
            // not reported until the tree is 15 behind the player.
            if (!bulletHit){
                // Starts checking after 2 s, then once per second.
                InvokeRepeating("BulletHitCheckPosition", 2f, 1f);
                bulletHit = true;
                loaderRef.HitTreesAndBushesWithPin();
            }//End of if
        }//End of if
    }//End of OnTriggerEnter

    //Check if the tree has been hit. If so then deflect the next bullets. If the object is 15 behind the player then go back to original.
    private void BulletHitCheckPosition(){
        if (transform.position.z < Loader.playerZPositionInt - 15){
            bulletHit = false;
            CancelInvoke("BulletHitCheckPosition");
        }
    }//End of BulletHitCheckPosition

    private void UpdateFireLocation(){
        transPos = transform.position;
        fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y+0.05f, transPos.z);
    }
}//End of Tree4OrangeAndBlue
