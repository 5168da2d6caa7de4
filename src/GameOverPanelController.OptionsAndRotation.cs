/*
 * Sets up the game-over panel and picks which promotional option it shows after each game. Start
 * hides the panel's canvases and buttons, reads counters from PlayerPrefs and the static
 * LoadingVariables, and snapshots which characters are locked. GameOverRotation rebuilds the
 * locked list and flags what kinds of locked characters remain. It then chooses a rotationSelector
 * value from a random draw shaped by those flags and by rewarded-ad readiness, in most branches
 * re-rolling until the value differs from the last two shown. Finally it turns on that option's UI
 * and writes the choice back to LoadingVariables for the next game over.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public partial class GameOverPanelController : MonoBehaviour {

	private int watchedAdReward = 100;


	/// <summary>
	/// Starts at 99, which no option block below handles. The field keeps its value between calls,
	/// so when no branch assigns it, the previous choice is shown again.
	/// </summary>
	private int rotationSelector = 99;


	void Start () {
		charSelectBuyButton.SetActive (false);
		charSelectPlayButton.SetActive (false);
		charSelectCanvas.SetActive (false);
		canvasOverlayPMButton.SetActive (false);
		cashInCoinsButton.SetActive (false);
		closePrizeMachineButton.SetActive (false);
		canvasWorldSpace.SetActive (false);
		prizeMachineBackgroundImage.SetActive (false);
		charSelectBackgroundImage.SetActive (false);
		purchaseBegunOnGameOverPanel = false;
		youGotCoinsText.gameObject.SetActive (false);
		watchedAdRewardText.gameObject.SetActive (false);
		textAnimationRunning = false;
		// Reads 0 when the key has never been saved.
		ratedUsCounter = PlayerPrefs.GetInt ("RatedUsCounter", 0);
		// The do-while loops in GameOverRotation compare against these two copies. They are read
		// only here, while GameOverRotation writes the static originals.
		previousOptionLocal = LoadingVariables.previousOptionShown;
		previousOptionLocalMinus1 = LoadingVariables.previousOptionShownMinus1;
		unlockedPlayerAudioSource = GetComponent< AudioSource> ();
		// Snapshots the locked count before this game. GameOverRotation compares it with the fresh
		// count to spot the game in which the last character was unlocked.
		LockedCharacterCheckPrevious ();
		LoadingVariables.previousLockedArrayCounter = lockedCharArrayCounterPrevious;
		// A zero-delay Invoke runs SecretUnlockedCheck through Unity's invoke scheduler rather
		// than inline in Start.
		Invoke ("SecretUnlockedCheck", 0);
	}

	void OnEnable()
	{
		// The 0.1 second delay lets the prize-machine check run after enabling has settled, and
		// only when a chosen option set needToCheckPrizeMachine.
		Invoke ("ToDoAfterOnEnable", 0.1f);
	}
		
	void ToDoAfterOnEnable()
	{
		if (needToCheckPrizeMachine) {
			PrizeMachineCheck ();
		}
	}

	/// <summary>
	/// Collects the index of every lockedArray entry equal to 0. The array grows by one per match,
	/// so the counter always equals its length. For example, {1,1,0,1,0} gives {2,4} and a counter
	/// of 2.
	/// </summary>
	void LockedCharacterCheckPrevious()
	{
		lockedCharArrayLocalPrevious = new int[0];
		lockedCharArrayCounterPrevious = 0;

		for (int i = 0; i < ScrollRectSnapController_CharSelect.lockedArray.Length; i++) {
			if (ScrollRectSnapController_CharSelect.lockedArray [i] == 0) {
				System.Array.Resize (ref lockedCharArrayLocalPrevious, lockedCharArrayLocalPrevious.Length + 1);
				lockedCharArrayLocalPrevious [lockedCharArrayCounterPrevious] = i;
				lockedCharArrayCounterPrevious++;
			}

		}
	}

	/// <summary>
	/// Builds the same list as LockedCharacterCheckPrevious and also classifies each locked index.
	/// The three flags it sets are only ever set true here and never cleared.
	/// </summary>
	void LockedCharacterCheck()
	{
		lockedCharArrayLocal = new int[0];
		lockedCharArrayCounter = 0;
		// Reset to the default here; CharacterSelectAndDisplay recomputes it from the locked
		// count.
		howFrequentlyToShowPig = 6;

		for (int i = 0; i < ScrollRectSnapController_CharSelect.lockedArray.Length; i++) {
			if (ScrollRectSnapController_CharSelect.lockedArray [i] == 0) {
				System.Array.Resize (ref lockedCharArrayLocal, lockedCharArrayLocal.Length + 1);
				lockedCharArrayLocal [lockedCharArrayCounter] = i;
				lockedCharArrayCounter++;
				CheckIfLockedCharIsPrizeMachine (i);
				CheckIfLockedCharIsSecretUnlock (i);
				CheckIfLockedCharIsPig (i);

			}
		}
	}

	void CheckIfLockedCharIsPig(int i)
	{
		//This is the pig selection
		if (i == 2) {
			pigIsLocked = true;
		}
	}


	void CheckIfLockedCharIsSecretUnlock(int i)
	{

		//11 is the unicorn
		if (i == 11 
			|| i == 28 
			|| i == 51 
			|| i == 52 
			|| i == 53 
			|| i == 54 
			|| i == 55 
			|| i == 56 
			|| i == 57 
			|| i == 58 
			|| i == 59
			|| i == 60 
			|| i == 61
			|| i == 62
			|| i == 63 
			|| i == 64
			|| i ==65
			|| i >= 70 && i <= 76
		) {
			// Set if any locked index falls in this set, including the range 70 to 76.
			secretUnlockCharStillAvailable = true;
		}

	}

	void CheckIfLockedCharIsPrizeMachine(int i)
	{
		//This is the regular prize machine available characters code

		if (   i == 3 
			|| i == 4 
			|| i == 5 
			|| i == 6 
			|| i == 7 
			|| i == 8 
			|| i == 9 
			|| i == 10
			|| i == 12
			|| i == 13
			|| i == 14
			|| i == 15
			|| i == 16
			|| i == 17
			|| i == 18
			|| i == 19
			|| i == 20
			|| i == 21
			|| i == 22
			|| i == 23
			|| i == 24
			|| i == 25
			|| i == 26
			|| i == 27
			|| i == 29
			|| i == 30
			|| i == 31
			|| i == 32
			|| i == 33
			|| i == 34
			|| i == 35
			|| i == 36
			|| i == 37
			|| i == 38
			|| i == 39
			|| i == 40
			|| i == 41
			|| i == 42
			|| i == 43
			|| i == 44
			|| i == 45
			|| i == 46
			|| i == 47
			|| i == 48
			|| i ==49
			|| i == 50
			|| i == 66
			|| i == 67
			|| i == 68
			|| i == 69
			|| i == 77
			|| i == 78
			|| i == 79
			|| i == 80
			|| i == 81
			|| i == 82
			|| i == 83
			|| i == 84
			|| i == 85
			|| i == 86
			|| i == 87
	) {
			// Set if any locked index is one of the prize-machine indices listed above.
			prizeMachineCharStillAvailable = true;
		}

	}

	void GameOverRotation()
	{
		// Must run first, because every branch below reads the counter and flags it refreshes.
		LockedCharacterCheck ();
		screenshotButtonGOPanel.SetActive (true);
		restartButton.SetActive (true);
		leaderboardButton.SetActive (true);
		settingsButton.SetActive (true);

		// Catches the game that unlocked the last character (a count above 0 before, 0 now).
		// Option 5 is then forced without checking the last two options shown.
		if (LoadingVariables.previousLockedArrayCounter > 0 && lockedCharArrayCounter == 0) {
			
			rotationSelector = 5; //End of stage contents - all characters & stickers released thing

		} else if (lockedCharArrayCounter == 0) {

			do {
				// The integer overload of Range excludes its upper bound, so this draws 4 to 8.
				// The loop re-rolls while the result equals either of the last two options.
				int rnd_num = UnityEngine.Random.Range (4, 9);
				//These are the game over options that unlock once all actions figures are unlocked
				if (rnd_num == 4) {
					rotationSelector = 4; //Rotate through the stickers and drawings left - cycles through
				}

				if (rnd_num == 5) {
					rotationSelector = 5; //End of stage contents - all characters & stickers released thing
				}

				if (rnd_num == 6) {
					if (Advertisement.IsReady ("rewardedVideo")) {
						rotationSelector = 11; //All characters released - earn by watching ad (spin reel again)
					} else {
						// With no rewarded video ready, the ad option falls back to option 4.
						rotationSelector = 4;
					}
				}

				if (rnd_num == 7) {
					rotationSelector = 10; //All characters released - newly earned reel spin (no ad watching involved)
				}

				if (rnd_num == 8) {
					if (Advertisement.IsReady ("rewardedVideo")) {
						rotationSelector = 11; //All characters released - earn by watching ad (spin reel again)
					} else {
						rotationSelector = 10;
					}
				}

			} while (rotationSelector == previousOptionLocal || rotationSelector == previousOptionLocalMinus1);

		} else if (secretUnlockCharStillAvailable && !prizeMachineCharStillAvailable)
		{
			
			//Here to combat halting experience issue!
			//This is to prevent the maze runner issue - breaking the game for the player
			do {
				// Runs only when secret characters remain locked but no prize-machine characters
				// do. It draws 4 to 8, mapping to options 4, 7, 8 (or 7 with no ad ready), 3 and
				// 9.
				int rnd_num = UnityEngine.Random.Range (4, 9);

				//these options are for when the player still needs to unlock secret characters only
				if (rnd_num == 4) {
					rotationSelector = 4;
				}

				if (rnd_num == 5) {
					rotationSelector = 7; //Earn by watching ad - needs to call RewardedVideo checker
				}

				if (rnd_num == 6) {
					if (Advertisement.IsReady ("rewardedVideo")) {
						rotationSelector = 8;
					} else {
						rotationSelector = 7;
					}
				}

				if (rnd_num == 7) {
					rotationSelector = 3;
				}


				if (rnd_num == 8) {
					rotationSelector = 9;
				}

			} while (rotationSelector == previousOptionLocal || rotationSelector == previousOptionLocalMinus1);

		} else if (lockedCharArrayCounter == 1 && pigIsLocked)
		{
			
			do {
				// The upper bound 8 is exclusive, so 4 to 7 are drawn and option 3 is never
				// reached when the pig is the only locked character.
				int rnd_num = UnityEngine.Random.Range (4, 8);

				if (rnd_num == 4) {
					rotationSelector = 4;
				}

				if (rnd_num == 5) {
					rotationSelector = 7; //Earn by watching ad - needs to call RewardedVideo checker
				}

				if (rnd_num == 6) {
					if (Advertisement.IsReady ("rewardedVideo")) {
						rotationSelector = 8;
					} else {
						rotationSelector = 7;
					}
				}

				if (rnd_num == 7) {
					rotationSelector = 9;
				}

			} while (rotationSelector == previousOptionLocal || rotationSelector == previousOptionLocalMinus1);


		} else if (prizeMachineCharStillAvailable) {

			//this first section is to ensure the first game over panel always shows the prize machine open available character.
			if (LoadingVariables.gameCounterThisSession - 1 == 0) {
				// On the first game over of the session the counter is 1, so option 0 is forced
				// without the repeat check.
				rotationSelector = 0;

			} else {


				do {
					// Draws 0 to 18, with each row's numbers weighting its option. With an ad
					// ready, option 1 takes 9 of the 19 values (1, 5, 7, 9, 10 to 17). Without an
					// ad, those values fall back to 0, 4 or 3 by row.
					int rnd_num = UnityEngine.Random.Range (0, 19);
					//Row A
					if (rnd_num == 0) {
						rotationSelector = 0;
					} else if (rnd_num == 1 || rnd_num == 10 || rnd_num == 14) {
						if (Advertisement.IsReady ("rewardedVideo")) {
							rotationSelector = 1;
						} else {
							rotationSelector = 0;
						}
					}


					//Row B
					else if (rnd_num == 5 || rnd_num == 11 || rnd_num == 15) {
						if (Advertisement.IsReady ("rewardedVideo")) {
							rotationSelector = 1;
						} else {
							rotationSelector = 4;
						}
					}


					//Row C
					else if (rnd_num == 7 || rnd_num == 12 || rnd_num == 16) {
						if (Advertisement.IsReady ("rewardedVideo")) {
							rotationSelector = 1;
						} else {
							rotationSelector = 4;
						}
					}


					//Row D
					else if (rnd_num == 9 || rnd_num == 13 || rnd_num == 17) {
						if (Advertisement.IsReady ("rewardedVideo")) {
							rotationSelector = 1;
						} else {
							rotationSelector = 3;
						}
					}


					//Row E
					else if (rnd_num == 2 || rnd_num == 18) {
						rotationSelector = 2;
					} else if (rnd_num == 3 || rnd_num == 6) {
						rotationSelector = 3;
					} else if (rnd_num == 4) {
						rotationSelector = 4;
					} else if (rnd_num == 8) { //New Row F
						rotationSelector = 9;
					}
				} while (rotationSelector == previousOptionLocal || rotationSelector == previousOptionLocalMinus1);
			}

		}

		//These options are always available
		if (rotationSelector == 0) {

			// Keeps the flag set so that re-enabling the panel runs PrizeMachineCheck again
			// through OnEnable.
			needToCheckPrizeMachine = true;
			Invoke ("PrizeMachineCheck", 0);

			//Display previously earned
			numberOfActionFiguresOption1.SetActive (true);
			numberOfActionFiguresText1.color = new Color (0, 1, 1);
			// The text refreshes every second and the gift timer is checked every 5 seconds, both
			// starting immediately.
			InvokeRepeating ("NumberOfActionFigures1Text", 0, 1);
			InvokeRepeating ("GiftTimerCheck", 0, 5);
		}

		if (rotationSelector == 1) {
			needToCheckPrizeMachine = true;
			Invoke ("PrizeMachineCheck", 0);

			// The ad option is hidden when no rewarded video is ready, so no ad button appears
			// without an ad to play.
			if (Advertisement.IsReady ("rewardedVideo")) {
				earnByWatchingAnAdOption.SetActive (true);
				freeCoinsText.SetActive (true);
				watchAdButton.SetActive (true);
				watchedAdRewardText.gameObject.SetActive (false);
			} else {
				earnByWatchingAnAdOption.SetActive (false);
			}

			numberOfActionFiguresOption2.SetActive (true);
			numberOfActionFiguresText2.color = new Color (0, 1, 1);
			InvokeRepeating ("NumberOfActionFigures2Text", 0, 1);
		}



		if (rotationSelector == 2) {

			//This is the section that determines what unicycle is given to try out
			int rnd_num = UnityEngine.Random.Range (0, 2);
			// A draw of 0 offers unicycle 1 only when lockedUnicycleArray[1] is 0 and the player
			// has not tried it according to PlayerPrefs. Otherwise the code falls through to the
			// prize-machine default, as it does when a draw of 1 meets an already tried golden
			// unicycle.
			if (rnd_num == 0 && ScrollRectSnapController_CharSelect.lockedUnicycleArray [1] == 0 && PlayerPrefs.GetInt ("TryItOutWoodenUni", 0) == 0) {
				tryItOutUnicycleSelection = 1;
				mainCamGOCharacters.gameObject.SetActive (true);
				canvasWorldSpaceGOCharacters.SetActive (true);
				GameOverCharacterOptionBackgroundImage.SetActive (true);
				bannerUnicycleDisplayOption.SetActive (true);
				tryItOutUnicycleButton.SetActive (true);

				AssignUnicycle (tryItOutUnicycleSelection);

			} else if (rnd_num == 1 && ScrollRectSnapController_CharSelect.lockedUnicycleArray [2] == 0 && PlayerPrefs.GetInt ("TryItOutGoldenUni", 0) == 0) {
				
				tryItOutUnicycleSelection = 2;
				mainCamGOCharacters.gameObject.SetActive (true);
				canvasWorldSpaceGOCharacters.SetActive (true);
				GameOverCharacterOptionBackgroundImage.SetActive (true);
				bannerUnicycleDisplayOption.SetActive (true);
				tryItOutUnicycleButton.SetActive (true);

				AssignUnicycle (tryItOutUnicycleSelection);

			} else {
				//Default option - character prize machine
				needToCheckPrizeMachine = true;
				Invoke ("PrizeMachineCheck", 0);

				//Display previously earned
				numberOfActionFiguresOption1.SetActive (true);
				numberOfActionFiguresText1.color = new Color (0, 1, 1);
				InvokeRepeating ("NumberOfActionFigures1Text", 0, 1);
				getThemAllOption.SetActive (true);
			}

		}


		if (rotationSelector == 3) {
			mainCamGOCharacters.gameObject.SetActive (true);
			canvasWorldSpaceGOCharacters.SetActive (true);
			GameOverCharacterOptionBackgroundImage.SetActive (true);
			bannerCharactersDisplayOption.SetActive (true);
			IAPButton.SetActive (true);
			// Picks the locked character to show and fetches its price for the purchase button.
			CharacterSelectAndDisplay ();

		}

		if (rotationSelector == 4) {
			// Alternates on each showing: odd counts show shop1Option, even counts show the
			// sticker variant. shop3Option is shown in both cases.
			if (shopRotationCounter % 2 == 1) {
				shop1Option.SetActive (true);
				shop3Option.SetActive (true);
			} else {
				shop1OptionStickers.SetActive (true);
				shop3Option.SetActive (true);
			}

			shopRotationCounter++;
		}


		//End of stage characters/stickers released and stays there!
		if (rotationSelector == 5) {
			// Option 5 fills in the all-unlocked text once, instead of through a repeating timer.
			unlockedAllChar1Option.SetActive (true);
			numberOfActionFiguresOption1.SetActive (true);
			newActionFiguresMonthlyOption.SetActive (true);
			NumberOfActionFigures1TextAllUnlocked ();
		}



		if (rotationSelector == 7) {

			// Shows the same content as option 0 but skips the prize-machine check.
			numberOfActionFiguresOption1.SetActive (true);
			numberOfActionFiguresText1.color = new Color (0, 1, 1);
			InvokeRepeating ("NumberOfActionFigures1Text", 0, 1);
			InvokeRepeating ("GiftTimerCheck", 0, 5);
		}

		if (rotationSelector == 8) {

			if (Advertisement.IsReady ("rewardedVideo")) {
				earnByWatchingAnAdOption.SetActive (true);
				freeCoinsText.SetActive (true);
				watchAdButton.SetActive (true);
				watchedAdRewardText.gameObject.SetActive (false);
			} else {
				earnByWatchingAnAdOption.SetActive (false);
			}

			numberOfActionFiguresOption2.SetActive (true);
			numberOfActionFiguresText2.color = new Color (0, 1, 1);
			InvokeRepeating ("NumberOfActionFigures2Text", 0, 1);
		}


		if (rotationSelector == 9) {
			numberOfActionFiguresOption1.SetActive (true);
			newActionFiguresMonthlyOption.SetActive (true);
			// Fills the monthly text for the case where not every character is unlocked.
			NumberOfActionFigures1TextAllNotUnlocked ();
		}

		if (rotationSelector == 10) {
			
			unlockedAllChar1Option.SetActive (true);
			numberOfActionFiguresOption1.SetActive (true);
			NumberOfActionFigures2TextAllUnlocked ();

			//Display previously earned
			//Send gifts to claim
			numberOfActionFiguresOption1.SetActive (true);
			numberOfActionFiguresText1.color = new Color (0, 1, 1);
			// Option 10 schedules only the gift timer. Its figure text is set once by
			// NumberOfActionFigures2TextAllUnlocked instead of repeating.
			InvokeRepeating ("GiftTimerCheck", 0, 5);


		}
		if (rotationSelector == 11) {
			//Earn by watching an ad - spin reel again
			unlockedAllChar1Option.SetActive (true);
			// Unlike options 1 and 8, no repeating text refresh is started here.
			NumberOfActionFigures3TextAllUnlocked ();

			if (Advertisement.IsReady ("rewardedVideo")) {
				earnByWatchingAnAdOption.SetActive (true);
				freeCoinsText.SetActive (true);
				watchAdButton.SetActive (true);
				watchedAdRewardText.gameObject.SetActive (false);
			} else {
				earnByWatchingAnAdOption.SetActive (false);
			}

			numberOfActionFiguresOption2.SetActive (true);
			numberOfActionFiguresText2.color = new Color (0, 1, 1);
		}
		// Shifts the history so the next GameOverRotation avoids both this option and the one
		// before it. The statics are read back into the local copies by the next Start.
		LoadingVariables.previousOptionShownMinus1 = LoadingVariables.previousOptionShown;
		LoadingVariables.previousOptionShown = rotationSelector;
		LoadingVariables.previousLockedArrayCounter = lockedCharArrayCounter;

	}


	/// <summary>
	/// Picks which locked character option 3 displays, favouring character 2 at a rate tied to how
	/// many characters are still locked.
	/// </summary>
	void CharacterSelectAndDisplay()
	{
		//The pig is character 2 and is shown more often the fewer characters are still locked.

		if (lockedCharArrayCounter >= 40) {
			// For example, 25 locked gives 4, so character 2 gets priority on displays 0, 4, 8 and
			// so on. Counts from 0 to 19 give 3.
			howFrequentlyToShowPig = 6;
		} else if (lockedCharArrayCounter < 40 && lockedCharArrayCounter >= 30) {
			howFrequentlyToShowPig = 5;
		} else if (lockedCharArrayCounter < 30 && lockedCharArrayCounter >= 20) {
			howFrequentlyToShowPig = 4;
		} else if (lockedCharArrayCounter < 20 && lockedCharArrayCounter >= 0) {
			howFrequentlyToShowPig = 3;
		}



		//This is the section that decides there should be a prio to show the character in the form of an accumulator.
		if ((numberTimesShownCharacterDisplay % howFrequentlyToShowPig == 0 && previousCharacterShown != 2) || LoadingVariables.gameCounterThisSession == 1) {
			// If character 2 is no longer locked, the priority slot falls back to a random locked
			// character.
			if (ScrollRectSnapController_CharSelect.lockedArray [2] == 0) {
				characterSelectionVariable = 2;

			} else {
				if (lockedCharArrayCounter == 1) {
					// With one locked character it is used directly, since the no-repeat loop
					// would never exit if it was also the previous pick.
					characterSelectionVariable = lockedCharArrayLocal [0];
				} else {
					int i, rnd_num;
					do {
						// Draws a random position in the locked list and re-rolls while the
						// character there matches the one shown last.
						i = UnityEngine.Random.Range (0, lockedCharArrayLocal.Length);
						rnd_num = lockedCharArrayLocal [i];
					} while (rnd_num == previousCharacterShown);
					characterSelectionVariable = rnd_num;
				}
			}
		} else {
			
			if (lockedCharArrayCounter == 1) {
				characterSelectionVariable = lockedCharArrayLocal [0];

			} else {
				int i, rnd_num;
				do {
					i = UnityEngine.Random.Range (0, lockedCharArrayLocal.Length);
					rnd_num = lockedCharArrayLocal [i];
				} while (rnd_num == previousCharacterShown);
				characterSelectionVariable = rnd_num;
			}
		}
		// The chosen index is passed on for display and pricing, then recorded so the next call
		// can avoid repeating it and advance the priority count.
		AssignCharacterAndFetchLocalPrice (characterSelectionVariable);
		previousCharacterShown = characterSelectionVariable;
		numberTimesShownCharacterDisplay++;
	}

}
