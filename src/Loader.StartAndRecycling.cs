/*
 * Builds a running level once and then keeps recycling it around the player. Start reads the saved
 * selections, picks prefabs and a soundtrack, and fills every object pool at a parking spot off to
 * the side. It then lays out the first floor tiles with their lane objects and registers five
 * repeating routines that run every half second. Update moves the floor tile at the counter
 * forward whenever the player's whole-number z rises and that tile is more than 13 behind; it also
 * steers thrown pins and flies the airplane, whose passes drop the two meteors in turn.
 * FixedUpdate pushes the moving lane 2 and 4 objects toward the player up to a speed cap, and the
 * repeating routines respawn those objects ahead of the player, snap back the ones left behind,
 * and freeze the stationary ones. Shared fields tie these steps together: the saved copies of
 * player z, the floor counter and the per-pool counters.
 */
using UnityEngine;

public partial class Loader : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// Loaded first, so this run's counts add to the saved ones instead of overwriting them.
		SerializeSecretUnlockVariablesLoad ();

		//--------Character, Unicycle and World----

		ScrollRectSnapController_CharSelect.SerializeCharacterSelectionLoad ();
		int characterSelection = ScrollRectSnapController_CharSelect.previousCharacterSelection;
		// Selection 0 is the random one: any unlocked character rides. Character 1 is always
		// unlocked, so the loop ends.
		if (characterSelection == 0) {
			do {
				// Random.Range with int bounds excludes the top value, so this draws 1 to
				// lockedArray.Length - 1 and never slot 0 itself; when the draw lands on a locked
				// slot (value 0), the loop draws again.
				characterSelection = Random.Range (1, ScrollRectSnapController_CharSelect.lockedArray.Length);
			} while (ScrollRectSnapController_CharSelect.lockedArray [characterSelection] == 0);
		}
		// As in ScoreStuff, a try-it-out flag overrides the saved unicycle and the wooden one wins.
		int unicycleSelection = ScrollRectSnapController_CharSelect.previousUnicycleSelection;
		// GetInt returns the default 0 when the key is absent, so without the flag the saved
		// unicycle stays.
		if (PlayerPrefs.GetInt ("TryItOutGoldenUni", 0) == 1) {
			unicycleSelection = 2;
		}
		if (PlayerPrefs.GetInt ("TryItOutWoodenUni", 0) == 1) {
			unicycleSelection = 1;
		}
		// Eight prefabs, one for each unicycle placeholder below. Any selection other than 1 or 2
		// keeps this standard set and the standard soundtrack.
		GameObject[] unicyclePrefabs = { uniPrefab1, uniPrefab2, uniPrefab3, uniPrefab4, uniPrefab5, uniPrefab6, uniPrefab7, uniPrefab8 };
		soundtrackGO.clip = standardUniSoundtrack;
		if (unicycleSelection == 1) {
			unicyclePrefabs = new GameObject[] { woodenUniPrefab1, woodenUniPrefab2, woodenUniPrefab3, woodenUniPrefab4, woodenUniPrefab5, woodenUniPrefab6, woodenUniPrefab7, woodenUniPrefab8 };
			soundtrackGO.clip = woodenUniSoundtrack;
		} else if (unicycleSelection == 2) {
			unicyclePrefabs = new GameObject[] { goldenUniPrefab1, goldenUniPrefab2, goldenUniPrefab3, goldenUniPrefab4, goldenUniPrefab5, goldenUniPrefab6, goldenUniPrefab7, goldenUniPrefab8 };
			soundtrackGO.clip = goldenUniSoundtrack;
		}
		// Play is called only after the clip is chosen, so the track matches the unicycle set in
		// use.
		soundtrackGO.Play ();
		// uniSelection1 always holds the first prefab of whichever set was picked.
		uniSelection1 = unicyclePrefabs [0];
		PlaceOnPlaceholders (unicyclePrefabs, uni1Placeholder, uni2Placeholder, uni3Placeholder, uni4Placeholder, uni5Placeholder, uni6Placeholder, uni7Placeholder, uni8Placeholder);
		// The golden unicycle pairs with the gold items.
		AssignCharacter (characterSelection, unicycleSelection == 2);
		// pinSelection is read only after AssignCharacter has run. All three pin placeholders use
		// it, and the bullet pins below use it as well.
		PlaceOnPlaceholders (new GameObject[] { pinSelection, pinSelection, pinSelection }, pin1Placeholder, pin2Placeholder, pin3Placeholder);

		// Reapers and animals stand at 1.1 and 0.9; lanes 2 and 4 face back (180), as their
		// preloads do.
		lane0WO1YPosition = grimReaperPrefabYPosition;
		lane6WO1YPosition = deer1PrefabYPosition;
		// These rotations are set before the pools below pass them to Instantiate.
		// WOStationaryRBReset and WOLane2And4CatchAndReset later restore objects to these same
		// values.
		lane1WO1rotation = lane1WO2rotation = lane3WO1rotation = lane3WO2rotation = Quaternion.identity;
		lane2WO1rotation = lane2WO2rotation = lane2WO3rotation = lane4WO1rotation = lane4WO2rotation = lane4WO3rotation = Quaternion.Euler (0, 180, 0);
		AssignWorld (characterSelection);
		// These two picks are assigned after AssignWorld, so they are the ones the ramp and
		// window-crash pools use.
		jumprampSelection = jumprampPrefab;
		windowCrashSelection = windowCrashLightBluePrefab;
		for (int i = 0; i < lane0WOSelectionArray.Length; i++) {
			// Range(0, 4) gives 0 to 3. The field is rolled again before every
			// AssignPorchCharacters call, so each slot gets its own roll.
			lane0WOSelectionRNG = Random.Range (0, 4);
			AssignPorchCharacters (characterSelection, i);
		}
		// Preloads4 warms the last six porch slots, which hold the sasquatch and the reaper.
		lane0WO1Selection = lane0WOSelectionArray [2];
		lane0WO2Selection = lane0WOSelectionArray [3];
		lane0WO3Selection = lane0WOSelectionArray [4];
		lane0WO4Selection = lane0WOSelectionArray [5];
		lane0WO5Selection = lane0WOSelectionArray [6];
		lane0WO6Selection = lane0WOSelectionArray [7];

		//--------Values----

		// Lane objects are caught 10 behind the player (floorOffset - 3), where bullets retire,
		// and floor tiles 13 behind, where a crashed car resets.
		floorOffset = 13;
		// The plane starts 20 behind the player, as a meteor does, and lands 22 ahead.
		airplaneBackwardBuffer = 20;
		airplaneForwardBuffer = 22;
		// The plane moves 15 units per second along z only, scaled by deltaTime in Update; with
		// the player standing still, going from 20 behind to 22 ahead takes 42 / 15 = 2.8 s.
		airplaneVelocity = new Vector3 (0, 0, 15);
		// 1 in 2 per call on each lane; lane 4, pushed harder, runs at the rider's boosted speed.
		WOMovingSpawnLane2Probability = 3;
		WOMovingSpawnLane4Probability = 3;
		lane2SpeedLimit = 5;
		lane4SpeedLimit = 7.5f;
		bulletsChildlocalRotation = Quaternion.identity;

		//--------Pools----

		// Pooled objects wait where Coin1 parks a coin (x -62, y -15) until they are placed.
		Vector3 parked = new Vector3 (-62, -15, 0);
		// Pool objects are created once here and later moved rather than created again. The arrays
		// paired by index, such as the coins and their Rotator1, must be at least as long as the
		// array each loop runs over.
		for (int i = 0; i < coinsArray.Length; i++) {
			coinsArray [i] = Instantiate (coinPrefab, parked, Quaternion.identity);
			// GetComponentInChildren also searches the coin's root object, so the Rotator1 can sit
			// on the root or on any child.
			coinsRotateArray [i] = coinsArray [i].GetComponentInChildren<Rotator1> ();
		}
		// One loop sized by the first left-side array fills both pools, so leftSide_2_ObjectsArray
		// must be at least as long.
		for (int i = 0; i < leftSide_1_ObjectsArray.Length; i++) {
			leftSide_1_ObjectsArray [i] = Instantiate (leftSide_1_ObjectSelection, parked, Quaternion.Euler (0, 90, 0));
			leftSide_2_ObjectsArray [i] = Instantiate (leftSide_2_ObjectSelection, parked, Quaternion.Euler (0, 90, 0));
		}
		for (int i = 0; i < jumpRampMoreArray.Length; i++) {
			jumpRampMoreArray [i] = Instantiate (jumprampSelection, parked, Quaternion.Euler (0, 180, 0));
		}
		// Only the first three ramps get a cached renderer, so jumpRampMoreArray must hold at
		// least three objects.
		jumpRampMore0Renderer = jumpRampMoreArray [0].GetComponent<MeshRenderer> ();
		jumpRampMore1Renderer = jumpRampMoreArray [1].GetComponent<MeshRenderer> ();
		jumpRampMore2Renderer = jumpRampMoreArray [2].GetComponent<MeshRenderer> ();
		// The three ramps stand in lanes -2, 0 and 2 one tile slot past tile 10 (z 28), where lane 2
		// and 4 spawns step aside; JumpRampEvaluate then moves them when that tile is recycled.
		jumpRamp1 = Instantiate (jumprampSelection, new Vector3 (-2, 0.2f, 28), Quaternion.Euler (0, 180, 0));
		jumpRamp2 = Instantiate (jumprampSelection, new Vector3 (0, 0.2f, 28), Quaternion.Euler (0, 180, 0));
		jumpRamp3 = Instantiate (jumprampSelection, new Vector3 (2, 0.2f, 28), Quaternion.Euler (0, 180, 0));
		jumpRamp1Renderer = jumpRamp1.GetComponent<MeshRenderer> ();
		jumpRamp2Renderer = jumpRamp2.GetComponent<MeshRenderer> ();
		jumpRamp3Renderer = jumpRamp3.GetComponent<MeshRenderer> ();
		// windowCrashCounter starts at 4, so every slot gets an effect.
		for (int i = 0; i < windowCrashArray.Length; i++) {
			windowCrashArray [i] = Instantiate (windowCrashSelection, parked, Quaternion.identity);
		}
		// One loop fills six pools, so the lane 0, 1, 3 and 5 arrays, their body, collider and
		// transform arrays, and lane0WOSelectionArray must all be at least as long as
		// lane0WO1Array. Lane 0 uses slot i of its selection array; the other lanes repeat a
		// single prefab.
		for (int i = 0; i < lane0WO1Array.Length; i++) {
			lane0WO1Array [i] = Instantiate (lane0WOSelectionArray [i], parked, Quaternion.identity);
			lane0WO1ArrayRB [i] = lane0WO1Array [i].GetComponent<Rigidbody> ();
			// GetComponent returns null when the prefab has no such component, so a porch slot may
			// end up with a null mesh collider, a null capsule collider, or both.
			lane0WOArrayMC [i] = lane0WO1Array [i].GetComponent<MeshCollider> ();
			lane0WOArrayCC [i] = lane0WO1Array [i].GetComponent<CapsuleCollider> ();
			lane1WO1Array [i] = Instantiate (lane1WO1Selection, parked, lane1WO1rotation);
			// Lanes 1 and 3 store the object's own transform here. Lanes 2 and 4 store their
			// placeholder's transform instead.
			lane1WO1TransformArray [i] = lane1WO1Array [i].transform;
			lane1WO1ArrayRB [i] = lane1WO1Array [i].GetComponent<Rigidbody> ();
			lane1WO2Array [i] = Instantiate (lane1WO2Selection, parked, lane1WO2rotation);
			lane1WO2TransformArray [i] = lane1WO2Array [i].transform;
			lane1WO2ArrayRB [i] = lane1WO2Array [i].GetComponent<Rigidbody> ();
			lane3WO1Array [i] = Instantiate (lane3WO1Selection, parked, lane3WO1rotation);
			lane3WO1TransformArray [i] = lane3WO1Array [i].transform;
			lane3WO1ArrayRB [i] = lane3WO1Array [i].GetComponent<Rigidbody> ();
			lane3WO2Array [i] = Instantiate (lane3WO2Selection, parked, lane3WO2rotation);
			lane3WO2TransformArray [i] = lane3WO2Array [i].transform;
			lane3WO2ArrayRB [i] = lane3WO2Array [i].GetComponent<Rigidbody> ();
			lane5WO1Array [i] = Instantiate (lane5WO1Selection, parked, Quaternion.identity);
			lane5WO2Array [i] = Instantiate (lane5WO2Selection, parked, Quaternion.identity);
		}
		// Lane 6 has its own length and, like lane 0, caches both collider types.
		for (int i = 0; i < lane6WO1Array.Length; i++) {
			lane6WO1Array [i] = Instantiate (lane6WO1Selection, parked, Quaternion.identity);
			lane6WO1TransformArray [i] = lane6WO1Array [i].transform;
			lane6WO1ArrayRB [i] = lane6WO1Array [i].GetComponent<Rigidbody> ();
			lane6WO1ArrayMC [i] = lane6WO1Array [i].GetComponent<MeshCollider> ();
			lane6WO1ArrayCC [i] = lane6WO1Array [i].GetComponent<CapsuleCollider> ();
		}
		// Each call passes five placeholders, so each lane 2 and 4 pool can hold at most five
		// objects.
		FillMovingPool (lane2WO1Selection, new GameObject[] { lane2WO1PH_0, lane2WO1PH_1, lane2WO1PH_2, lane2WO1PH_3, lane2WO1PH_4 }, lane2WO1Array, lane2WO1TransformArray, lane2WO1ArrayRB);
		FillMovingPool (lane2WO2Selection, new GameObject[] { lane2WO2PH_0, lane2WO2PH_1, lane2WO2PH_2, lane2WO2PH_3, lane2WO2PH_4 }, lane2WO2Array, lane2WO2TransformArray, lane2WO2ArrayRB);
		FillMovingPool (lane2WO3Selection, new GameObject[] { lane2WO3PH_0, lane2WO3PH_1, lane2WO3PH_2, lane2WO3PH_3, lane2WO3PH_4 }, lane2WO3Array, lane2WO3TransformArray, lane2WO3ArrayRB);
		FillMovingPool (lane4WO1Selection, new GameObject[] { lane4WO1PH_0, lane4WO1PH_1, lane4WO1PH_2, lane4WO1PH_3, lane4WO1PH_4 }, lane4WO1Array, lane4WO1TransformArray, lane4WO1ArrayRB);
		FillMovingPool (lane4WO2Selection, new GameObject[] { lane4WO2PH_0, lane4WO2PH_1, lane4WO2PH_2, lane4WO2PH_3, lane4WO2PH_4 }, lane4WO2Array, lane4WO2TransformArray, lane4WO2ArrayRB);
		FillMovingPool (lane4WO3Selection, new GameObject[] { lane4WO3PH_0, lane4WO3PH_1, lane4WO3PH_2, lane4WO3PH_3, lane4WO3PH_4 }, lane4WO3Array, lane4WO3TransformArray, lane4WO3ArrayRB);

		// The pins thrown: one under each bullet placeholder, tagged so the obstacles hand its
		// placeholder's name to removeKinematicFromBullet.
		bulletsChildArray = new GameObject[bulletsPHArrayLength];
		bulletsChildArrayRB = new Rigidbody[bulletsPHArrayLength];
		bulletsChildTransformArray = new Transform[bulletsPHArrayLength];
		bulletFiredArray = new bool[bulletsPHArrayLength];
		// Each pin is parented with worldPositionStays false, so it sits at its placeholder's
		// origin. Update moves the placeholder, and the pin moves with it.
		for (int i = 0; i < bulletsPHArrayLength; i++) {
			bulletsChildArray [i] = Instantiate (pinSelection);
			bulletsChildArray [i].tag = bulletTag;
			bulletsChildTransformArray [i] = bulletsChildArray [i].transform;
			bulletsChildTransformArray [i].SetParent (bulletsPHArray [i].transform, false);
			// The added Rigidbody starts kinematic, so the pin rides along with its placeholder
			// until isKinematic is cleared. Update sets it back to kinematic once the pin leaves
			// the play area.
			bulletsChildArrayRB [i] = bulletsChildArray [i].AddComponent<Rigidbody> ();
			bulletsChildArrayRB [i].mass = bulletMass;
			bulletsChildArrayRB [i].isKinematic = true;
			// A convex mesh collider is required for a mesh collider on a Rigidbody that is not
			// kinematic.
			bulletsChildArray [i].AddComponent<MeshCollider> ().convex = true;
		}

		// The plane sits under airplanePH in the prefab's own local pose. That pose is saved so
		// that Update and AirplaneRelocate can restore it after each pass.
		airplaneGO = Instantiate (airplaneSelection);
		airplaneGO.transform.SetParent (airplanePH.transform, false);
		airplaneStartingLocalPosition = airplaneGO.transform.localPosition;
		airplaneStartingLocalRotation = airplaneGO.transform.localRotation;
		// The meteors wait where MeteorReset parks them.
		meteor1GO = Instantiate (meteorSelection, new Vector3 (-14, 10, -15), Quaternion.identity);
		meteor2GO = Instantiate (meteorSelection, new Vector3 (-14, 10, -12), Quaternion.identity);
		meteor1RB = meteor1GO.GetComponent<Rigidbody> ();
		meteor2RB = meteor2GO.GetComponent<Rigidbody> ();
		// The meteors stay kinematic until Update launches one, so gravity does not pull them down
		// from their parking spots.
		meteor1RB.isKinematic = true;
		meteor2RB.isKinematic = true;
		// The fires are created with no parent, so their localPosition is a world position;
		// Meteor1FireUpdate and Meteor2FireUpdate depend on this.
		meteor1Fire = Instantiate (meteorFireSelection);
		meteor2Fire = Instantiate (meteorFireSelection);
		treadmill1 = Instantiate (treadmill1Prefab);
		treadmill1.transform.SetParent (treadmillPH, false);
		treadmill1MR = treadmill1.GetComponent<MeshRenderer> ();

		// Floor: eleven tiles 3 apart from z -5 (startinglineMinus5Center to Plus25Center), then
		// the water as tile 11. Each of the first rows gets what Update gives a recycled tile; the
		// tile counter is the loop variable because Lane6WOMovement reads it.
		startinglinePlus33Water = Instantiate (waterSelection, new Vector3 (1, 0, 33), Quaternion.Euler (0, 180, 0));
		// The water takes index 11, so the floor array must hold at least twelve entries. The loop
		// below fills indices 0 to 10.
		floorObjectsArray [11] = startinglinePlus33Water;
		for (floorObjectsArrayCounter = 0; floorObjectsArrayCounter < 11; floorObjectsArrayCounter++) {
			// The tiles are 3 apart: tile 0 at z -5, tile 3 at 4, tile 10 at 25. This leaves 8
			// between the last tile and the water at 33.
			int z = floorObjectsArrayCounter * 3 - 5;
			floorObjectsArray [floorObjectsArrayCounter] = Instantiate (centerSelection, new Vector3 (1, 0, z), Quaternion.identity);
			// Tiles 0 and 10 get no lane 1, 3 or 6 objects, the same tiles that Update skips when
			// it recycles them.
			if (floorObjectsArrayCounter != 10 && floorObjectsArrayCounter != 0) {
				WOStationaryMovement (z);
				Lane6WOMovement (z);
			}
			// Tiles 3 to 9 (z 4 to 22) carry the extra ramps, the same list that Update uses.
			if (floorObjectsArrayCounter >= 3 && floorObjectsArrayCounter <= 9) {
				JumpRampMoreMovement (z);
			}
			MoveBuildings (z);
		}
		// The counter is reset so Update recycles tile 0, the rearmost at z -5, first, then walks
		// up the array in the order the tiles lie.
		floorObjectsArrayCounter = 0;

		//--------Routines----

		Preloads1 ();
		// The coroutine is started by name, so the string must match the coroutine's name.
		StartCoroutine ("TreadmillAnimation");
		// Every 0.5 s. CatchAndReset runs right after Relocate, on the player z that Relocate saved.
		InvokeRepeating ("WOMovingLane2And4Relocate", 0.5f, 0.5f);
		InvokeRepeating ("WOLane2And4CatchAndReset", 0.5f, 0.5f);
		InvokeRepeating ("AirplaneRelocate", 0.5f, 0.5f);
		InvokeRepeating ("WOStationaryRBReset", 0.5f, 0.5f);
		InvokeRepeating ("JumpRampEvaluate", 0.5f, 0.5f);
	}

	/// <summary>
	/// Fills one lane 2 or 4 pool: each object is parked under its placeholder, whose name tells it
	/// apart in setMovingObjectToNotMoving and AddYForceToWorldObjectMoving.
	/// </summary>
	void FillMovingPool (GameObject selection, GameObject[] placeholders, GameObject[] pool, Transform[] transforms, Rigidbody[] bodies) {
		// The loop runs to pool.Length, so placeholders, transforms and bodies must be at least
		// that long. Start passes five placeholders, so a longer pool would index past them.
		for (int i = 0; i < pool.Length; i++) {
			pool [i] = Instantiate (selection);
			// The transform array keeps the placeholder, not the object. The respawn and catch
			// routines read it as the object's home position and rotation.
			transforms [i] = placeholders [i].transform;
			// With worldPositionStays false, the object lands at the placeholder's origin with its
			// own local pose.
			pool [i].transform.SetParent (transforms [i], false);
			bodies [i] = pool [i].GetComponent<Rigidbody> ();
		}
	}

	// Update is called once per frame
	void Update () {
		
		playerPosition = player.position;
		playerZPositionFloat = playerPosition.z;
		// The cast truncates, so z 7.9 gives 7. Recycling runs only on frames where this
		// whole-number z is greater than last frame's value, for example from 7.9 to 8.1.
		playerZPositionInt = (int)playerZPositionFloat;

        if (playerZPositionInt > playerLastZPosition) // So things only update/recycle when the player is moving forward, not back or paused
        {
            //--------Moving Floor Tiles Forward and WOStationary----

            floorObjectCurrentZPosition = floorObjectsArray[floorObjectsArrayCounter].transform.position.z;

            // Only the tile at the counter is tested, so at most one tile moves per frame. Tile 0
            // at z -5 first moves on the frame the player crosses z 9: at 8.0 the test -5 < -5
            // fails, and no later frame below 9 raises the whole-number z.
            if (floorObjectCurrentZPosition < playerZPositionFloat - floorOffset)
            {
                // Each tile jumps forward by floorForwardBuffer from where it stood, so the tiles
                // keep their spacing as they cycle.
                newFloorZPosition = floorObjectCurrentZPosition + floorForwardBuffer;
                floorObjectsArray[floorObjectsArrayCounter].transform.position = new Vector3(1, 0, newFloorZPosition);

                // The main ramp calls run once each time the tile just before the last slot is
                // moved.
                if (floorObjectsArrayCounter == floorObjectArrayLengthInt - 2)
                {
                    JumpRampMovement();
                    JumpRampReverseMovement();
                }

                // Index 11 is the water, and tiles 0 and 10 stay empty as they do in Start, so
                // only tiles 1 to 9 get stationary lane objects.
                if (floorObjectsArrayCounter != 11 && floorObjectsArrayCounter != 10 && floorObjectsArrayCounter != 0)
                {
                    WOStationaryMovement(newFloorZPosition);
                    Lane6WOMovement(newFloorZPosition);
                }

                if (floorObjectsArrayCounter == 3 || floorObjectsArrayCounter == 4 || floorObjectsArrayCounter == 5 || floorObjectsArrayCounter == 6 ||
                    floorObjectsArrayCounter == 7 || floorObjectsArrayCounter == 8 || floorObjectsArrayCounter == 9)
                {
                    JumpRampMoreMovement(newFloorZPosition); // These are the other two jump ramps halfway down the level.
                }

                // The water tile gets no buildings. The int cast drops any fraction of the new z
                // before the buildings are moved.
                if (floorObjectsArrayCounter != 11)
                {
                    MoveBuildings((int)newFloorZPosition);
                }

                floorObjectsArrayCounter++;

                // Wrapping at floorObjectArrayLengthInt turns the floor into a ring: after the
                // last slot the counter goes back to tile 0.
                if (floorObjectsArrayCounter >= floorObjectArrayLengthInt)
                {
                    floorObjectsArrayCounter = 0;
                }
            }
        }


        //----------End Moving Floor Tiles Forward and WOStationary----

        //---Move Moving Bullets----

        for (int BulletPHCounter = 0; BulletPHCounter < bulletsPHArrayLength; BulletPHCounter++)
        {
            // The pin's position is read before its placeholder moves this frame, so the bounds
            // check below uses last frame's position.
            currentBulletPosition = bulletsChildArray[BulletPHCounter].transform.position;

            if (bulletsMovingArray[BulletPHCounter])
            {
                // Only z is written. The x and y of the shared bulletVelocity keep whatever the
                // field already holds.
                bulletVelocity.z = bulletsZVelocityArray[BulletPHCounter];
                bulletsPHArray[BulletPHCounter].gameObject.transform.position += bulletVelocity*Time.deltaTime;
            }

            if(bulletFiredArray[BulletPHCounter])
            {
                // A fired pin is retired once it is left of x -5, below y 0, or more than 10
                // behind the player. It becomes kinematic again and its flag clears, so this check
                // ends for that throw.
                if (currentBulletPosition.x < (-5)||
                    currentBulletPosition.y < (0)||
                    currentBulletPosition.z < (playerZPositionFloat - 10))
                {
                    bulletsChildArrayRB[BulletPHCounter].isKinematic = true;
                    bulletFiredArray[BulletPHCounter] = false;
                }
            }
        }

        //----------End Move Moving Bullets---------

        //--Airplane Moving---

        if (airplaneMoving) // This goes in just plain Update because once triggered, it moves for a bit no matter what.
        {
            // This runs every frame, whether or not the player moved.
            airplaneGO.transform.position += airplaneVelocity * Time.deltaTime;

            // For example, with the player at z 30 the pass ends once the plane passes z 52.
            if(airplaneGO.transform.position.z > (playerZPositionFloat + airplaneForwardBuffer))
            {
                airplaneMoving = false;
                // The plane returns to its saved local pose under airplanePH until
                // AirplaneRelocate launches it again.
                airplaneGO.transform.localPosition = airplaneStartingLocalPosition;
                airplaneGO.transform.localRotation = airplaneStartingLocalRotation;

                // Passes that end while the player is at or before z 1 do not advance the counter.
                if (playerZPositionFloat > 1)
                {
                    airplaneCounter+=1;
                }

                // An odd count drops meteor 1 and an even count drops meteor 2, so each counted
                // pass uses the other meteor from the one before.
                if(airplaneCounter%2 == 1)
                {
                    // No meteor is launched while the player is dead or at or before z 1.
                    if (!PlayerController.playerDead && playerZPositionFloat > 1)
                    {
                        // The meteor starts 20 behind the player's whole-number z, at the player's
                        // truncated x, 8 units up and tilted 30 degrees. For example, a player at
                        // z 40.6 puts the meteor at z 20.
                        meteor1GO.transform.position = new Vector3((int)player.transform.position.x, 8.0f, (playerZPositionInt - 20));
                        meteor1GO.transform.rotation = Quaternion.Euler(30, 0, 0);
                        // isKinematic is cleared before the force so the push takes effect. The
                        // force has no x part, so the meteor keeps the player's x unless it hits
                        // something.
                        meteor1RB.isKinematic = false;
                        meteor1RB.AddForceAtPosition(new Vector3(0, 1100, 3400), meteor1GO.transform.position);
                        meteor1Fire.Play();
                        AudioSource.PlayClipAtPoint(meteorSound, playerPosition);
                        // The fire follows the meteor every 0.01 s, starting after 0.02 s.
                        // MeteorReset cancels this once the meteor lands.
                        InvokeRepeating("Meteor1FireUpdate", 0.02f, 0.01f);
                    }
                }
                else
                {
                    if (!PlayerController.playerDead && playerZPositionFloat > 1)
                    {
                        // Same launch as the branch above, for meteor 2, which is parked at its
                        // own spot.
                        meteor2GO.transform.position = new Vector3((int)player.transform.position.x, 8.0f, (playerZPositionInt - 20));
                        meteor2GO.transform.rotation = Quaternion.Euler(30, 0, 0);
                        meteor2RB.isKinematic = false;
                        meteor2RB.AddForceAtPosition(new Vector3(0, 1100, 3400), meteor2GO.transform.position);
                        meteor2Fire.Play();
                        AudioSource.PlayClipAtPoint(meteorSound, playerPosition);
                        InvokeRepeating("Meteor2FireUpdate", 0.02f, 0.01f);
                    }
                }
            }
        }

        //----End Airplane Moving----

		playerLastZPosition = playerZPositionInt;		
	}

    //-----FixedUpdate---------

    void FixedUpdate()
    {
        //Apply Border Force for moving WOs on Lanes 2 and 4

        for (int i = 0; i < lane2WO1ArrayLength; i++) {

            // The loop bound is lane2WO1ArrayLength for all six pools, so each of them must be at
            // least that long.
            if (lane2WO1MovingArray[i])
            {
                // velocity.z is negative when moving toward the player, so its negation is the
                // speed toward the player. The push is added only while that speed is at most 5,
                // so the speed stops growing just past the limit. Each push also carries a small
                // upward part of 3.
                if (-lane2WO1ArrayRB[i].velocity.z <= lane2SpeedLimit)
                {
                    lane2WO1ArrayRB[i].AddForce(0, 3, -35);
                }
            }
            if (lane2WO2MovingArray[i])
            {
                if (-lane2WO2ArrayRB[i].velocity.z <= lane2SpeedLimit)
                {
                    lane2WO2ArrayRB[i].AddForce(0, 3, -35);
                }
            }
            if (lane2WO3MovingArray[i])
            {
                if (-lane2WO3ArrayRB[i].velocity.z <= lane2SpeedLimit)
                {
                    lane2WO3ArrayRB[i].AddForce(0, 3, -35);
                }
            }

            if (lane4WO1MovingArray[i])
            {
                // Lane 4 pushes harder (-50) and allows up to 7.5.
                if (-lane4WO1ArrayRB[i].velocity.z <= lane4SpeedLimit)
                {
                    lane4WO1ArrayRB[i].AddForce(0, 3, -50);
                }
            }
            if (lane4WO2MovingArray[i])
            {
                if (-lane4WO2ArrayRB[i].velocity.z <= lane4SpeedLimit)
                {
                    lane4WO2ArrayRB[i].AddForce(0, 3, -50);
                }
            }
            if (lane4WO3MovingArray[i])
            {
                if (-lane4WO3ArrayRB[i].velocity.z <= lane4SpeedLimit)
                {
                    lane4WO3ArrayRB[i].AddForce(0, 3, -50);
                }
            }
        }
    }

    //----End FixedUpdate------

    void WOMovingLane2And4Relocate()
    {
        // The player z is saved for WOLane2And4CatchAndReset, which is registered right after this
        // routine and uses the same value.
        playerZPositionForRecycleLanes2And4 = playerZPositionFloat;

        WOMovingSpawnLane2RNG = UnityEngine.Random.Range(1, WOMovingSpawnLane2Probability);
        if (WOMovingSpawnLane2RNG == 1)
        {
            // Range(1, 4) picks pool 1, 2 or 3 with equal odds, and only that pool gets a chance
            // in this call.
            lane2WO1OR2OR3RNG = UnityEngine.Random.Range(1, 4);
                if (lane2WO1OR2OR3RNG == 1)
                {
                    // Only the slot at that pool's counter is tested. It is reused when it is more
                    // than 10 behind the saved player z (floorOffset - 3) or has fallen below y 0;
                    // otherwise it is left where it is.
                    if (lane2WO1Array[lane2WO1Counter].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3) || lane2WO1Array[lane2WO1Counter].transform.position.y < 0)
                    {
                        // The object respawns 19 ahead of the whole-number player z; a player at
                        // 8.4 gives z 27.
                        newSpawnZPositionLane2WO1 = (int)playerZPositionForRecycleLanes2And4 + 19;

                        // C#'s % keeps the sign of the left side, so spawns short of z 27 give
                        // negative remainders, which is why -1 to -3 are listed. A player at 8
                        // gives 27 with remainder 0, so the object steps back to 26 at height 1.5.
                        // A player at 9 gives 28 with remainder 1, so it steps forward to 30 and
                        // is also raised.
                        if ((newSpawnZPositionLane2WO1-27) % floorForwardBuffer == 0)
                        {
                            newSpawnZPositionLane2WO1 -= 1;
                            lane2WO1YPosition = 1.5f;

                        }
                        else if ((newSpawnZPositionLane2WO1-27) % floorForwardBuffer == 1)
                        {
                            newSpawnZPositionLane2WO1 += 2;
                            lane2WO1YPosition = 1.5f;

                        }
                        else if ((newSpawnZPositionLane2WO1-27) % floorForwardBuffer == 2 || (newSpawnZPositionLane2WO1-27) % floorForwardBuffer == 3 || (newSpawnZPositionLane2WO1-27) % floorForwardBuffer == 4 ||
                            (newSpawnZPositionLane2WO1-27) % floorForwardBuffer == -1 || (newSpawnZPositionLane2WO1-27) % floorForwardBuffer == -2 || (newSpawnZPositionLane2WO1-27) % floorForwardBuffer == -3)
                        {
                            lane2WO1YPosition = 1.5f;
                        }
                        else
                        {
                            // Away from those offsets the object sits at 0.9, the same height the
                            // animals use.
                            lane2WO1YPosition = 0.9f;
                        }

                        // The object is made kinematic and flagged as not moving before its pose
                        // changes. It is released only after its velocity is zeroed, so it starts
                        // down the lane from rest.
                        lane2WO1Array[lane2WO1Counter].SetActive(true);
                        lane2WO1MovingArray[lane2WO1Counter] = false;
                        lane2WO1ArrayRB[lane2WO1Counter].isKinematic = true;

                        // The rotation is taken from the placeholder and frozen, so collisions
                        // cannot tip the object while FixedUpdate pushes it.
                        lane2WO1ArrayRB[lane2WO1Counter].rotation = lane2WO1TransformArray[lane2WO1Counter].transform.rotation;
                        lane2WO1ArrayRB[lane2WO1Counter].freezeRotation = true;
                        lane2WO1ArrayRB[lane2WO1Counter].velocity = new Vector3(0, 0, 0);

                        // Lane 2 objects spawn at x -1; lane 4 objects spawn at x 1.
                        lane2WO1Array[lane2WO1Counter].transform.position = new Vector3(-1, lane2WO1YPosition, newSpawnZPositionLane2WO1);
                        lane2WO1ArrayRB[lane2WO1Counter].velocity = new Vector3(0, 0, 0);
                        lane2WO1MovingArray[lane2WO1Counter] = true;
                        // Clearing isKinematic last hands the object to physics, and the moving
                        // flag lets FixedUpdate push it.
                        lane2WO1ArrayRB[lane2WO1Counter].isKinematic = false;
                    }

                    // The counter advances whether or not the slot was reused, so a slot still in
                    // play is skipped until the counter comes round to it again.
                    lane2WO1Counter++;
                    if(lane2WO1Counter >= lane2WO1ArrayLength)
                    {
                        lane2WO1Counter = 0;
                    }
                }
                if (lane2WO1OR2OR3RNG == 2)
                {
                    if (lane2WO2Array[lane2WO2Counter].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3) || lane2WO2Array[lane2WO2Counter].transform.position.y < 0)
                    {
                        newSpawnZPositionLane2WO2 = (int)playerZPositionForRecycleLanes2And4 + 19;

                        if ((newSpawnZPositionLane2WO2-27) % floorForwardBuffer == 0)
                        {
                            newSpawnZPositionLane2WO2 -= 1;
                            {
                                lane2WO2YPosition = 1.5f;
                            }

                        }
                        else if ((newSpawnZPositionLane2WO2 - 27) % floorForwardBuffer == 1)
                        {
                            newSpawnZPositionLane2WO2 += 2;
                            {
                                lane2WO2YPosition = 1.5f;
                            }

                        }
                        else if ((newSpawnZPositionLane2WO2-27) % floorForwardBuffer == 2 || (newSpawnZPositionLane2WO2-27) % floorForwardBuffer == 3 || (newSpawnZPositionLane2WO2-27) % floorForwardBuffer == 4 ||
                            (newSpawnZPositionLane2WO2-27) % floorForwardBuffer == -1 || (newSpawnZPositionLane2WO2-27) % floorForwardBuffer == -2 || (newSpawnZPositionLane2WO2-27) % floorForwardBuffer == -3)
                        {
                            lane2WO2YPosition = 1.5f;
                        }
                        else
                        {
                            lane2WO2YPosition = 0.9f;
                        }

                        lane2WO2Array[lane2WO2Counter].SetActive(true);
                        lane2WO2MovingArray[lane2WO2Counter] = false;
                        lane2WO2ArrayRB[lane2WO2Counter].isKinematic = true;

                        lane2WO2ArrayRB[lane2WO2Counter].rotation = lane2WO2TransformArray[lane2WO2Counter].transform.rotation;
                        lane2WO2ArrayRB[lane2WO2Counter].freezeRotation = true;
                        lane2WO2ArrayRB[lane2WO2Counter].velocity = new Vector3(0, 0, 0);

                        lane2WO2Array[lane2WO2Counter].transform.position = new Vector3(-1, lane2WO2YPosition, newSpawnZPositionLane2WO2);
                        lane2WO2ArrayRB[lane2WO2Counter].velocity = new Vector3(0, 0, 0);
                        lane2WO2MovingArray[lane2WO2Counter] = true;
                        lane2WO2ArrayRB[lane2WO2Counter].isKinematic = false;
                    }

                    lane2WO2Counter++;
                    // The second and third lane 2 pools also wrap at lane2WO1ArrayLength, so all
                    // three pools must share that length.
                    if (lane2WO2Counter >= lane2WO1ArrayLength)
                    {
                        lane2WO2Counter = 0;
                    }
                }
                if (lane2WO1OR2OR3RNG == 3)
                {
                    if (lane2WO3Array[lane2WO3Counter].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3) || lane2WO3Array[lane2WO3Counter].transform.position.y < 0)
                {
                    newSpawnZPositionLane2WO3 = (int)playerZPositionForRecycleLanes2And4 + 19;

                        if ((newSpawnZPositionLane2WO3-27) % floorForwardBuffer == 0)
                        {
                            newSpawnZPositionLane2WO3 -= 1;
                            {
                                lane2WO3YPosition = 1.5f;
                            }

                        }
                        else if ((newSpawnZPositionLane2WO3 - 27) % floorForwardBuffer == 1)
                        {
                            newSpawnZPositionLane2WO3 += 2;
                            {
                                lane2WO3YPosition = 1.5f;
                            }

                        }
                        else if ((newSpawnZPositionLane2WO3-27) % floorForwardBuffer == 2 || (newSpawnZPositionLane2WO3-27) % floorForwardBuffer == 3 || (newSpawnZPositionLane2WO3-27) % floorForwardBuffer == 4 ||
                            (newSpawnZPositionLane2WO3-27) % floorForwardBuffer == -1 || (newSpawnZPositionLane2WO3-27) % floorForwardBuffer == -2 || (newSpawnZPositionLane2WO3-27) % floorForwardBuffer == -3)
                        {
                            lane2WO3YPosition = 1.5f;
                        }
                        else
                        {
                            lane2WO3YPosition = 0.9f;
                        }

                        lane2WO3Array[lane2WO3Counter].SetActive(true);
                        lane2WO3MovingArray[lane2WO3Counter] = false;
                        lane2WO3ArrayRB[lane2WO3Counter].isKinematic = true;

                        lane2WO3ArrayRB[lane2WO3Counter].rotation = lane2WO3TransformArray[lane2WO3Counter].transform.rotation;
                    lane2WO3ArrayRB[lane2WO3Counter].freezeRotation = true;
                        lane2WO3ArrayRB[lane2WO3Counter].velocity = new Vector3(0, 0, 0);

                        lane2WO3Array[lane2WO3Counter].transform.position = new Vector3(-1, lane2WO3YPosition, newSpawnZPositionLane2WO3);
                        lane2WO3ArrayRB[lane2WO3Counter].velocity = new Vector3(0, 0, 0);
                        lane2WO3MovingArray[lane2WO3Counter] = true;
                        lane2WO3ArrayRB[lane2WO3Counter].isKinematic = false;
                }

                    lane2WO3Counter++;
                    if (lane2WO3Counter >= lane2WO1ArrayLength)
                    {
                        lane2WO3Counter = 0;
                    }
                }
            }
        // Lane 4 rolls on its own, so both lanes can spawn in the same call.
        WOMovingSpawnLane4RNG = UnityEngine.Random.Range(1, WOMovingSpawnLane4Probability);
        if (WOMovingSpawnLane4RNG == 1)
        {
            lane4WO1OR2OR3RNG = UnityEngine.Random.Range(1, 4);
            if (lane4WO1OR2OR3RNG == 1)
            {
                if (lane4WO1Array[lane4WO1Counter].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3) || lane4WO1Array[lane4WO1Counter].transform.position.y < 0)
                {
                    newSpawnZPositionLane4WO1 = (int)playerZPositionForRecycleLanes2And4 + 19;

                    if ((newSpawnZPositionLane4WO1-27) % floorForwardBuffer == 0)
                    {
                        newSpawnZPositionLane4WO1 -= 1;
                        // Lane 4 raises its objects to 2 rather than lane 2's 1.5.
                        lane4WO1YPosition = 2;

                    }
                    else if ((newSpawnZPositionLane4WO1-27) % floorForwardBuffer == 1)
                    {
                        newSpawnZPositionLane4WO1 += 2;
                        lane4WO1YPosition = 2;

                    }
                    else if ((newSpawnZPositionLane4WO1-27) % floorForwardBuffer == 2 || (newSpawnZPositionLane4WO1-27) % floorForwardBuffer == 3 || (newSpawnZPositionLane4WO1-27) % floorForwardBuffer == 4 ||
                            (newSpawnZPositionLane4WO1-27) % floorForwardBuffer == -1 || (newSpawnZPositionLane4WO1-27) % floorForwardBuffer == -2 || (newSpawnZPositionLane4WO1-27) % floorForwardBuffer == -3)
                    {
                        lane4WO1YPosition = 2;
                    }
                    else
                    {
                        lane4WO1YPosition = 0.9f;
                    }

                    lane4WO1Array[lane4WO1Counter].SetActive(true);
                    lane4WO1MovingArray[lane4WO1Counter] = false;
                    lane4WO1ArrayRB[lane4WO1Counter].isKinematic = true;

                    lane4WO1ArrayRB[lane4WO1Counter].rotation = lane4WO1TransformArray[lane4WO1Counter].transform.rotation;
                    lane4WO1ArrayRB[lane4WO1Counter].freezeRotation = true;
                    lane4WO1ArrayRB[lane4WO1Counter].velocity = new Vector3(0, 0, 0);

                    lane4WO1Array[lane4WO1Counter].transform.position = new Vector3(1, lane4WO1YPosition, newSpawnZPositionLane4WO1);
                    lane4WO1ArrayRB[lane4WO1Counter].velocity = new Vector3(0, 0, 0);
                    lane4WO1MovingArray[lane4WO1Counter] = true;
                    lane4WO1ArrayRB[lane4WO1Counter].isKinematic = false;
                }

                lane4WO1Counter++;
                if (lane4WO1Counter >= lane4WO1ArrayLength)
                {
                    lane4WO1Counter = 0;
                }
            }
            if (lane4WO1OR2OR3RNG == 2)
            {
                if (lane4WO2Array[lane4WO2Counter].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3) || lane4WO2Array[lane4WO2Counter].transform.position.y < 0)
                {
                    newSpawnZPositionLane4WO2 = (int)playerZPositionForRecycleLanes2And4 + 19;

                    if ((newSpawnZPositionLane4WO2-27) % floorForwardBuffer == 0)
                    {
                        newSpawnZPositionLane4WO2 -= 1;
                        lane4WO2YPosition = 2;

                    }
                    else if ((newSpawnZPositionLane4WO2-27) % floorForwardBuffer == 1)
                    {
                        newSpawnZPositionLane4WO2 += 2;
                        lane4WO2YPosition = 2;

                    }
                    else if ((newSpawnZPositionLane4WO2-27) % floorForwardBuffer == 2 || (newSpawnZPositionLane4WO2-27) % floorForwardBuffer == 3 || (newSpawnZPositionLane4WO2-27) % floorForwardBuffer == 4 ||
                            (newSpawnZPositionLane4WO2-27) % floorForwardBuffer == -1 || (newSpawnZPositionLane4WO2-27) % floorForwardBuffer == -2 || (newSpawnZPositionLane4WO2-27) % floorForwardBuffer == -3)
                    {
                        lane4WO2YPosition = 2;
                    }
                    else
                    {
                        lane4WO2YPosition = 0.9f;
                    }

                    lane4WO2Array[lane4WO2Counter].SetActive(true);
                    lane4WO2MovingArray[lane4WO2Counter] = false;
                    lane4WO2ArrayRB[lane4WO2Counter].isKinematic = true;

                    lane4WO2ArrayRB[lane4WO2Counter].rotation = lane4WO2TransformArray[lane4WO2Counter].transform.rotation;
                    lane4WO2ArrayRB[lane4WO2Counter].freezeRotation = true;
                    lane4WO2ArrayRB[lane4WO2Counter].velocity = new Vector3(0, 0, 0);

                    lane4WO2Array[lane4WO2Counter].transform.position = new Vector3(1, lane4WO2YPosition, newSpawnZPositionLane4WO2);
                    lane4WO2ArrayRB[lane4WO2Counter].velocity = new Vector3(0, 0, 0);
                    lane4WO2MovingArray[lane4WO2Counter] = true;
                    lane4WO2ArrayRB[lane4WO2Counter].isKinematic = false;
                }

                lane4WO2Counter++;
                // Like lane 2, every lane 4 pool wraps at lane4WO1ArrayLength.
                if (lane4WO2Counter >= lane4WO1ArrayLength)
                {
                    lane4WO2Counter = 0;
                }
            }
            if (lane4WO1OR2OR3RNG == 3)
            {
                if (lane4WO3Array[lane4WO3Counter].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3) || lane4WO3Array[lane4WO3Counter].transform.position.y < 0)
                {
                    newSpawnZPositionLane4WO3 = (int)playerZPositionForRecycleLanes2And4 + 19;

                    if ((newSpawnZPositionLane4WO3-27) % floorForwardBuffer == 0)
                    {
                        newSpawnZPositionLane4WO3 -= 1;
                        lane4WO3YPosition = 2;

                    }
                    else if ((newSpawnZPositionLane4WO3-27) % floorForwardBuffer == 1)
                    {
                        newSpawnZPositionLane4WO3 += 2;
                        lane4WO3YPosition = 2;

                    }
                    else if ((newSpawnZPositionLane4WO3-27) % floorForwardBuffer == 2 || (newSpawnZPositionLane4WO3-27) % floorForwardBuffer == 3 || (newSpawnZPositionLane4WO3-27) % floorForwardBuffer == 4 ||
                            (newSpawnZPositionLane4WO3-27) % floorForwardBuffer == -1 || (newSpawnZPositionLane4WO3-27) % floorForwardBuffer == -2 || (newSpawnZPositionLane4WO3-27) % floorForwardBuffer == -3)
                    {
                        lane4WO3YPosition = 2;
                    }
                    else
                    {
                        lane4WO3YPosition = 0.9f;
                    }

                    lane4WO3Array[lane4WO3Counter].SetActive(true);
                    lane4WO3MovingArray[lane4WO3Counter] = false;
                    lane4WO3ArrayRB[lane4WO3Counter].isKinematic = true;

                    lane4WO3ArrayRB[lane4WO3Counter].rotation = lane4WO3TransformArray[lane4WO3Counter].transform.rotation;
                    lane4WO3ArrayRB[lane4WO3Counter].freezeRotation = true;
                    lane4WO3ArrayRB[lane4WO3Counter].velocity = new Vector3(0, 0, 0);

                    lane4WO3Array[lane4WO3Counter].transform.position = new Vector3(1, lane4WO3YPosition, newSpawnZPositionLane4WO3);
                    lane4WO3ArrayRB[lane4WO3Counter].velocity = new Vector3(0, 0, 0);
                    lane4WO3MovingArray[lane4WO3Counter] = true;
                    lane4WO3ArrayRB[lane4WO3Counter].isKinematic = false;
                }

                lane4WO3Counter++;
                if (lane4WO3Counter >= lane4WO1ArrayLength)
                {
                    lane4WO3Counter = 0;
                }
            }
        }
    }

    /// <summary>
    /// Sends each lane 2 and 4 object that is more than 10 behind the player z saved by the last
    /// relocate call back to its placeholder, kinematic and with rotation frozen. Unlike the
    /// respawn routine, it checks every slot, not only the one at the counter.
    /// </summary>
    void WOLane2And4CatchAndReset()
    {
        for (int i = 0; i < lane2WO1ArrayLength; i++)
        {
            if (lane2WO1Array[i].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3))
            {
                lane2WO1ArrayRB[i].isKinematic = true;
                lane2WO1ArrayRB[i].freezeRotation = true;
                // The object snaps to its placeholder's world position and takes the lane's fixed
                // rotation, which Start set to 180 degrees about y.
                lane2WO1Array[i].transform.position = lane2WO1TransformArray[i].transform.position;
                lane2WO1Array[i].transform.rotation = lane2WO1rotation;
            }

            if (lane2WO2Array[i].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3))
            {
                lane2WO2ArrayRB[i].isKinematic = true;
                lane2WO2ArrayRB[i].freezeRotation = true;
                lane2WO2Array[i].transform.position = lane2WO2TransformArray[i].transform.position;
                lane2WO2Array[i].transform.rotation = lane2WO2rotation;
            }

            if (lane2WO3Array[i].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3))
            {
                lane2WO3ArrayRB[i].isKinematic = true;
                lane2WO3ArrayRB[i].freezeRotation = true;
                lane2WO3Array[i].transform.position = lane2WO3TransformArray[i].transform.position;
                lane2WO3Array[i].transform.rotation = lane2WO3rotation;
            }
        }

        for (int i = 0; i < lane4WO1ArrayLength; i++)
        {
            if (lane4WO1Array[i].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3))
            {
                lane4WO1ArrayRB[i].isKinematic = true;
                lane4WO1ArrayRB[i].freezeRotation = true;
                lane4WO1Array[i].transform.position = lane4WO1TransformArray[i].transform.position;
                lane4WO1Array[i].transform.rotation = lane4WO1rotation;
            }

            if (lane4WO2Array[i].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3))
            {
                lane4WO2ArrayRB[i].isKinematic = true;
                lane4WO2ArrayRB[i].freezeRotation = true;
                lane4WO2Array[i].transform.position = lane4WO2TransformArray[i].transform.position;
                lane4WO2Array[i].transform.rotation = lane4WO2rotation;
            }

            if (lane4WO3Array[i].transform.position.z < (playerZPositionForRecycleLanes2And4 - floorOffset + 3))
            {
                lane4WO3ArrayRB[i].isKinematic = true;
                lane4WO3ArrayRB[i].freezeRotation = true;
                lane4WO3Array[i].transform.position = lane4WO3TransformArray[i].transform.position;
                lane4WO3Array[i].transform.rotation = lane4WO3rotation;
            }
        }
    }
    
    /// <summary>
    /// A new pass starts only when no pass is running and the player is alive.
    /// </summary>
    void AirplaneRelocate()
    {
        if(!airplaneMoving && !PlayerController.playerDead)
        {
            // The plane must be outside the window that runs from 20 behind to 22 ahead of the
            // player; while it is inside that window, it waits.
            if (airplaneGO.transform.position.z > (playerZPositionFloat+airplaneForwardBuffer) || airplaneGO.transform.position.z < (playerZPositionFloat-airplaneBackwardBuffer))
            {
                // Range(1, airplaneProbability) gives 1 to airplaneProbability - 1, and values 1
                // to 5 launch the plane. For example, if airplaneProbability were 11, that would
                // be 5 chances in 10.
                airplaneRNG = UnityEngine.Random.Range(1, airplaneProbability); 
                if(airplaneRNG == 1 || airplaneRNG==2 || airplaneRNG == 3 || airplaneRNG==4 || airplaneRNG == 5)

                {
                    airplaneGO.SetActive(true);
                    // The local pose is reset first so the rotation is the start rotation. The
                    // world position set below then replaces the local position.
                    airplaneGO.transform.localRotation = airplaneStartingLocalRotation;
                    airplaneGO.transform.localPosition = airplaneStartingLocalPosition;

                    // Range(1, 3) gives 1 or 2, so the plane flies over x -1 or x 1 with equal
                    // odds.
                    airplaneXPositionRNG = UnityEngine.Random.Range(1, 3);
                    if (airplaneXPositionRNG == 1)
                    {
                        airplaneXPosition = -1;
                    } else if (airplaneXPositionRNG == 2)
                    {
                        airplaneXPosition = 1;
                    }

                    // The plane starts 20 behind the whole-number player z at height 5; a player
                    // at 33.7 gives z 13. Update then moves it forward.
                    airplaneGO.transform.position = new Vector3(airplaneXPosition, 5, ((int)playerZPositionFloat - airplaneBackwardBuffer));
                    airplaneMoving = true;
                }
            }
        }
    }
    
    /// <summary>
    /// Parks each meteor that has dropped below y 0.1: it becomes kinematic again, and its fire and
    /// fire-follow repeat are stopped. The parking spots are at y 10, so a parked meteor does not
    /// pass this test again.
    /// </summary>
    public void MeteorReset()
    {
        if (meteor1GO.transform.position.y < 0.1f)
        {
            meteor1RB.isKinematic = true;
            meteor1Fire.Stop();
            meteor1GO.transform.position = new Vector3(-14, 10, -15);
            CancelInvoke("Meteor1FireUpdate");
        }
        if (meteor2GO.transform.position.y < 0.1f)
        {
            meteor2RB.isKinematic = true;
            meteor2Fire.Stop();
            meteor2GO.transform.position = new Vector3(-14, 10, -12);
            CancelInvoke("Meteor2FireUpdate");
        }
    }

    void Meteor1FireUpdate()
    {
        // The fire has no parent, so writing the meteor's world position into its local position
        // places it on the meteor.
        meteor1Fire.transform.localPosition = meteor1GO.transform.position;
    }

    void Meteor2FireUpdate()
    {
        meteor2Fire.transform.localPosition = meteor2GO.transform.position;
    }



    //-----Stationary WO Relocate---

    void WOStationaryRBReset()
    {
        // This copy of player z is kept separate from the lane 2 and 4 copy.
        playerZPositionForRecycleLanes1And3 = playerZPositionFloat;

        // lane1WO1ArrayRBLength bounds all four lane 1 and 3 pools, so they must share that
        // length. Objects more than 10 behind become kinematic and get their lane's rotation back.
        for (int i = 0; i < lane1WO1ArrayRBLength; i++)
        {
            if (lane1WO1Array[i].transform.position.z < (playerZPositionForRecycleLanes1And3 - floorOffset + 3))
            {
                lane1WO1ArrayRB[i].isKinematic = true;
                // Here the transform array holds the object itself, so this rotates the object
                // directly.
                lane1WO1TransformArray[i].transform.rotation = lane1WO1rotation;
            }

            if (lane1WO2Array[i].transform.position.z < (playerZPositionForRecycleLanes1And3 - floorOffset + 3))
            {
                lane1WO2ArrayRB[i].isKinematic = true;
                lane1WO2TransformArray[i].transform.rotation = lane1WO2rotation;
            }

            if (lane3WO1Array[i].transform.position.z < (playerZPositionForRecycleLanes1And3 - floorOffset + 3))
            {
                lane3WO1ArrayRB[i].isKinematic = true;
                lane3WO1TransformArray[i].transform.rotation = lane3WO1rotation;
            }

            if (lane3WO2Array[i].transform.position.z < (playerZPositionForRecycleLanes1And3 - floorOffset + 3))
            {
                lane3WO2ArrayRB[i].isKinematic = true;
                lane3WO2TransformArray[i].transform.rotation = lane3WO2rotation;
            }

        }

        for (int i = 0; i < lane0WO1ArrayLength; i++)
        {
            if (lane0WO1Array[i].transform.position.z < (playerZPositionForRecycleLanes1And3 - floorOffset + 3))
            {
                // Porch objects only have their physics stopped; their rotation is left as it is.
                lane0WO1ArrayRB[i].isKinematic = true;
            }
        }

        for (int i = 0; i < lane6WO1ArrayLength; i++)
        {
            if (lane6WO1Array[i].transform.position.z < (playerZPositionForRecycleLanes1And3 - floorOffset + 3))
            {
                lane6WO1ArrayRB[i].isKinematic = true;
                lane6WO1ArrayRB[i].freezeRotation = true;
                lane6WO1Array[i].transform.rotation = lane6WO1TransformArray[i].transform.rotation;
            }
        }
    }

    /// <summary>
    /// Shifts a three-step history: prior1 moves to prior2, current moves to prior1, and the
    /// argument becomes current. After calls with A and then B, current is B and prior1 is A.
    /// </summary>
    void SetPriorPositionWOStationary(Vector3 actualCurrentPosition) // delays by 1
    {
        WOStationaryPositionPrior2 = WOStationaryPositionPrior1;
        WOStationaryPositionPrior1 = WOStationaryPositionCurrent;
        WOStationaryPositionCurrent = actualCurrentPosition;
    }

    //---End Relocate Stationary WOs--
}
