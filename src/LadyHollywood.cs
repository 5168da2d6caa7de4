/*
 * Makes a character pace back and forth along x, between about -3.1 and -2.1, and turns it into a
 * loose physics body when something hits it. FixedUpdate pushes it forward or back. The
 * StopAndTurnAndStartBack and StartOver Invoke chains turn it round in timed 30° steps. Contact
 * with the player, world objects or bullets unfreezes rotation, and that halts both the pacing and
 * any turn step still pending.
 */
using UnityEngine;

public class LadyHollywood : MonoBehaviour {
    public GameObject characterPlaceHolderObject;
    public GameObject pinsPlaceHolderObject;
    public GameObject uniPlaceHolderObject;
    public Loader loaderRef;
    public GameObject explosion;
    public GameObject fire;
    public Rigidbody rb;
    public AudioClip explosionSound;
    public AudioClip hitSound;
    GameObject fireGO;
    /// <summary>
    /// movingBool marks that pacing has begun, and the forward and backward flags choose the push
    /// direction. Both direction flags are false during a turn. Each hit flag blocks repeat
    /// handling until its position check clears it.
    /// </summary>
    bool playerHit, movingForwardBool, movingBackwardBool, movingBool, bulletHit, WOHit;
    MeshCollider meshColl;
    CapsuleCollider capsuleColl;
    Vector3 movingForce, transPos; float speedLimit;

    /// <summary>
    /// Frozen rotation is the switch: FixedUpdate and every turn step check rb.freezeRotation and
    /// do nothing once a hit clears it.
    /// </summary>
    void Start() { rb = GetComponent<Rigidbody>(); rb.freezeRotation = true; playerHit = false; meshColl = GetComponent<MeshCollider>(); capsuleColl = GetComponent<CapsuleCollider>(); speedLimit = 2f; movingBool = false; movingForwardBool = false; movingBackwardBool = false; bulletHit = false; WOHit = false; }
    void OnTriggerEnter(Collider otherObject) {
        // Runs once per playerHit: it swaps to the mesh collider, hides the three placeholders and
        // marks the player dead. It then spawns an explosion 0.5 above the body and a fire 0.05
        // above it, and moves the fire every 0.02 s.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) { meshColl.enabled = true; capsuleColl.enabled = false; rb.freezeRotation = false; characterPlaceHolderObject.SetActive(false); uniPlaceHolderObject.SetActive(false); pinsPlaceHolderObject.SetActive(false); PlayerController.playerDead = true; transPos = transform.position; Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation); fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0)); InvokeRepeating("UpdateFireLocation", 0f, 0.02f); AudioSource.PlayClipAtPoint(explosionSound, transPos); loaderRef.playerDiedInstantiatePinsAndUni(); playerHit = true; }
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit) { meshColl.enabled = true; capsuleColl.enabled = false; rb.freezeRotation = false; InvokeRepeating("WOHitCheckPosition", 1f, 1f); WOHit = true; }
        // The bullet is found by its parent's name so the loader can drop its kinematic flag. The
        // shot is then reported to the loader.
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit) { meshColl.enabled = true; capsuleColl.enabled = false; rb.freezeRotation = false; loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name); AudioSource.PlayClipAtPoint(hitSound, transform.position); InvokeRepeating("BulletHitCheckPosition", 1f, 1f); bulletHit = true; loaderRef.ShotPersonWithPin(); }
    }
    /// <summary>
    /// Fires once the body is more than 15 units behind the player on z: with the player at z =
    /// 100, it fires when z &lt; 85. It then clears the movement flags and the hit flag and stops
    /// repeating. BulletHitCheckPosition does the same for bullets.
    /// </summary>
    void WOHitCheckPosition() { if (transform.position.z < Loader.playerZPositionInt - 15) { movingBool = false; movingForwardBool = false; movingBackwardBool = false; WOHit = false; CancelInvoke("WOHitCheckPosition"); } }
    void BulletHitCheckPosition() { if (transform.position.z < Loader.playerZPositionInt - 15) { movingBool = false; movingForwardBool = false; movingBackwardBool = false; bulletHit = false; CancelInvoke("BulletHitCheckPosition"); } }
    /// <summary>
    /// The first frame faces +x (yaw 90). Going forward, force (7, 3, 0) is added while velocity.x
    /// &lt;= 2, and the turn starts at x &gt;= -2.1. Going back, force (-7, 10, 0) is added while
    /// velocity.x &gt;= -2, and StartOver runs at x &lt;= -3.1. Each chain clears its direction
    /// flag first, so later frames don't restart it.
    /// </summary>
    void FixedUpdate() { if (rb.freezeRotation) { if (!movingBool) { transform.rotation = Quaternion.Euler(0, 90, 0); movingBool = true; movingForwardBool = true; } if (movingBool && movingForwardBool) { if (transform.position.x >= -2.1f) { StopAndTurnAndStartBack(); } } if (movingBool && movingForwardBool) { if (transform.position.x < -2.1f) { movingForce = new Vector3(7, 3, 0); if (rb.velocity.x <= speedLimit) { rb.AddForce(movingForce); } } } if (movingBool && movingBackwardBool) { if (transform.position.x <= -3.1f) { StartOver(); return; } } if (movingBool && movingBackwardBool) { if (transform.position.x > -3.1f) { movingForce = new Vector3(-7, 10, 0); if (rb.velocity.x >= -speedLimit) { rb.AddForce(movingForce); } } } } }
    void StopAndTurnAndStartBack() { if (rb.freezeRotation) { movingForwardBool = false; rb.velocity = Vector3.zero; Invoke("StopAndTurnAndStartBack1", 0.25f); } }
    void StopAndTurnAndStartBack1() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 120, 0); Invoke("StopAndTurnAndStartBack2", 0.03f); } }
    void StopAndTurnAndStartBack2() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 150, 0); Invoke("StopAndTurnAndStartBack3", 0.03f); } }
    /// <summary>
    /// The body pauses 0.5 s at yaw 180. The loader then plays a sound and an upward force of 105
    /// is added. A second later the turn goes on to 270, and backward pushing resumes about 2.02 s
    /// after the stop.
    /// </summary>
    void StopAndTurnAndStartBack3() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 180, 0); Invoke("StopAndTurnAndStartBack4", 0.5f); } }
    void StopAndTurnAndStartBack4() { if (rb.freezeRotation) { loaderRef.LadyHollywoodSound(transform.position); rb.AddForce(new Vector3(0, 105, 0)); Invoke("StopAndTurnAndStartBack5", 1f); } }
    void StopAndTurnAndStartBack5() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 210, 0); Invoke("StopAndTurnAndStartBack6", 0.03f); } }
    void StopAndTurnAndStartBack6() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 240, 0); Invoke("StopAndTurnAndStartBack7", 0.03f); } }
    void StopAndTurnAndStartBack7() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 270, 0); Invoke("StopAndTurnAndStartBack8", 0.15f); } }
    void StopAndTurnAndStartBack8() { if (rb.freezeRotation) { movingBackwardBool = true; } }
    /// <summary>
    /// After 0.25 s, yaw steps down from 240 to 90 every 0.03 s. Forward pushing then resumes after
    /// a 1 s wait, 1.4 s after the stop.
    /// </summary>
    void StartOver() { if (rb.freezeRotation) { movingBackwardBool = false; rb.velocity = Vector3.zero; Invoke("StartOver1", 0.25f); } }
    void StartOver1() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 240, 0); Invoke("StartOver2", 0.03f); } }
    void StartOver2() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 210, 0); Invoke("StartOver3", 0.03f); } }
    void StartOver3() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 180, 0); Invoke("StartOver4", 0.03f); } }
    void StartOver4() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 150, 0); Invoke("StartOver5", 0.03f); } }
    void StartOver5() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 120, 0); Invoke("StartOver6", 0.03f); } }
    void StartOver6() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 90, 0); Invoke("StartOver7", 1f); } }
    /// <summary>
    /// The fire was created without a parent, so setting its local position puts it 0.05 above the
    /// body in world space.
    /// </summary>
    void StartOver7() { if (rb.freezeRotation) { movingForwardBool = true; } } void UpdateFireLocation() { transPos = transform.position; fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z); }
}
