/*
 * Turns this rotating bomb into an obstacle that explodes when the player, or any object with one
 * of the tags tested in OnTriggerEnter, touches it. Each explosion hides the bomb's mesh, collider
 * and Rotator1, spawns the explosion prefab half a unit above the bomb, plays the sound there and
 * calls Explosion to throw an invisible physics cube. A player hit also hides the three
 * placeholder objects, sets PlayerController.playerDead and calls loaderRef. Any other hit
 * schedules ResetBomb. The explodedYet flag is shared by both paths and is cleared only by
 * ResetBomb.
 */
using UnityEngine;

public class Bomb1 : MonoBehaviour
{
    public Loader loaderRef;

    MeshRenderer mesh;
    BoxCollider boxColl;
    Rotator1 rotateComponent;

    public Transform bombParent;

    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;

    public GameObject cubeForCarExplosion;
    GameObject explosionOfCar;

    public GameObject explosion;

    public AudioClip explosionSound;

    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;

    /// <summary>
    /// Set by either explosion path and cleared only in ResetBomb, so after a player hit the bomb
    /// stays spent.
    /// </summary>
    bool explodedYet;

    /// <summary>
    /// Captured at the moment of the hit; Explosion reads it, so it must be set before Explosion is
    /// called.
    /// </summary>
    Vector3 transPos;
    int rand0_x;
    int rand0_y;
    int rand0_z;

    void Start ()
    {
        mesh = GetComponent<MeshRenderer>();
        boxColl = GetComponent<BoxCollider>();
        rotateComponent = GetComponent<Rotator1>();
        explodedYet = false;
    }
    
    void OnTriggerEnter (Collider otherObject)
    {
      // explodedYet keeps a second player contact from repeating the death sequence.
      if (!explodedYet && otherObject.CompareTag(Loader.playerTag)) {

            mesh.enabled = false;
            boxColl.enabled = false;
            rotateComponent.enabled = false;

            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);

            PlayerController.playerDead = true;

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);

            Explosion(otherObject.transform);

            loaderRef.playerDiedInstantiatePinsAndUni();

            explodedYet = true;
        }

        // Only the bullet tag is checked against explodedYet; the other tags in this list enter
        // the branch whatever its value. The player tag is not in this list, so a single contact
        // never runs both branches.
        if ((!explodedYet && otherObject.CompareTag(Loader.bulletTag)) || otherObject.CompareTag(Loader.bulletAfterDiedTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.airplaneTag)) {

            mesh.enabled = false;
            boxColl.enabled = false;
            rotateComponent.enabled = false;

            // Only the 2 and 4 moving tags are reported to the loader, by the name of the hit
            // object's parent; WOMoving6 explodes the bomb without this call.
            if (otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag))
            {
                loaderRef.setMovingObjectToNotMoving(otherObject.transform.parent.name);
            }

            if (otherObject.CompareTag(Loader.bulletTag))
            {
                loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            }

            transPos = transform.position;

            Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation);

            AudioSource.PlayClipAtPoint(explosionSound, transPos);


            Explosion(otherObject.transform);

            // ResetBomb re-arms the bomb after 0.5 seconds; the player branch has no such call.
            Invoke("ResetBomb", 0.5f);

            explodedYet = true;
        }
    } //OnTriggerEnter

    void Explosion(Transform otherObj)
    {
        // The cube starts 0.336 below and 0.15 behind (lower z) the stored hit position, with no
        // rotation.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transPos.x, transPos.y - 0.336f, transPos.z - 0.15f), Quaternion.Euler(0f, 0f, 0f));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();

        // The field holds the cube from the latest call, and its collider is switched off 0.5
        // seconds later.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);

        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;

        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 5;

        // The int overload of Random.Range excludes the upper bound, so x is -350..349, y
        // 4000..4499 and z 1200..1399. Example: y 4000 on mass 5 gives 800 units per second
        // squared for that physics step, far above gravity, so the cube is thrown up and toward
        // +z.
        rand0_x = Random.Range(-350, 350);
        rand0_y = Random.Range(4000, 4500);
        rand0_z = Random.Range(1200, 1400);

        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, explosionOfCar.transform.position.y, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }

    void ResetBomb()
    {
        // Parks the parent at x -70, y -15 and keeps its z; the rotator is left disabled.
        bombParent.position = new Vector3(-70, -15, bombParent.position.z);
        mesh.enabled = true;
        boxColl.enabled = true;
        explodedYet = false;
    }


}//class
