using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class Loader : MonoBehaviour {

	void AssignPorchCharacters(int characterSelectionForAssignPorchCharacters, int i) {

		//Default
		//Selection 1,2,4,5,6,9,12,14,15,17,19,21,23,24,25,27,29,30,32,34,35,36,37,38,40,41,42,44,45,46,48,49,50,51,53,54,56,57,59,61,62,63,64,65,82,83,84,87
		if (characterSelectionForAssignPorchCharacters == 1 || characterSelectionForAssignPorchCharacters == 2 || characterSelectionForAssignPorchCharacters == 4 || characterSelectionForAssignPorchCharacters == 5 || characterSelectionForAssignPorchCharacters == 6 || characterSelectionForAssignPorchCharacters == 9 || characterSelectionForAssignPorchCharacters == 12 || characterSelectionForAssignPorchCharacters == 14 || characterSelectionForAssignPorchCharacters == 15 || characterSelectionForAssignPorchCharacters == 17 || characterSelectionForAssignPorchCharacters == 19 || characterSelectionForAssignPorchCharacters == 21 || characterSelectionForAssignPorchCharacters == 23 || characterSelectionForAssignPorchCharacters == 24 || characterSelectionForAssignPorchCharacters == 25 || characterSelectionForAssignPorchCharacters == 27 ||	characterSelectionForAssignPorchCharacters == 29 || characterSelectionForAssignPorchCharacters == 30 || characterSelectionForAssignPorchCharacters == 32 || characterSelectionForAssignPorchCharacters == 34 || characterSelectionForAssignPorchCharacters == 35 || characterSelectionForAssignPorchCharacters == 36 || characterSelectionForAssignPorchCharacters == 37 || characterSelectionForAssignPorchCharacters == 38 || characterSelectionForAssignPorchCharacters == 40 || characterSelectionForAssignPorchCharacters == 41 || characterSelectionForAssignPorchCharacters == 42 || characterSelectionForAssignPorchCharacters == 44 || characterSelectionForAssignPorchCharacters == 45 || characterSelectionForAssignPorchCharacters == 46 || characterSelectionForAssignPorchCharacters == 48 || characterSelectionForAssignPorchCharacters == 49 || characterSelectionForAssignPorchCharacters == 50 || characterSelectionForAssignPorchCharacters == 51 || characterSelectionForAssignPorchCharacters == 53 || characterSelectionForAssignPorchCharacters == 54 || characterSelectionForAssignPorchCharacters == 56 || characterSelectionForAssignPorchCharacters == 57 || characterSelectionForAssignPorchCharacters == 59 || characterSelectionForAssignPorchCharacters == 61 || characterSelectionForAssignPorchCharacters == 62 || characterSelectionForAssignPorchCharacters == 63 || characterSelectionForAssignPorchCharacters == 64 || characterSelectionForAssignPorchCharacters == 65 || characterSelectionForAssignPorchCharacters == 82 || characterSelectionForAssignPorchCharacters == 83 || characterSelectionForAssignPorchCharacters == 84 || characterSelectionForAssignPorchCharacters == 87) {
			// Exactly one theme block below runs, because no selection number appears in two
			// lists. A number in no list leaves slot i unchanged. The slot's value follows the
			// chosen variant, not the RNG: RNG 0..3 give values 1, 2, 3 and 5.
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = oldManNewspaperPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = ladyWithRollingPinPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = oldManWithCanePrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = kidWithSkateboardPrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			// Slots 6 and 7 always ignore the RNG. The overrides come after the switch so they
			// replace whatever it wrote, giving value 4 at slot 6 and value 0 at slot 7 in every
			// theme.
			if (i == 6) {
				lane0WOSelectionArray [i] = sasquatchPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			if (i == 7) {
				lane0WOSelectionArray [i] = GrimReaperPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//Trex
		//Selection 3,8,78,81,85
		if (characterSelectionForAssignPorchCharacters == 3 || characterSelectionForAssignPorchCharacters == 8 || characterSelectionForAssignPorchCharacters == 78 || characterSelectionForAssignPorchCharacters == 81 || characterSelectionForAssignPorchCharacters == 85) {
			// The same RNG-to-value mapping as the default block, so values stay comparable across
			// themes.
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = oldManNewspaperTrexPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = ladyWithRollingPinTrexPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = oldManWithCaneTrexPrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = kidWithSkateboardTrexPrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			if (i == 6) {
				lane0WOSelectionArray [i] = SasquatchTrexPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			if (i == 7) {
				lane0WOSelectionArray [i] = grimReaperTrexPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//Desert
		//Selection 7,13,16,20,22,28,43,79
		if (characterSelectionForAssignPorchCharacters == 7 || characterSelectionForAssignPorchCharacters == 13 || characterSelectionForAssignPorchCharacters == 16 || characterSelectionForAssignPorchCharacters == 20 || characterSelectionForAssignPorchCharacters == 22 || characterSelectionForAssignPorchCharacters == 28 || characterSelectionForAssignPorchCharacters == 43 || characterSelectionForAssignPorchCharacters == 79) {
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = oldManNewspaperDesertPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = ladyWithRollingPinDesertPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = oldManWithCaneDesertPrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = kidWithSkateboardDesertPrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			if (i == 6) {
				lane0WOSelectionArray [i] = sasquatchDesertPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			if (i == 7) {
				lane0WOSelectionArray [i] = grimReaperDesertPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//Snow
		//Selection 10,11,18,26,31,33,39,47,52,58,60
		if (characterSelectionForAssignPorchCharacters == 10 || characterSelectionForAssignPorchCharacters == 11 || characterSelectionForAssignPorchCharacters == 18 || characterSelectionForAssignPorchCharacters == 26 || characterSelectionForAssignPorchCharacters == 31 || characterSelectionForAssignPorchCharacters == 33 || characterSelectionForAssignPorchCharacters == 39 || characterSelectionForAssignPorchCharacters == 47 || characterSelectionForAssignPorchCharacters == 52 || characterSelectionForAssignPorchCharacters == 58 || characterSelectionForAssignPorchCharacters == 60) {
			// Case 3 uses the snowboarder here but keeps value 5, as the skateboard kid does in
			// the other themes.
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = oldManNewspaperSnowPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = ladyWithRollingPinSnowPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = oldManWithCaneSnowPrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = snowboarderPrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			if (i == 6) {
				lane0WOSelectionArray [i] = yetiPorchPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			if (i == 7) {
				lane0WOSelectionArray [i] = grimReaperSnowPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//Beach
		//Selection 55,66,67,68,69,70,77,80
		if (characterSelectionForAssignPorchCharacters == 55 || characterSelectionForAssignPorchCharacters == 66 || characterSelectionForAssignPorchCharacters == 67 || characterSelectionForAssignPorchCharacters == 68 || characterSelectionForAssignPorchCharacters == 69 || characterSelectionForAssignPorchCharacters == 70 || characterSelectionForAssignPorchCharacters == 77 || characterSelectionForAssignPorchCharacters == 80) {
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = oldManNewspaperWithoutShirtPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = ladyWithRollingPinBeachPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = oldManWithCaneBeachPrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = kidWithSkateboardWhitePrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			if (i == 6) {
				lane0WOSelectionArray [i] = sasquatchPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			if (i == 7) {
				lane0WOSelectionArray [i] = GrimReaperPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//Hollywood
		//Selection 71,72,73,74,75,76
		if (characterSelectionForAssignPorchCharacters == 71 || characterSelectionForAssignPorchCharacters == 72 || characterSelectionForAssignPorchCharacters == 73 || characterSelectionForAssignPorchCharacters == 74 || characterSelectionForAssignPorchCharacters == 75 || characterSelectionForAssignPorchCharacters == 76) {
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = oldManNewspaperHollywoodPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = ladyHollywoodPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = oldManWithCaneHollywoodPrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = kidWithHoverboardHollywoodPrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			if (i == 6) {
				lane0WOSelectionArray [i] = sasquatchPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			// In this theme slot 7 gets the Oscar porch object in place of a Grim Reaper, but it
			// still carries value 0.
			if (i == 7) {
				lane0WOSelectionArray [i] = oscarPorchPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//pug
		//86
		if (characterSelectionForAssignPorchCharacters == 86) {
			// All four cases spawn the same pug prefab. Only the stored value differs, so code
			// reading lane0WOSelectionValueArray still sees the usual 1, 2, 3 or 5.
			switch (lane0WOSelectionRNG) {
			case 0:
				lane0WOSelectionArray [i] = pugPorchPrefab;
				lane0WOSelectionValueArray [i] = 1;
				break;
			case 1:
				lane0WOSelectionArray [i] = pugPorchPrefab;
				lane0WOSelectionValueArray [i] = 2;
				break;
			case 2:
				lane0WOSelectionArray [i] = pugPorchPrefab;
				lane0WOSelectionValueArray [i] = 3;
				break;
			case 3:
				lane0WOSelectionArray [i] = pugPorchPrefab;
				lane0WOSelectionValueArray [i] = 5;
				break;
			}
			if (i == 6) {
				lane0WOSelectionArray [i] = sasquatchPrefab;
				lane0WOSelectionValueArray [i] = 4;
			}
			if (i == 7) {
				lane0WOSelectionArray [i] = GrimReaperPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}
	}
		
	/// <summary>
	/// This starts a timed chain: Preloads1, DestroyPreloads1, Preloads2, DestroyPreloads2,
	/// Preloads3, DestroyPreload3, Preloads4, DestroyPreload4. Each step schedules the next by
	/// string name through Invoke. Renaming any of these methods stops the chain silently with no
	/// compile error.
	/// </summary>
	void Preloads1 () {
		//preloading some objects, as part of an anti-lag routine
        leftside_1_Preload = Instantiate(leftSide_1_ObjectSelection, new Vector3(-2, 6, -4), Quaternion.Euler(0, 90, 0));
        leftside_2_Preload = Instantiate(leftSide_2_ObjectSelection, new Vector3(-2, 6, 2), Quaternion.Euler(0, 90, 0));
        meteor_Preload = Instantiate(meteorSelection, new Vector3(2, 5, -3), Quaternion.Euler(0, 0, 0));
        meteorFirePreload = Instantiate(meteorFireSelection, new Vector3(4, 5, -3), Quaternion.Euler(0, 0, 0));
		// Playing the effect during its short life makes it actually run once, rather than only
		// being created.
		meteorFirePreload.Play();
        // These objects live for about 0.1 s before they are destroyed. The later stages are
        // spaced 0.02 s apart, so the total work is spread over several frames.
        Invoke("DestroyPreloads1", 0.1f);
     }
	/// <summary>
	/// Destroy is deferred to the end of the frame, so the next stage never overlaps objects from
	/// this one within the same frame.
	/// </summary>
	void DestroyPreloads1 () {
		Destroy(leftside_1_Preload);
		Destroy(leftside_2_Preload);
		Destroy(meteor_Preload);
		Destroy(meteorFirePreload);
		Invoke("Preloads2", 0.02f);
	}
	/// <summary>
	/// Every preload is placed at fixed coordinates with the rotation it will use in play: 180
	/// degrees on Y for lanes 2 and 4, 0 for the rest.
	/// </summary>
	void Preloads2 () {
		lane1WO1Preload = Instantiate(lane1WO1Selection, new Vector3(-3, 7, 0), Quaternion.Euler(0, 0, 0));
		lane1WO2Preload = Instantiate(lane1WO2Selection, new Vector3(-2, 7, 0), Quaternion.Euler(0, 0, 0));
		lane2WO1Preload = Instantiate(lane2WO1Selection, new Vector3(-1, 7, 0), Quaternion.Euler(0, 180, 0));
		lane2WO2Preload = Instantiate(lane2WO2Selection, new Vector3(0, 7, 0), Quaternion.Euler(0, 180, 0));
		lane2WO3Preload = Instantiate(lane2WO3Selection, new Vector3(1, 7, 0), Quaternion.Euler(0, 180, 0));
		lane3WO1Preload = Instantiate(lane3WO1Selection, new Vector3(2, 7, 0), Quaternion.Euler(0, 0, 0));
		lane3WO2Preload = Instantiate(lane3WO2Selection, new Vector3(3, 7, 0), Quaternion.Euler(0, 0, 0));
		lane4WO1Preload = Instantiate(lane4WO1Selection, new Vector3(-3, 5, 0), Quaternion.Euler(0, 180, 0));
		lane4WO2Preload = Instantiate(lane4WO2Selection, new Vector3(-2, 5, 0), Quaternion.Euler(0, 180, 0));
		lane4WO3Preload = Instantiate(lane4WO3Selection, new Vector3(-1, 5, 0), Quaternion.Euler(0, 180, 0));
		lane5WO1Preload = Instantiate(lane5WO1Selection, new Vector3(0, 3, 0), Quaternion.Euler(0, 0, 0));
		lane5WO2Preload = Instantiate(lane5WO2Selection, new Vector3(1, 3, 0), Quaternion.Euler(0, 0, 0));

		// The coin and its star sprite are warmed together with the lane objects in this stage.
		coinPreload = Instantiate(coinPrefab, new Vector3(2, 3, 0), Quaternion.Euler(0, 0, 0));
		coinStarPreload = Instantiate(starSpritePrefab, new Vector3(3, 5, -3), Quaternion.Euler(40, -10, 0));
		Invoke("DestroyPreloads2", 0.02f);
	}
	void DestroyPreloads2() {
		Destroy(lane1WO1Preload);
		Destroy(lane1WO2Preload);
		Destroy(lane2WO1Preload);
		Destroy(lane2WO2Preload);
		Destroy(lane2WO3Preload);
		Destroy(lane3WO1Preload);
		Destroy(lane3WO2Preload);
		Destroy(lane4WO1Preload);
		Destroy(lane4WO2Preload);
		Destroy(lane4WO3Preload);
		Destroy(lane5WO1Preload);
		Destroy(lane5WO2Preload);
		Destroy(coinPreload);
		Destroy(coinStarPreload);
		Invoke("Preloads3", 0.02f);
	}
	void Preloads3 () {
		waterPreload = Instantiate(waterSelection, new Vector3(0, 4, 6), Quaternion.Euler(0, 180, 0));
		waterSplashPreload = Instantiate(waterSplashSelection, new Vector3(-3, 6, -2), Quaternion.Euler(0, 0, 0));
		jumpRampPreload = Instantiate(jumprampSelection, new Vector3(-1, 6, -2), Quaternion.Euler(0, 180, 0));
		explosionPreload = Instantiate(explosionSelection, new Vector3(1, 6, -2), Quaternion.Euler(0, 0, 0));
		fireBushPreload = Instantiate(fireBushSelection, new Vector3(2, 6, -2), Quaternion.Euler(270, 0, 0));
		fireTreePreload = Instantiate(fireTreeSelection, new Vector3(3, 6, -2), Quaternion.Euler(270, 0, 0));
		windowCrashPreload = Instantiate(windowCrashSelection, new Vector3(4, 5, -3), Quaternion.Euler(0, 0, 0));
		// Like the meteor fire, the window crash effect is played so that it runs during its brief
		// life.
		windowCrashPreload.Play();
		bombPreload = Instantiate(bombPrefab, new Vector3(0, 8, -2), Quaternion.Euler(0, 0, 0));
		// This stage waits 0.15 s, longer than the 0.02 s gaps elsewhere, before its objects are
		// destroyed.
		Invoke("DestroyPreload3", 0.15f);
	}
	void DestroyPreload3() {
		Destroy(waterPreload);
		Destroy(waterSplashPreload);
		Destroy(jumpRampPreload);
		Destroy(explosionPreload);
		Destroy(fireBushPreload);
		Destroy(fireTreePreload);
		Destroy(windowCrashPreload);
		Destroy(bombPreload);
		Invoke("Preloads4", 0.02f);
	}
	void Preloads4 () {
		lane0WO1Preload = Instantiate(lane0WO1Selection, new Vector3(-3, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO2Preload = Instantiate(lane0WO2Selection, new Vector3(-2, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO3Preload = Instantiate(lane0WO3Selection, new Vector3(-1, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO4Preload = Instantiate(lane0WO4Selection, new Vector3(0, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO5Preload = Instantiate(lane0WO5Selection, new Vector3(1, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO6Preload = Instantiate(lane0WO6Selection, new Vector3(2, 6, 2), Quaternion.Euler(0, 0, 0));
		lane6WO1Preload = Instantiate(lane6WO1Selection, new Vector3(3, 6, 2), Quaternion.Euler(0, 0, 0));
		Invoke("DestroyPreload4", 0.02f);
	}
	/// <summary>
	/// This is the last link in the chain. Audio settings and the repeating player audio are only
	/// set up once all preloads are gone.
	/// </summary>
	void DestroyPreload4() {
		Destroy(lane0WO1Preload);
		Destroy(lane0WO2Preload);
		Destroy(lane0WO3Preload);
		Destroy(lane0WO4Preload);
		Destroy(lane0WO5Preload);
		Destroy(lane0WO6Preload);
		Destroy(lane6WO1Preload);

		//This detects if the audio is off and turns it off
		soundsOff = PlayerPrefs.GetInt("Muted", 1);
		// The key is named "Muted", but 0 here means sound off and any other value means sound on.
		// A missing key defaults to 1, so a fresh install starts with full volume.
		if (soundsOff == 0) {
			AudioListener.volume = 0;
		}
		else {
			AudioListener.volume = 1;
		}

		// The integer overload of Random.Range excludes its upper bound, so the interval is 12 to
		// 17 seconds. It is chosen once and then repeats unchanged.
		int playerAudioTimerRNG = UnityEngine.Random.Range(12,18);
		// The first call comes after 0.02 s, and later calls follow every playerAudioTimerRNG
		// seconds. Nothing shown here cancels it.
		InvokeRepeating("playerAudioPlay",0.02f,playerAudioTimerRNG);
	}
    //Public CAR SECRET Functions
	public void SecretYetiHit() {
		// Each unlock method below follows one pattern. The counter keeps rising past the limit,
		// but the unlocked check lets the unlock fire at most once. The ThisPlay flag is set only
		// on the call that first crosses the limit.
		secretHitYetiCounter ++;
		// Uses >= rather than ==, so a limit of 0 or less unlocks on the first hit.
		if (secretHitYetiCounter >= secretHitYetiLimit && secretYetiUnlocked == false) {
			secretYetiUnlockedThisPlay = true;
			secretYetiUnlocked = true;
		}
	}
	public void SecretPoliceCarRunInto() {
		policeCarRunIntoCounter ++;
		if (policeCarRunIntoCounter >= secretHitSheriffLimit && secretSheriffUnlocked == false) {
			secretSheriffUnlockedThisPlay = true;
			secretSheriffUnlocked = true;
		}
	}
	public void PlayerDiedIncrementGameCounter() {
		gamesSinceDownloadCounter ++;
	}
    public void ShotPersonWithPin() {
        shotPersonCounter ++;
		if (shotPersonCounter >= secretGodfatherLimit && secretGodfatherUnlocked == false) {
			secretGodfatherUnlockedThisPlay = true;
			secretGodfatherUnlocked = true;
		}
    }
	public void ShotBlueHatSkaterWithPin() {
		shotBlueHatSkaterCounter ++;
	}
	public void ShotBombBox() {
		shotBombBoxThisPlayCounter ++;
	}
	public void ShotOrangeCar() {
		shotOrangeCarCounter ++;
	}
	public void ShotBlueCar1() {
		shotBlueCarCounter ++;
	}
	public void RanIntoPurpleTuktuk() {
		ranIntoPurpleTukTukCounter ++;
	}

    public void ShotOldManWithCane() {
        shotOldManWithCaneCounterThisPlay ++;
    }
    public void ShotWindowWithPin() {
    }
    public void ShotUpperWindow() {
        shotUpperWindowCounter ++;
		shotUpperWindowCounterThisPlay++;
    }

    public void ShotFatSnowyTree() {
        shotFatSnowyTreeCounter ++;
    }
    public void ShotTallSkinnyGreenBush() {
        shotTallSkinnyGreenBushCounterThisPlay ++;
    }
	public void HitTreesAndBushesWithPin() {
		treeAndBushHitCounter ++;
		if (treeAndBushHitCounter >= secretLumberjackLimit && secretLumberjackUnlocked == false) {
			secretLumberjackUnlockedThisPlay = true;
			secretLumberjackUnlocked = true;
		}
	}
	public void RanIntoBomb() {
	}
	public void RanIntoStreetlight() {
		RanIntoStreetlightCounter ++;
	}
	public void RanIntoTallGreenBush() {
		ranIntoTallGreenBushCounter ++;
	}
	public void RanIntoTreeOrBush() {
	}
	public void RanIntoLadyRedDress() {
		ranIntoLadyRedDressCounter ++;
	}
	public void RanIntoOldManNewspaper1() {
        ranIntoOldManNewspaper1Counter ++;
	}
    public void ScoredPoint() {
		scoreCounter ++;
		if (scoreCounter >= secretRockstarLimit && secretRockstarUnlocked == false) {
			secretRockstarUnlockedThisPlay = true;
			secretRockstarUnlocked = true;
		}
    }
	/// <summary>
	/// Pilot and Stewart are checked independently on the same counter, so one hit can unlock both
	/// when the limits allow it.
	/// </summary>
	public void AirplaneHit() {
		airplaneHitCounter ++;

		//unlock secret object - Pilot
		if (airplaneHitCounter >= secretPilotLimit && secretPilotUnlocked == false) {
			secretPilotUnlockedThisPlay = true;
			secretPilotUnlocked = true;
		}
		//unlock secret object - Stewart
		if (airplaneHitCounter >= secretStewartLimit && secretStewartUnlocked == false) {
			secretStewartUnlockedThisPlay = true;
			secretStewartUnlocked = true;
		}
	}
	public void RedTruckRanInto() {
		redTruckRanIntoCounter ++;
	}
	public void CarRanInto() {
		carRunIntoCounter ++;
		if (carRunIntoCounter >= secretPoliceLimit && secretPoliceUnlocked == false) {
			secretPoliceUnlockedThisPlay = true;
			secretPoliceUnlocked = true;
		}
	}
	public void FireHydrantRanInto() {
		fireHydrantRunIntoCounter ++;
		fireHydrantRunIntoThisPlayCounter++;
		// Only the lifetime counter is compared with the limit. The ThisPlay counter is tallied
		// here but not used for any unlock.
		if (fireHydrantRunIntoCounter >= secretFireLimit && secretFireUnlocked == false) {
			secretFireUnlockedThisPlay = true;
			secretFireUnlocked = true;
		}
	}
	public void RanIntoOldManWithCane1() {
	}
	public void RanIntoSnowboarder() {
		ranIntoSnowboarderCounterThisPlay++;
	}
	public void WaterDeath() {
		waterDeathCounter ++;
		if (waterDeathCounter >= secretVikingLimit && secretVikingUnlocked == false) {
			secretVikingUnlockedThisPlay = true;
			secretVikingUnlocked = true;
		}
	}
	public void FrontDoorHit() {
		frontDoorHitCounter ++;
		if (frontDoorHitCounter >= secretMormonLimit && secretMormonUnlocked == false) {
			secretMormonUnlockedThisPlay = true;
			secretMormonUnlocked = true;
		}
	}
	public void ShotGreenDoor() {
		shotGreenDoorCounterThisPlay ++;
	}
	public void ShotYellowDoor() {
		shotYellowDoorCounterThisPlay ++;
	}
	//Counted at most once per play
	public void ObjectOnRoof() {
		// The lifetime counter rises only while the ThisPlay counter is still 0, so each play adds
		// at most 1.
		if (objectOnRoofCounterThisPlay == 0) {
			objectOnRoofCounter ++;
			objectOnRoofCounterThisPlay ++;
		}
	}
	public void PlayerHitMeteor() {
		playerHitMeteorCounter ++;
	}
	public void DeerRunInto() {
		deerRunIntoCounter ++;
		if (deerRunIntoCounter >= secretHunterLimit && secretHunterUnlocked == false) {
			secretHunterUnlockedThisPlay = true;
			secretHunterUnlocked = true;
		}
	}
	//Pick up a certain amount of coins
	public void CoinPickedUpTally(int CurrentCoinAmount) {
		// Adds the coins gained since the stored beginning amount. For example, a beginning of 100
		// and a current amount of 130 add 30. A current amount below the beginning amount
		// subtracts.
		coinsPickedUpCounter = coinsPickedUpCounter + (CurrentCoinAmount - CoinStuff.beginningCoinAmount);

		CoinStuff.coinsTotalSinceDownload = CoinStuff.coinsTotalSinceDownload + (CurrentCoinAmount - CoinStuff.beginningCoinAmount);
		// The total is saved before the unlock checks, so the new total persists even if no secret
		// unlocks.
		CoinStuff.CoinStuffSave ();

		// Jack, Queen and King are checked independently against the same total, so one call can
		// unlock several when it crosses more than one limit.
		int coinsTotalCheckedForGreatCoinsAchievement = CoinStuff.coinsTotalSinceDownload;

		//jack
		if (coinsTotalCheckedForGreatCoinsAchievement >= secretJackLimit && secretJackUnlocked == false) {
			secretJackUnlockedThisPlay = true;
			secretJackUnlocked = true;
		}
		//queen
		if (coinsTotalCheckedForGreatCoinsAchievement >= secretQueenLimit && secretQueenUnlocked == false) {
			secretQueenUnlockedThisPlay = true;
			secretQueenUnlocked = true;
		}
		//king

		if (coinsTotalCheckedForGreatCoinsAchievement >= secretKingLimit && secretKingUnlocked == false) {
			secretKingUnlockedThisPlay = true;
			secretKingUnlocked = true;
		}
	}
	/// <summary>
	/// The amount is added only to a local copy; coinsTotalSinceDownload itself is not changed or
	/// saved here. For example, a stored total of 900 and a gift of 200 are checked as 1100 while
	/// the stored total stays 900.
	/// </summary>
	public void CoinGiftOrRewardOrCoinsPurchase(int coinAmount) {
		int coinsTotalCheckedForGreatCoinsAchievement = CoinStuff.coinsTotalSinceDownload;
		coinsTotalCheckedForGreatCoinsAchievement = coinsTotalCheckedForGreatCoinsAchievement + coinAmount;

		//jack
		if (coinsTotalCheckedForGreatCoinsAchievement >= secretJackLimit && secretJackUnlocked == false) {
			secretJackUnlockedThisPlay = true;
			secretJackUnlocked = true;
		}
		//queen
		if (coinsTotalCheckedForGreatCoinsAchievement >= secretQueenLimit && secretQueenUnlocked == false) {
			secretQueenUnlockedThisPlay = true;
			secretQueenUnlocked = true;
		}
		//king
		if (coinsTotalCheckedForGreatCoinsAchievement >= secretKingLimit && secretKingUnlocked == false) {
			secretKingUnlockedThisPlay = true;
			secretKingUnlocked = true;
		}
	}
	//Ensuring that even if coinsTotalSinceDownload wasn't counted but you still managed to meet the standard somehow that it still shows in GO
	public void GOCoinsTotalSinceDownloadCheck() {
		//Also checks ScrollRectSnapController_CharSelect.lockedArray to ensure that only characters which haven't been unlocked using coins are affected by these 2 functions
		//Jack
		if (CoinStuff.coinsTotalSinceDownload >= secretJackLimit && secretJackUnlocked == true && ScrollRectSnapController_CharSelect.lockedArray [63] == 0) {
			// This only re-raises the ThisPlay flag for a secret that is already unlocked; it
			// never unlocks anything itself. Indices 63, 64 and 65 of lockedArray belong to Jack,
			// Queen and King in that order.
			secretJackUnlockedThisPlay = true;
		}
		//Queen
		if (CoinStuff.coinsTotalSinceDownload >= secretQueenLimit && secretQueenUnlocked == true && ScrollRectSnapController_CharSelect.lockedArray [64] == 0) {
			secretQueenUnlockedThisPlay = true;
		}
		//King
		if (CoinStuff.coinsTotalSinceDownload >= secretKingLimit && secretKingUnlocked == true && ScrollRectSnapController_CharSelect.lockedArray [65] == 0) {
			secretKingUnlockedThisPlay = true;
		}
	}
	public void SecretSasqHit() {
		secretHitSasquatchCounter ++;
		// Same pattern as SecretYetiHit, on its own counter and limit.
		if (secretHitSasquatchCounter >= secretSasqLimit && secretSasqUnlocked == false) {
			secretSasqUnlockedThisPlay = true;
			secretSasqUnlocked = true;
		}
	}
	//↑ Public CAR SECRET Functions ↑
}
