/*
 * Builds the player's death and crash effects, recycles pooled bullets and window-crash effects,
 * plays sounds near the player, and runs two coroutines that swap textures for the Loader
 * component. On a crash, playerGotStuck hides the placeholder character, pins and uni, then calls
 * playerDiedInstantiatePinsAndUni. That method spawns physics copies of those objects, pushes them
 * with random forces shaped by PlayerController's movement flags, and schedules tagging and
 * cleanup through Invoke. Bullets are reused round-robin: needToRelocateBullet parks the next
 * bullet, kinematic, in front of the player and stores its z velocity. removeKinematicFromBullet
 * later releases that bullet by holder name and pushes it using the stored value. The window-crash
 * pool uses the same wrap-around counter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public partial class Loader : MonoBehaviour
{
	/// <summary>
	/// Builds the death scene: a hidden pushing body, three loose pins and a loose uni, each given
	/// a Rigidbody and a random force. Every range starts from a default and can be overwritten by
	/// the flag blocks below, which run in order, so the last matching block wins for each value it
	/// assigns.
	/// </summary>
	public void playerDiedInstantiatePinsAndUni() {

        // Cancels any pending Invoke of playerAudioPlay, so that audio stops being scheduled once
        // the player dies.
        CancelInvoke ("playerAudioPlay");

        explosionInvisibleForce = Instantiate (pinSelection, new Vector3 (pin1Placeholder.transform.position.x, pin1Placeholder.transform.position.y, pin1Placeholder.transform.position.z), Quaternion.Euler (20f, 0, 10f)); // invisible object for the physics push force
        // Rendering is turned off, but the Rigidbody and MeshCollider added next still give the
        // hidden copy physical presence. The collider must be convex because Unity only supports
        // convex mesh colliders on non-kinematic Rigidbodies.
        explosionInvisibleForce.GetComponent<Renderer> ().enabled = false;
        Rigidbody explosionInvisibleForceRB = explosionInvisibleForce.AddComponent<Rigidbody> ();
        explosionInvisibleForceRB.mass = 0.6f;
        explosionInvisibleForce.AddComponent<MeshCollider> ().convex = true;

        // The integer overload of Random.Range excludes its max, so the default sideways push is
        // -20..19 and the forward push is 130..249. The upward component stays 0 on every path.
        float xRandomForcePinActivateRagdoll = Random.Range (-20, 20);
        float yRandomForcePinActivateRagdoll = 0;
        float zRandomForcePinActivateRagdoll = Random.Range (130, 250);
        // Forward-force bounds: 100..149 for the slow-down blocks and 250..349 for the speed-up
        // blocks, the combined ones included.
        const int cNoForwardRandomForceRangeMin = 100;
        const int cNoForwardRandomForceRangeMax = 150;
        const int cSpeedingUpForwardRandomForceRangeMin = 250;
        const int cSpeedingUpForwardRandomForceRangeMax = 350;

        // Default per-pin pushes: pin 1 goes toward negative x, pin 2 around zero, and pin 3
        // toward positive x, each with upward and forward parts.
        float force1RangeRight1 = Random.Range (-60, -25);
        float force1RangeUpward1 = Random.Range (50, 100);
        float force1RangeForward1 = Random.Range (20, 40);

        float force2RangeRight2 = Random.Range (-24, 24);
        float force2RangeUpward2 = Random.Range (70, 130);
        float force2RangeForward2 = Random.Range (20, 40);

        float force3RangeRight3 = Random.Range (25, 60);
        float force3RangeUpward3 = Random.Range (50, 100);
        float force3RangeForward3 = Random.Range (20, 40);

        // These flags are read once here, and more than one can be true at the same time.
        bool needToSpeedUp = PlayerController.needToSpeedUp;
		bool needToSlowDown = PlayerController.needToSlowDown;
		bool needToLeft = PlayerController.needToBeRotatedLeft;
        bool needToRight = PlayerController.needToBeRotatedRight;

        // Worked trace with needToSpeedUp and needToLeft both true: this block sets z to 250..349.
        // The left block then sets x to -200..-151 and pin forward to 20..59. The combined block
        // at the end sets x to -300..-201 and pin forward back to 40..59.
        if (needToSpeedUp == true) {

            zRandomForcePinActivateRagdoll = Random.Range (cSpeedingUpForwardRandomForceRangeMin, cSpeedingUpForwardRandomForceRangeMax);
            force1RangeUpward1 = Random.Range (70, 120);
            force1RangeForward1 = Random.Range (40, 60);
            force2RangeUpward2 = Random.Range (100, 150);
            force2RangeForward2 = Random.Range (40, 60);
            force3RangeUpward3 = Random.Range (70, 120);
            force3RangeForward3 = Random.Range (40, 60);
		}

		// If both speed flags are true, this block runs after the speed-up block, so its slower
		// ranges replace the values they share.
		if (needToSlowDown == true) {

            zRandomForcePinActivateRagdoll = Random.Range (cNoForwardRandomForceRangeMin, cNoForwardRandomForceRangeMax);
            force1RangeUpward1 = Random.Range (50, 70);
            force1RangeForward1 = Random.Range (10, 30);
            force2RangeUpward2 = Random.Range (50, 70);
            force2RangeForward2 = Random.Range (10, 30);
            force3RangeUpward3 = Random.Range (50, 70);
            force3RangeForward3 = Random.Range (10, 30);
		}

        // Turning overrides the sideways push: -200..-151 for left. Pin 1 leans further to
        // negative x (-80..-46) than its default.
        if (needToLeft == true) {
            xRandomForcePinActivateRagdoll = Random.Range (-200, -150);

            force1RangeRight1 = Random.Range (-80, -45);
            force1RangeForward1 = Random.Range (20, 60);
            force2RangeRight2 = Random.Range (-24, 24);
            force2RangeForward2 = Random.Range (20, 60);
            force3RangeRight3 = Random.Range (25, 60);
            force3RangeForward3 = Random.Range (20, 60);
		}

		// Mirror of the left case: x is 150..199, and pin 1's x range shifts to -40..-6.
		if (needToRight == true) {
            xRandomForcePinActivateRagdoll = Random.Range (150, 200);

            force1RangeRight1 = Random.Range (-40, -5);
            force1RangeForward1 = Random.Range (20, 60);
            force2RangeRight2 = Random.Range (-24, 24);
            force2RangeForward2 = Random.Range (20, 60);
            force3RangeRight3 = Random.Range (25, 60);
            force3RangeForward3 = Random.Range (20, 60);
        }

		// Combined flags restore the speed-up forward and upward values that the turn block
		// overwrote, and push sideways harder than a turn alone.
		if ((needToSpeedUp == true) && (needToLeft == true)) {

            zRandomForcePinActivateRagdoll = Random.Range (cSpeedingUpForwardRandomForceRangeMin, cSpeedingUpForwardRandomForceRangeMax);
            xRandomForcePinActivateRagdoll = Random.Range (-300, -200);

            force1RangeRight1 = Random.Range (-80, -45);
            force1RangeUpward1 = Random.Range (70, 120);
            force1RangeForward1 = Random.Range (40, 60);
            force2RangeRight2 = Random.Range (-24, 24);
            force2RangeUpward2 = Random.Range (100, 150);
            force2RangeForward2 = Random.Range (40, 60);
            force3RangeRight3 = Random.Range (25, 60);
            force3RangeUpward3 = Random.Range (70, 120);
            force3RangeForward3 = Random.Range (40, 60);
		}

		if ((needToSpeedUp == true) && (needToRight == true)) {

            zRandomForcePinActivateRagdoll = Random.Range (cSpeedingUpForwardRandomForceRangeMin, cSpeedingUpForwardRandomForceRangeMax);
            xRandomForcePinActivateRagdoll = Random.Range (200, 300);

            force1RangeRight1 = Random.Range (-40, -5);
            force1RangeUpward1 = Random.Range (70, 120);
            force1RangeForward1 = Random.Range (40, 60);
            force2RangeRight2 = Random.Range (-24, 24);
            force2RangeUpward2 = Random.Range (100, 150);
            force2RangeForward2 = Random.Range (40, 60);
            force3RangeRight3 = Random.Range (25, 60);
            force3RangeUpward3 = Random.Range (70, 120);
            force3RangeForward3 = Random.Range (40, 60);
        }

		// When slowing down while turning, the sideways push (-150..-101) is weaker than a plain
		// left turn.
		if ((needToSlowDown == true) && (needToLeft == true)) {

            zRandomForcePinActivateRagdoll = Random.Range (cNoForwardRandomForceRangeMin, cNoForwardRandomForceRangeMax);
            xRandomForcePinActivateRagdoll = Random.Range (-150, -100);

            force1RangeRight1 = Random.Range (-80, -45);
            force1RangeUpward1 = Random.Range (50, 70);
            force1RangeForward1 = Random.Range (10, 30);
            force2RangeRight2 = Random.Range (-24, 24);
            force2RangeUpward2 = Random.Range (50, 70);
            force2RangeForward2 = Random.Range (10, 30);
            force3RangeRight3 = Random.Range (25, 60);
            force3RangeUpward3 = Random.Range (50, 70);
            force3RangeForward3 = Random.Range (10, 30);
		}

		if ((needToSlowDown == true) && (needToRight == true)) {

            zRandomForcePinActivateRagdoll = Random.Range (cNoForwardRandomForceRangeMin, cNoForwardRandomForceRangeMax);
            xRandomForcePinActivateRagdoll = Random.Range (100, 150);

            force1RangeRight1 = Random.Range (-40, -5);
            force1RangeUpward1 = Random.Range (50, 70);
            force1RangeForward1 = Random.Range (10, 30);
            force2RangeRight2 = Random.Range (-24, 24);
            force2RangeUpward2 = Random.Range (50, 70);
            force2RangeForward2 = Random.Range (10, 30);
            force3RangeRight3 = Random.Range (25, 60);
            force3RangeUpward3 = Random.Range (50, 70);
            force3RangeForward3 = Random.Range (10, 30);
		}


        // The push is applied once, before the pins are instantiated. The hidden body is
        // deactivated 0.4 s later by TurnOffInvisibleForce.
        explosionInvisibleForceRB.AddForceAtPosition (new Vector3 (xRandomForcePinActivateRagdoll, yRandomForcePinActivateRagdoll, zRandomForcePinActivateRagdoll), explosionInvisibleForce.transform.position);
        Invoke("TurnOffInvisibleForce", 0.4f);
        // Pin 1 spawns 0.5 above its placeholder, while the hidden body sits at the placeholder's
        // exact position.
        pin1DeathScene = Instantiate (pinSelection, new Vector3 (pin1Placeholder.transform.position.x, pin1Placeholder.transform.position.y + 0.5f,pin1Placeholder.transform.position.z), Quaternion.Euler (20f, 0, 10f));
        pin2DeathScene = Instantiate (pinSelection, new Vector3 (pin2Placeholder.transform.position.x, pin2Placeholder.transform.position.y, pin2Placeholder.transform.position.z), Quaternion.Euler (10f, 0, 20f));
        pin3DeathScene = Instantiate (pinSelection, new Vector3 (pin3Placeholder.transform.position.x, pin3Placeholder.transform.position.y, pin3Placeholder.transform.position.z), Quaternion.Euler (30, 0, -15f));
        // Each pin gets mass 0.3, half the hidden body's 0.6.
        Rigidbody pin1DeathSceneRB = pin1DeathScene.AddComponent<Rigidbody> ();
        Rigidbody pin2DeathSceneRB = pin2DeathScene.AddComponent<Rigidbody> ();
        Rigidbody pin3DeathSceneRB = pin3DeathScene.AddComponent<Rigidbody> ();
        pin1DeathSceneRB.mass = 0.3f;
        pin2DeathSceneRB.mass = 0.3f;
        pin3DeathSceneRB.mass = 0.3f;

        // The tags are set 0.5 s later by setTagsForBulletsAfterDeath. Until then the pins keep
        // whatever tag the pinSelection prefab carries.
        Invoke ("setTagsForBulletsAfterDeath", 0.5f);

        pin1DeathSceneRB.AddForceAtPosition (new Vector3 (force1RangeRight1, force1RangeUpward1, force1RangeForward1), pin1DeathScene.transform.position);
        pin2DeathSceneRB.AddForceAtPosition (new Vector3 (force2RangeRight2, force2RangeUpward2, force2RangeForward2), pin2DeathScene.transform.position);
        pin3DeathSceneRB.AddForceAtPosition (new Vector3 (force3RangeRight3, force3RangeUpward3, force3RangeForward3), pin3DeathScene.transform.position);

        // The uni copies the player's rotation component by component and spawns 0.25 behind the
        // uni's position in z.
        Quaternion uniSelection1Rotation = new Quaternion (player.rotation.x, player.rotation.y, player.rotation.z, player.rotation.w);
        GameObject uni1DeathScenario = Instantiate (uniSelection1, new Vector3 (uni.position.x, uni.position.y, uni.position.z - 0.25f), uniSelection1Rotation);
        // Unlike the pins, the uni is tagged immediately.
        uni1DeathScenario.tag = "BulletAfterDied";
        Rigidbody uniPHRB = uni1DeathScenario.AddComponent<Rigidbody>();
        uniPHRB.mass = 0.3f;
        uni1DeathScenario.AddComponent<MeshCollider>().convex = true;
        float ForceUpDown1 = Random.Range(-25, 25);
        float ForceUpDown2 = Random.Range (0, 15);
        float ForceUpDown3 = Random.Range (-50,-95);
        // The copy is instantiated without a parent, so its localPosition equals its world
        // position and the force is applied at the object's own location.
        uniPHRB.AddForceAtPosition (new Vector3 (ForceUpDown1, ForceUpDown2, ForceUpDown3), uni1DeathScenario.transform.localPosition);

    }

    /// <summary>
    /// Runs through Invoke 0.5 s after the death scene is built. It relies on pin1DeathScene,
    /// pin2DeathScene and pin3DeathScene still holding the objects assigned there.
    /// </summary>
    void setTagsForBulletsAfterDeath()
    {
        pin1DeathScene.tag = "BulletAfterDied";
        pin2DeathScene.tag = "BulletAfterDied";
        pin3DeathScene.tag = "BulletAfterDied";
    } 

	/// <summary>
	/// Runs 0.4 s after the push. Deactivating the object removes it from physics and rendering
	/// without destroying it.
	/// </summary>
	void TurnOffInvisibleForce() {
		explosionInvisibleForce.SetActive (false);
	}

	 /// <summary>
	 /// Crash path: spawns an explosion 0.5 above playerPosition and hides the three placeholder
	 /// objects, so only the physics copies built next remain visible.
	 /// </summary>
	 public void playerGotStuck()
    {


        Instantiate (explosionSelection, new Vector3 (playerPosition.x, playerPosition.y + 0.5f, playerPosition.z), Quaternion.identity);

        characterPH.SetActive(false);
        pinsPH.SetActive(false);
        uniPH.SetActive(false);

        playerDiedInstantiatePinsAndUni ();
    }

	/// <summary>
	/// Water death: plays the splash clip and spawns the splash at the player's x and z, but at the
	/// water object's height plus 0.5, tipped 280° around x. Unlike playerGotStuck, it hides
	/// nothing and spawns no pins. It then sets PlayerController.splashRan.
	/// </summary>
	public void splashInstantiate() {

        CancelInvoke ("playerAudioPlay");

		AudioSource.PlayClipAtPoint (waterSplashSound, playerPosition);
		Instantiate (waterSplashSelection, new Vector3 (playerPosition.x, startinglinePlus33Water.transform.position.y + 0.5f, playerPosition.z), Quaternion.Euler (280f, 0, 0));
		PlayerController.splashRan = true;
	}

	/// <summary>
	/// Plays the next pooled window-crash effect at the trigger. With rotationDir 1, the effect
	/// moves 0.2 back in z and turns 90° around y. With any other value, it moves 0.2 along x and
	/// keeps whatever rotation that slot last had.
	/// </summary>
	public void windowCrashStuff(Vector3 windowTriggerPosition, int rotationDir){
		if (rotationDir == 1) {
			windowCrashArray[windowCrashCounter].transform.position = new Vector3 (windowTriggerPosition.x, windowTriggerPosition.y, windowTriggerPosition.z - 0.2f);
			windowCrashArray[windowCrashCounter].transform.localRotation = Quaternion.Euler (0, 90, 0);
		} else {
			windowCrashArray[windowCrashCounter].transform.position = new Vector3 (windowTriggerPosition.x + 0.2f, windowTriggerPosition.y, windowTriggerPosition.z);
		}
		windowCrashArray [windowCrashCounter].Play ();
		AudioSource.PlayClipAtPoint (windowCrashSound, windowTriggerPosition);

		// The counter wraps: with windowCrashArrayLength 4, slot 3 is followed by slot 0. The
		// length must not exceed the array size.
		windowCrashCounter++;
		if (windowCrashCounter >= windowCrashArrayLength) {
			windowCrashCounter = 0;
		}
	}

	/// <summary>
	/// Fires the next pooled bullet round-robin. It resets the child's local pose, moves the holder
	/// to a fixed offset from the player (x -0.45, y +0.66, z +0.5), and records the flags and z
	/// velocity that removeKinematicFromBullet later reads.
	/// </summary>
	public void needToRelocateBullet(float bulletInitialVel) { // need to relocate bullet

		// Made kinematic first, so physics cannot move the child while its pose is reset. This
		// also arms the bullet for removeKinematicFromBullet, which only acts on kinematic
		// bullets.
		bulletsChildArrayRB [bulletCounter].isKinematic = true;

		bulletsChildTransformArray [bulletCounter].localRotation = bulletsChildlocalRotation;
		bulletsChildTransformArray [bulletCounter].localPosition = bulletsChildlocalPosition;

		AudioSource.PlayClipAtPoint(bulletShootClip, playerPosition);

		bulletsPHArray [bulletCounter].gameObject.transform.position = new Vector3 (playerPosition.x - 0.45f, playerPosition.y + 0.66f, playerPosition.z + 0.5f);
		bulletsMovingArray [bulletCounter] = true;
		bulletFiredArray [bulletCounter] = true;
		bulletsZVelocityArray [bulletCounter] = bulletInitialVel;
		// After index bulletsPHArrayLength - 1 the counter returns to 0. The oldest bullet is then
		// reused whether or not it is still in flight.
		bulletCounter++;

		if (bulletCounter >= bulletsPHArrayLength) {
			bulletCounter = 0;
		}
	}

	/// <summary>
	/// Maps holder names Bullet0PH..Bullet23PH to indices 0..23; any other name does nothing. Only
	/// a still-kinematic bullet is released, so repeated calls add force once per firing. The force
	/// is (bulletVelocity.x, bulletVelocity.y, stored z) × bulletForce; for example, a stored z of
	/// 10 with a bulletForce of 50 gives a z force of 500.
	/// </summary>
	public void removeKinematicFromBullet(string otherObjectParentName) { // remove kinematic from bullet
		switch (otherObjectParentName)
		{
		// Each case repeats the same three steps for its own index. Clearing bulletsMovingArray
		// marks that index as no longer moving.
		case "Bullet0PH":
			if (bulletsChildArrayRB [0].isKinematic == true) {
				bulletsChildArrayRB [0].isKinematic = false;
				bulletsMovingArray [0] = false;
				bulletsChildArrayRB [0].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [0]) * bulletForce);
			}
			break;

		case "Bullet1PH":
			if (bulletsChildArrayRB [1].isKinematic == true) {
				bulletsChildArrayRB [1].isKinematic = false;
				bulletsMovingArray [1] = false;
				bulletsChildArrayRB [1].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [1]) * bulletForce);
			}
			break;

		case "Bullet2PH":
			if (bulletsChildArrayRB [2].isKinematic == true) {
				bulletsChildArrayRB [2].isKinematic = false;
				bulletsMovingArray [2] = false;
				bulletsChildArrayRB [2].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [2]) * bulletForce);
			}
			break;

		case "Bullet3PH":
			if (bulletsChildArrayRB [3].isKinematic == true) {
				bulletsChildArrayRB [3].isKinematic = false;
				bulletsMovingArray [3] = false;
				bulletsChildArrayRB [3].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [3]) * bulletForce);
			}
			break;

		case "Bullet4PH":
			if (bulletsChildArrayRB [4].isKinematic == true) {
				bulletsChildArrayRB [4].isKinematic = false;
				bulletsMovingArray [4] = false;
				bulletsChildArrayRB [4].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [4]) * bulletForce);
			}
			break;

		case "Bullet5PH":
			if (bulletsChildArrayRB [5].isKinematic == true) {
				bulletsChildArrayRB [5].isKinematic = false;
				bulletsMovingArray [5] = false;
				bulletsChildArrayRB [5].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [5]) * bulletForce);
			}
			break;

		case "Bullet6PH":
			if (bulletsChildArrayRB [6].isKinematic == true) {
				bulletsChildArrayRB [6].isKinematic = false;
				bulletsMovingArray [6] = false;
				bulletsChildArrayRB [6].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [6]) * bulletForce);
			}
			break;

		case "Bullet7PH":
			if (bulletsChildArrayRB [7].isKinematic == true) {
				bulletsChildArrayRB [7].isKinematic = false;
				bulletsMovingArray [7] = false;
				bulletsChildArrayRB [7].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [7]) * bulletForce);
			}
			break;

		case "Bullet8PH":
			if (bulletsChildArrayRB [8].isKinematic == true) {
				bulletsChildArrayRB [8].isKinematic = false;
				bulletsMovingArray [8] = false;
				bulletsChildArrayRB [8].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [8]) * bulletForce);
			}
			break;

		case "Bullet9PH":
			if (bulletsChildArrayRB [9].isKinematic == true) {
				bulletsChildArrayRB [9].isKinematic = false;
				bulletsMovingArray [9] = false;
				bulletsChildArrayRB [9].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [9]) * bulletForce);
			}
			break;

		case "Bullet10PH":
			if (bulletsChildArrayRB [10].isKinematic == true) {
				bulletsChildArrayRB [10].isKinematic = false;
				bulletsMovingArray [10] = false;
				bulletsChildArrayRB [10].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [10]) * bulletForce);
			}
			break;

		case "Bullet11PH":
			if (bulletsChildArrayRB [11].isKinematic == true) {
				bulletsChildArrayRB [11].isKinematic = false;
				bulletsMovingArray [11] = false;
				bulletsChildArrayRB [11].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [11]) * bulletForce);
			}
			break;

		case "Bullet12PH":
			if (bulletsChildArrayRB [12].isKinematic == true) {
				bulletsChildArrayRB [12].isKinematic = false;
				bulletsMovingArray [12] = false;
				bulletsChildArrayRB [12].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [12]) * bulletForce);
			}
			break;

		case "Bullet13PH":
			if (bulletsChildArrayRB [13].isKinematic == true) {
				bulletsChildArrayRB [13].isKinematic = false;
				bulletsMovingArray [13] = false;
				bulletsChildArrayRB [13].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [13]) * bulletForce);
			}
			break;

		case "Bullet14PH":
			if (bulletsChildArrayRB [14].isKinematic == true) {
				bulletsChildArrayRB [14].isKinematic = false;
				bulletsMovingArray [14] = false;
				bulletsChildArrayRB [14].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [14]) * bulletForce);
			}
			break;

		case "Bullet15PH":
			if (bulletsChildArrayRB [15].isKinematic == true) {
				bulletsChildArrayRB [15].isKinematic = false;
				bulletsMovingArray [15] = false;
				bulletsChildArrayRB [15].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [15]) * bulletForce);
			}
			break;

		case "Bullet16PH":
			if (bulletsChildArrayRB [16].isKinematic == true) {
				bulletsChildArrayRB [16].isKinematic = false;
				bulletsMovingArray [16] = false;
				bulletsChildArrayRB [16].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [16]) * bulletForce);
			}
			break;

		case "Bullet17PH":
			if (bulletsChildArrayRB [17].isKinematic == true) {
				bulletsChildArrayRB [17].isKinematic = false;
				bulletsMovingArray [17] = false;
				bulletsChildArrayRB [17].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [17]) * bulletForce);
			}
			break;

		case "Bullet18PH":
			if (bulletsChildArrayRB [18].isKinematic == true) {
				bulletsChildArrayRB [18].isKinematic = false;
				bulletsMovingArray [18] = false;
				bulletsChildArrayRB [18].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [18]) * bulletForce);
			}
			break;

		case "Bullet19PH":
			if (bulletsChildArrayRB [19].isKinematic == true) {
				bulletsChildArrayRB [19].isKinematic = false;
				bulletsMovingArray [19] = false;
				bulletsChildArrayRB [19].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [19]) * bulletForce);
			}
			break;

		case "Bullet20PH":
			if (bulletsChildArrayRB [20].isKinematic == true) {
				bulletsChildArrayRB [20].isKinematic = false;
				bulletsMovingArray [20] = false;
				bulletsChildArrayRB [20].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [20]) * bulletForce);
			}
			break;

		case "Bullet21PH":
			if (bulletsChildArrayRB [21].isKinematic == true) {
				bulletsChildArrayRB [21].isKinematic = false;
				bulletsMovingArray [21] = false;
				bulletsChildArrayRB [21].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [21]) * bulletForce);
			}
			break;

		case "Bullet22PH":
			if (bulletsChildArrayRB [22].isKinematic == true) {
				bulletsChildArrayRB [22].isKinematic = false;
				bulletsMovingArray [22] = false;
				bulletsChildArrayRB [22].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [22]) * bulletForce);
			}
			break;

		case "Bullet23PH":
			if (bulletsChildArrayRB [23].isKinematic == true) {
				bulletsChildArrayRB [23].isKinematic = false;
				bulletsMovingArray [23] = false;
				bulletsChildArrayRB [23].AddForce (new Vector3 (bulletVelocity.x, bulletVelocity.y, bulletsZVelocityArray [23]) * bulletForce);
			}
			break;

		}
	}

	/// <summary>
	/// Plays only when the source's z lies strictly between playerZPositionFloat - 7 and + 20. With
	/// the player at z 100, that means 93 &lt; z &lt; 120. The four methods below use the same
	/// window.
	/// </summary>
	public void LadyWithRollingPinSound(Vector3 ladyPosition) {
		if ((ladyPosition.z < (playerZPositionFloat + 20f)) && (ladyPosition.z > (playerZPositionFloat - 7f))) {
			AudioSource.PlayClipAtPoint(ladyWithRollingPinSound, ladyPosition);
		}
	}

	/// <summary>
	/// Same distance window, with the bark clip played at the dog's position.
	/// </summary>
	public void PugBark(Vector3 dogPosition) {
		if ((dogPosition.z < (playerZPositionFloat + 20f)) && (dogPosition.z > (playerZPositionFloat - 7f))) {
			AudioSource.PlayClipAtPoint(pugBarkSound, dogPosition);
		}
	}

	/// <summary>
	/// Same distance window, with ladyHollywoodSound played at the given position.
	/// </summary>
	public void LadyHollywoodSound(Vector3 ladyPosition) {
		if ((ladyPosition.z < (playerZPositionFloat + 20f)) && (ladyPosition.z > (playerZPositionFloat - 7f))) {
			AudioSource.PlayClipAtPoint (ladyHollywoodSound, ladyPosition);
		}
	}

	/// <summary>
	/// Same distance window, with sasquatch1Sound played at the given position.
	/// </summary>
	public void SasquatchSound(Vector3 sasquatchPosition) {
		if ((sasquatchPosition.z < (playerZPositionFloat + 20f)) && (sasquatchPosition.z > (playerZPositionFloat - 7f))) {
			AudioSource.PlayClipAtPoint (sasquatch1Sound, sasquatchPosition);
		}
	}

	/// <summary>
	/// Same distance window, with yetiClip played at the given position.
	/// </summary>
	public void YetiPorchSound(Vector3 yetiPosition) {
		if ((yetiPosition.z < (playerZPositionFloat + 20f)) && (yetiPosition.z > (playerZPositionFloat - 7f))) {
			AudioSource.PlayClipAtPoint(yetiClip, yetiPosition);
		}
	}

	/// <summary>
	/// Starting the coroutine by name lets it be stopped by name. Calling this again while a flash
	/// is running starts a second, overlapping flash.
	/// </summary>
	public void AboutToSetNewHighScore() {
		StartCoroutine("AboutToSetNewHighScoreAnim");
	}

	/// <summary>
	/// Flashes all six ramp renderers with five swaps 0.2 s apart, ending on the high-score texture
	/// after 1.0 s. Reading .material gives each renderer its own material instance.
	/// </summary>
	IEnumerator AboutToSetNewHighScoreAnim() {

		yield return new WaitForSeconds(0.2f);
        jumpRamp1Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRamp2Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRamp3Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore0Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore1Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore2Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;

        yield return new WaitForSeconds(0.2f);
        jumpRamp1Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRamp2Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRamp3Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRampMore0Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRampMore1Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRampMore2Renderer.material.mainTexture = jumpRampOriginalMaterial;

        yield return new WaitForSeconds(0.2f);
        jumpRamp1Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRamp2Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRamp3Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore0Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore1Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore2Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;

        yield return new WaitForSeconds(0.2f);
        jumpRamp1Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRamp2Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRamp3Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRampMore0Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRampMore1Renderer.material.mainTexture = jumpRampOriginalMaterial;
        jumpRampMore2Renderer.material.mainTexture = jumpRampOriginalMaterial;

        yield return new WaitForSeconds(0.2f);
        jumpRamp1Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRamp2Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRamp3Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore0Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore1Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;
        jumpRampMore2Renderer.material.mainTexture = jumpRampNewHighScoreMaterial;

        // Waits one more frame before ending, and the ramps stay on the high-score texture.
        yield return null;

    }

	/// <summary>
	/// Cycles the treadmill through eight textures 0.05 s apart, so one cycle takes 0.4 s. It then
	/// restarts itself by name while the player's z is at most 3, which lets
	/// StopCoroutine("TreadmillAnimation") elsewhere end the loop.
	/// </summary>
	IEnumerator TreadmillAnimation () {

		treadmill1MR.material.mainTexture = treadmill1Tex;

		yield return new WaitForSeconds(0.05f);
		treadmill1MR.material.mainTexture = treadmill2Tex;

		yield return new WaitForSeconds(0.05f);
		treadmill1MR.material.mainTexture = treadmill3Tex;

		yield return new WaitForSeconds(0.05f);
		treadmill1MR.material.mainTexture = treadmill4Tex;

		yield return new WaitForSeconds(0.05f);
		treadmill1MR.material.mainTexture = treadmill5Tex;

		yield return new WaitForSeconds(0.05f);
		treadmill1MR.material.mainTexture = treadmill6Tex;

		yield return new WaitForSeconds(0.05f);
		treadmill1MR.material.mainTexture = treadmill7Tex;

		yield return new WaitForSeconds(0.05f);
        treadmill1MR.material.mainTexture = treadmill8Tex;

        yield return new WaitForSeconds(0.05f);

        // Checked only at the end of each cycle, so the animation can run up to 0.4 s after the
        // player passes z 3.
        if (player.transform.position.z > 3f)
        {
            // This coroutine is ending anyway. The call also stops any other coroutine started
            // under this name on this behaviour.
            StopCoroutine("TreadmillAnimation");
        }
        else
        {
            StartCoroutine("TreadmillAnimation");
        }
	}
}
