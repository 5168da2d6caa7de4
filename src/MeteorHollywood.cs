/*
 * Handles a meteor's trigger contacts. The first contact plays the hit sound. Reaching the player
 * hides the placeholders, spawns an explosion and flings a hidden cube. A bullet is handed to the
 * loader to become non-kinematic. After a contact, CheckAndReset polls every second and re-arms
 * the hit sound once the meteor is above y 3.
 */
using UnityEngine;

public class MeteorHollywood : MonoBehaviour {
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public GameObject cubeForCarExplosion;
    public GameObject explosion;
    public Loader loaderRef;
    public AudioClip bulletHitSound;
    public AudioClip explosionSound;
    public AudioClip meteorHitSound;
    bool playerHit, meteorHit;
    GameObject explosionOfCar; BoxCollider explosionOfCarBoxCollider; Rigidbody explosionOfCarRB; Renderer explosionOfCarRenderer;
    bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
    int rand0_x, rand0_y, rand0_z;

    void Start() { playerHit = false; meteorHit = false; }
    void OnTriggerEnter(Collider otherObject) {
        if (!meteorHit) { AudioSource.PlayClipAtPoint(meteorHitSound, transform.position); meteorHit = true; InvokeRepeating("CheckAndReset", 1f, 1f); }
        // playerHit makes this run once, so the explosion and the flung cube happen only on the
        // first player contact.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) { characterPlaceHolderObject.SetActive(false); uniPlaceHolderObject.SetActive(false); pinsPlaceHolderObject.SetActive(false); PlayerController.playerDead = true; Instantiate(explosion, transform.position, transform.rotation); AudioSource.PlayClipAtPoint(explosionSound, transform.position); Explosion(otherObject.transform); loaderRef.playerDiedInstantiatePinsAndUni(); playerHit = true; }
        if (otherObject.CompareTag(Loader.bulletTag)) { loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name); AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position); }
    }
    void CheckAndReset() { if (transform.position.y > 3f) { meteorHit = false; CancelInvoke("CheckAndReset"); } }
    void Explosion(Transform otherObjectTransform) {
        // The cube is spawned 0.1 lower and 0.15 back on z. It is hidden and given a 4-mass
        // Rigidbody, and its box collider is turned off 0.5 s later.
        explosionOfCar = Instantiate(cubeForCarExplosion, new Vector3(transform.position.x, transform.position.y - 0.1f, transform.position.z - 0.15f), Quaternion.Euler(0, 0, 0)); explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>(); Invoke("RemoveBoxColliderFromExplosion", 0.5f); explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>(); explosionOfCarRenderer.enabled = false; explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>(); explosionOfCarRB.mass = 4f;
        // Integer Random.Range excludes its maximum, so by default x falls in -1500..1499 and y
        // and z in 2000..2499.
        rand0_x = Random.Range(-1500, 1500); rand0_y = Random.Range(2000, 2500); rand0_z = Random.Range(2000, 2500);
        needToSpeedUp = PlayerController.needToSpeedUp; needToSlowDown = PlayerController.needToSlowDown; needToBeRotatedLeft = PlayerController.needToBeRotatedLeft; needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        // The player's steering flags bias the fling. Speeding up gives y and z 2500..2999, and
        // slowing gives 1500..1999. A turn confines x to one side. If both flags of a pair are
        // set, the later check wins.
        if (needToSpeedUp) { rand0_y = Random.Range(2500, 3000); rand0_z = Random.Range(2500, 3000); }
        if (needToSlowDown) { rand0_y = Random.Range(1500, 2000); rand0_z = Random.Range(1500, 2000); }
        if (needToBeRotatedLeft) { rand0_x = Random.Range(-1000, -700); }
        if (needToBeRotatedRight) { rand0_x = Random.Range(700, 1000); }
        // The force acts at (cube x, 0.15, cube z), so any height gap from the cube's centre of
        // mass adds spin.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
    }
    void RemoveBoxColliderFromExplosion() { explosionOfCarBoxCollider.enabled = false; }
}
