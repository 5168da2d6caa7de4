/*
 * Makes a character pace along x between about -3.1 and -2.1, the same way as LadyHollywood. It
 * moves slower, with a lower speed cap and a weaker forward push, and its forward-to-back turn has
 * no pause, sound or jump. Player, world-object and bullet contacts make it a loose physics body
 * by unfreezing rotation, which stops FixedUpdate and any pending turn step. A per-second check
 * then clears the movement flags once the body is 15 units behind the player.
 */
using UnityEngine;

public class OldManNewspaperHollywood : MonoBehaviour {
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
    /// The direction flags are both false during a turn. Each hit flag blocks repeat handling of
    /// its contact until the matching position check clears it.
    /// </summary>
    bool playerHit, movingForwardBool, movingBackwardBool, movingBool, bulletHit, WOHit;
    MeshCollider meshColl;
    CapsuleCollider capsuleColl;
    Vector3 movingForce, transPos; float speedLimit;

    /// <summary>
    /// speedLimit 1 caps the x velocity below which force is still added, in either direction.
    /// </summary>
    void Start() { rb = GetComponent<Rigidbody>(); rb.freezeRotation = true; playerHit = false; meshColl = GetComponent<MeshCollider>(); capsuleColl = GetComponent<CapsuleCollider>(); speedLimit = 1f; movingBool = false; movingForwardBool = false; movingBackwardBool = false; bulletHit = false; WOHit = false; }
    void OnTriggerEnter(Collider otherObject) {
        // Runs once: it hides the placeholders and marks the player dead. The fire then follows
        // the body every 0.02 s through UpdateFireLocation.
        if (otherObject.CompareTag(Loader.playerTag) && !playerHit) { meshColl.enabled = true; capsuleColl.enabled = false; rb.freezeRotation = false; characterPlaceHolderObject.SetActive(false); uniPlaceHolderObject.SetActive(false); pinsPlaceHolderObject.SetActive(false); PlayerController.playerDead = true; transPos = transform.position; Instantiate(explosion, new Vector3(transPos.x, transPos.y + 0.5f, transPos.z), transform.rotation); fireGO = Instantiate(fire, new Vector3(transPos.x, transPos.y + 0.05f, transPos.z), Quaternion.Euler(270, 0, 0)); InvokeRepeating("UpdateFireLocation", 0f, 0.02f); AudioSource.PlayClipAtPoint(explosionSound, transPos); loaderRef.playerDiedInstantiatePinsAndUni(); playerHit = true; }
        if (otherObject.CompareTag(Loader.airplaneTag) || otherObject.CompareTag(Loader.meteorTag) || otherObject.CompareTag(Loader.WOTag) || otherObject.CompareTag(Loader.WOMoving2Tag) || otherObject.CompareTag(Loader.WOMoving4Tag) || otherObject.CompareTag(Loader.WOMoving6Tag) && !WOHit) { meshColl.enabled = true; capsuleColl.enabled = false; rb.freezeRotation = false; InvokeRepeating("WOHitCheckPosition", 1f, 1f); WOHit = true; }
        // The bullet is looked up by its parent's name for the loader, which is also told a person
        // was shot.
        if (otherObject.CompareTag(Loader.bulletTag) && !bulletHit) { meshColl.enabled = true; capsuleColl.enabled = false; rb.freezeRotation = false; loaderRef.removeKinematicFromBullet(otherObject.transform.parent.name); AudioSource.PlayClipAtPoint(hitSound, transform.position); InvokeRepeating("BulletHitCheckPosition", 1f, 1f); bulletHit = true; loaderRef.ShotPersonWithPin(); }
    }
    /// <summary>
    /// With the player at z = 60, this fires once z &lt; 45, clears the movement flags and the hit
    /// flag, and stops repeating.
    /// </summary>
    void WOHitCheckPosition() { if (transform.position.z < Loader.playerZPositionInt - 15) { movingBool = false; movingForwardBool = false; movingBackwardBool = false; WOHit = false; CancelInvoke("WOHitCheckPosition"); } }
    void BulletHitCheckPosition() { if (transform.position.z < Loader.playerZPositionInt - 15) { movingBool = false; movingForwardBool = false; movingBackwardBool = false; bulletHit = false; CancelInvoke("BulletHitCheckPosition"); } }
    /// <summary>
    /// The first frame sets yaw 90. Going forward, force (5, 3, 0) is added while velocity.x &lt;=
    /// 1, and the turn starts at x &gt;= -2.1. Going back, force (-7, 10, 0) is added while
    /// velocity.x &gt;= -1, and the frame ends after StartOver at x &lt;= -3.1.
    /// </summary>
    void FixedUpdate() { if (rb.freezeRotation) { if (!movingBool) { transform.rotation = Quaternion.Euler(0, 90, 0); movingBool = true; movingForwardBool = true; } if (movingBool && movingForwardBool) { if (transform.position.x >= -2.1f) { StopAndTurnAndStartBack(); } } if (movingBool && movingForwardBool) { if (transform.position.x < -2.1f) { movingForce = new Vector3(5, 3, 0); if (rb.velocity.x <= speedLimit) { rb.AddForce(movingForce); } } } if (movingBool && movingBackwardBool) { if (transform.position.x <= -3.1f) { StartOver(); return; } } if (movingBool && movingBackwardBool) { if (transform.position.x > -3.1f) { movingForce = new Vector3(-7, 10, 0); if (rb.velocity.x >= -speedLimit) { rb.AddForce(movingForce); } } } } }
    /// <summary>
    /// The body stops, and after 0.3 s yaw steps 120→270 every 0.03 s. Backward pushing starts 0.25
    /// s later, 0.7 s after the stop.
    /// </summary>
    void StopAndTurnAndStartBack() { if (rb.freezeRotation) { movingForwardBool = false; rb.velocity = Vector3.zero; Invoke("StopAndTurnAndStartBack1", 0.3f); } }
    void StopAndTurnAndStartBack1() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 120, 0); Invoke("StopAndTurnAndStartBack2", 0.03f); } }
    void StopAndTurnAndStartBack2() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 150, 0); Invoke("StopAndTurnAndStartBack3", 0.03f); } }
    void StopAndTurnAndStartBack3() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 180, 0); Invoke("StopAndTurnAndStartBack4", 0.03f); } }
    void StopAndTurnAndStartBack4() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 210, 0); Invoke("StopAndTurnAndStartBack5", 0.03f); } }
    void StopAndTurnAndStartBack5() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 240, 0); Invoke("StopAndTurnAndStartBack6", 0.03f); } }
    void StopAndTurnAndStartBack6() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 270, 0); Invoke("StopAndTurnAndStartBack7", 0.25f); } }
    void StopAndTurnAndStartBack7() { if (rb.freezeRotation) { movingBackwardBool = true; } }
    /// <summary>
    /// After 0.25 s, yaw steps from 240 back to 90 every 0.03 s. Forward pushing resumes after a
    /// further 1 s.
    /// </summary>
    void StartOver() { if (rb.freezeRotation) { movingBackwardBool = false; rb.velocity = Vector3.zero; Invoke("StartOver1", 0.25f); } }
    void StartOver1() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 240, 0); Invoke("StartOver2", 0.03f); } }
    void StartOver2() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 210, 0); Invoke("StartOver3", 0.03f); } }
    void StartOver3() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 180, 0); Invoke("StartOver4", 0.03f); } }
    void StartOver4() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 150, 0); Invoke("StartOver5", 0.03f); } }
    void StartOver5() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 120, 0); Invoke("StartOver6", 0.03f); } }
    void StartOver6() { if (rb.freezeRotation) { transform.rotation = Quaternion.Euler(0, 90, 0); Invoke("StartOver7", 1f); } }
    /// <summary>
    /// The fire has no parent, so its local position is a world position 0.05 above the body.
    /// </summary>
    void StartOver7() { if (rb.freezeRotation) { movingForwardBool = true; } } void UpdateFireLocation() { transPos = transform.position; fireGO.transform.localPosition = new Vector3(transPos.x, transPos.y + 0.05f, transPos.z); }
}
