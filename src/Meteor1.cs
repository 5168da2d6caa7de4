/*
 * Handles a meteor's contacts. The first contact plays an impact sound, and further contacts stay
 * silent until the meteor rises above y 3 again. A player contact kills the player once and
 * launches a hidden physics cube from the meteor. Every bullet contact is reported to Loader with
 * a sound. The cube's launch force is random, with its ranges shifted by PlayerController's speed
 * and steering flags.
 */
using UnityEngine;

public class Meteor1 : MonoBehaviour
{
    public GameObject characterPlaceHolderObject, pinsPlaceHolderObject, uniPlaceHolderObject;
    public GameObject cubeForCarExplosion, explosion;
    public Loader loaderRef;
    public AudioClip bulletHitSound, explosionSound, meteorHitSound;
    bool playerHit, meteorHit;
    GameObject explosionOfCar;
    BoxCollider explosionOfCarBoxCollider;
    Rigidbody explosionOfCarRB;
    Renderer explosionOfCarRenderer;
    bool needToSpeedUp, needToSlowDown, needToBeRotatedLeft, needToBeRotatedRight;
    int rand0_x, rand0_y, rand0_z;

    void Start()
    {
        playerHit = false;
        meteorHit = false;
    }

    void OnTriggerEnter(Collider otherObject)
    {
        if (!meteorHit)
        {
            AudioSource.PlayClipAtPoint(meteorHitSound, transform.position);
            meteorHit = true;
            // Checked every second from one second on; the sound stays muted until y > 3.
            InvokeRepeating("CheckAndReset", 1.0f, 1.0f);
        }
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit)
        {
            characterPlaceHolderObject.SetActive(false);
            uniPlaceHolderObject.SetActive(false);
            pinsPlaceHolderObject.SetActive(false);
            PlayerController.playerDead = true;
            GameObject.Instantiate(explosion, transform.position, transform.rotation);
            AudioSource.PlayClipAtPoint(explosionSound, transform.position);
            // Spawns and launches the hidden cube before Loader is told of the death.
            Explosion(otherObject.transform);
            loaderRef.playerDiedInstantiatePinsAndUni();
            playerHit = true;
        }
        // No latch here, so every bullet entry is reported and sounded.
        if (otherObject.CompareTag(Loader.bulletTag))
        {
            loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name);
            AudioSource.PlayClipAtPoint(bulletHitSound, otherObject.transform.position);
        }
    }

    void CheckAndReset()
    {
        if (transform.position.y > 3.0f)
        {
            meteorHit = false;
            CancelInvoke("CheckAndReset");
        }
    }

    void Explosion(Transform otherObjectTransform)
    {
        // The cube spawns 0.1 below and 0.15 behind the meteor; its renderer is hidden and a
        // mass-4 Rigidbody added, so only its physics acts.
        explosionOfCar = GameObject.Instantiate(cubeForCarExplosion, new Vector3(transform.position.x, transform.position.y - 0.1f, transform.position.z - 0.15f), Quaternion.Euler(0, 0, 0));
        explosionOfCarBoxCollider = explosionOfCar.GetComponent<BoxCollider>();
        // The cube's collider stays on for 0.5 s after spawn.
        Invoke("RemoveBoxColliderFromExplosion", 0.5f);
        explosionOfCarRenderer = explosionOfCar.GetComponent<Renderer>();
        explosionOfCarRenderer.enabled = false;
        explosionOfCarRB = explosionOfCar.AddComponent<Rigidbody>();
        explosionOfCarRB.mass = 4;
        // Integer Random.Range excludes the max: x in [-1500, 1499], y and z in [2000, 2499].
        rand0_x = Random.Range(-1500, 1500);
        rand0_y = Random.Range(2000, 2500);
        rand0_z = Random.Range(2000, 2500);
        needToSpeedUp = PlayerController.needToSpeedUp;
        needToSlowDown = PlayerController.needToSlowDown;
        needToBeRotatedLeft = PlayerController.needToBeRotatedLeft;
        needToBeRotatedRight = PlayerController.needToBeRotatedRight;
        // Later checks override earlier ones: if both speed flags are set the slow-down range
        // wins, and if both turn flags are set the right range wins.
        if (needToSpeedUp)
        {
            rand0_y = Random.Range(2500, 3000);
            rand0_z = Random.Range(2500, 3000);
        }
        if (needToSlowDown)
        {
            rand0_y = Random.Range(1500, 2000);
            rand0_z = Random.Range(1500, 2000);
        }
        if (needToBeRotatedLeft)
        {
            rand0_x = Random.Range(-1000, -700);
        }
        if (needToBeRotatedRight)
        {
            rand0_x = Random.Range(700, 1000);
        }
        // Force is applied at y 0.15 on the cube's x and z; when that height differs from the
        // cube's centre it also adds spin.
        explosionOfCarRB.AddForceAtPosition(new Vector3(rand0_x, rand0_y, rand0_z), new Vector3(explosionOfCar.transform.position.x, 0.15f, explosionOfCar.transform.position.z));
    }

    void RemoveBoxColliderFromExplosion()
    {
        explosionOfCarBoxCollider.enabled = false;
    }
}
