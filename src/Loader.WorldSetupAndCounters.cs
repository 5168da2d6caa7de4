/*
 * Turns a character selection number from 1 to 87 into the run's content, and keeps the tallies
 * that gameplay events report. AssignCharacter and PlaceCharacter put eight copies of the chosen
 * character under the placeholders and set its voice clip and thrown item. AssignWorld passes one
 * of six themed prefab sets through SetWorld into the selection fields, and AssignPorchCharacters
 * fills one slot of the two lane-0 arrays from the same theme groups. The Preloads chain then
 * creates and destroys the selected prefabs in four timed rounds, so it must start after those
 * fields are written. The public methods at the end raise counters; some also set a secret's
 * unlocked flag and its ThisPlay flag when a limit is first reached.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class Loader : MonoBehaviour {

	/// <summary>
	/// Writes one porch figure into slot i of lane0WOSelectionArray and its kind code into slot i
	/// of lane0WOSelectionValueArray. The seven selection groups below do not overlap and together
	/// cover 1 to 87. So for a valid selection exactly one block runs, even though the blocks are
	/// separate ifs rather than else-ifs. Any other number runs no block and leaves slot i as it
	/// was. The figure is picked by the field lane0WOSelectionRNG, not by a parameter, so the
	/// caller must set that field before each call and keep i inside both arrays.
	/// </summary>
	void AssignPorchCharacters(int characterSelectionForAssignPorchCharacters, int i) {

		//Default
		//Selection 1,2,4,5,6,9,12,14,15,17,19,21,23,24,25,27,29,30,32,34,35,36,37,38,40,41,42,44,45,46,48,49,50,51,53,54,56,57,59,61,62,63,64,65,82,83,84,87
		if (characterSelectionForAssignPorchCharacters == 1 || characterSelectionForAssignPorchCharacters == 2 || characterSelectionForAssignPorchCharacters == 4 || characterSelectionForAssignPorchCharacters == 5 || characterSelectionForAssignPorchCharacters == 6 || characterSelectionForAssignPorchCharacters == 9 || characterSelectionForAssignPorchCharacters == 12 || characterSelectionForAssignPorchCharacters == 14 || characterSelectionForAssignPorchCharacters == 15 || characterSelectionForAssignPorchCharacters == 17 || characterSelectionForAssignPorchCharacters == 19 || characterSelectionForAssignPorchCharacters == 21 || characterSelectionForAssignPorchCharacters == 23 || characterSelectionForAssignPorchCharacters == 24 || characterSelectionForAssignPorchCharacters == 25 || characterSelectionForAssignPorchCharacters == 27 ||	characterSelectionForAssignPorchCharacters == 29 || characterSelectionForAssignPorchCharacters == 30 || characterSelectionForAssignPorchCharacters == 32 || characterSelectionForAssignPorchCharacters == 34 || characterSelectionForAssignPorchCharacters == 35 || characterSelectionForAssignPorchCharacters == 36 || characterSelectionForAssignPorchCharacters == 37 || characterSelectionForAssignPorchCharacters == 38 || characterSelectionForAssignPorchCharacters == 40 || characterSelectionForAssignPorchCharacters == 41 || characterSelectionForAssignPorchCharacters == 42 || characterSelectionForAssignPorchCharacters == 44 || characterSelectionForAssignPorchCharacters == 45 || characterSelectionForAssignPorchCharacters == 46 || characterSelectionForAssignPorchCharacters == 48 || characterSelectionForAssignPorchCharacters == 49 || characterSelectionForAssignPorchCharacters == 50 || characterSelectionForAssignPorchCharacters == 51 || characterSelectionForAssignPorchCharacters == 53 || characterSelectionForAssignPorchCharacters == 54 || characterSelectionForAssignPorchCharacters == 56 || characterSelectionForAssignPorchCharacters == 57 || characterSelectionForAssignPorchCharacters == 59 || characterSelectionForAssignPorchCharacters == 61 || characterSelectionForAssignPorchCharacters == 62 || characterSelectionForAssignPorchCharacters == 63 || characterSelectionForAssignPorchCharacters == 64 || characterSelectionForAssignPorchCharacters == 65 || characterSelectionForAssignPorchCharacters == 82 || characterSelectionForAssignPorchCharacters == 83 || characterSelectionForAssignPorchCharacters == 84 || characterSelectionForAssignPorchCharacters == 87) {
			// The kind codes are the same in every theme. An RNG value of 0 stores code 1, 1
			// stores 2, 2 stores 3 and 3 stores 5, while codes 4 and 0 are kept for the fixed
			// figures of slots 6 and 7. An RNG value outside 0 to 3 matches no case, so slot i is
			// not written unless i is 6 or 7.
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
			// These overrides run after the switch, so slot 6 always ends with code 4 and slot 7
			// with code 0, whatever lane0WOSelectionRNG held. For example, with i = 6 and an RNG
			// of 2, the cane figure and code 3 are written first, and then both are replaced.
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
			// This block has the same layout as the default one, using the Trex variants. The
			// codes are identical, so a value in lane0WOSelectionValueArray tells which of the six
			// figure kinds is in the slot, not which theme supplied it.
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
			// The desert block keeps the same codes and the same fixed slots 6 and 7, using desert
			// prefabs for all six figures.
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
			// Case 3 places snowboarderPrefab and slot 6 places yetiPorchPrefab in place of the
			// skateboard kid and the sasquatch. They still get codes 5 and 4, the same as their
			// counterparts in the other themes.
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
			// Only the four random figures are beach variants here. Slots 6 and 7 reuse the
			// default sasquatchPrefab and GrimReaperPrefab with their usual codes 4 and 0.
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
			// Slot 6 reuses the default sasquatchPrefab, while slot 7 gets oscarPorchPrefab in
			// place of a grim reaper but keeps code 0.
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
			if (i == 7) {
				lane0WOSelectionArray [i] = oscarPorchPrefab;
				lane0WOSelectionValueArray [i] = 0;
			}
		}

		//pug
		//86
		if (characterSelectionForAssignPorchCharacters == 86) {
			// All four cases place the same pugPorchPrefab, but the codes still differ by case (1,
			// 2, 3 and 5). The value array therefore records the RNG outcome even though the
			// visible figure does not change.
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
	/// Puts the chosen character (1 to 87, numbered as in GameOverPanelController's
	/// AssignCharacterAndFetchLocalPrice) on the eight character placeholders, its voice on
	/// playerAudio and its item in pinSelection: the gold twin when golden is true.
	/// </summary>
	void AssignCharacter (int selection, bool golden) {
		// Each case passes PlaceCharacter the voice clip, the plain and gold item, and the eight
		// character prefabs in placeholder order. The first prefab listed goes under
		// charPlaceholder1 and the eighth under charPlaceholder8. A selection outside 1 to 87
		// matches no case, so nothing is created and playerAudio.clip and pinSelection keep their
		// earlier values.
		switch (selection) {
		case 1: PlaceCharacter (golden, cowClip, bowlingPinPrefab, bowlingPinPrefabGold, Cow1Prefab, Cow2Prefab, Cow3Prefab, Cow4Prefab, Cow5Prefab, Cow6Prefab, Cow7Prefab, Cow8Prefab); break;
		case 2: PlaceCharacter (golden, pigClip, coinForJugglingPrefab, coinForJugglingPrefabGold, pig1Prefab, pig2Prefab, pig3Prefab, pig4Prefab, pig5Prefab, pig6Prefab, pig7Prefab, pig8Prefab); break;
		case 3: PlaceCharacter (golden, trexClip, axePrefab, axePrefabGold, trex1Prefab, trex2Prefab, trex3Prefab, trex4Prefab, trex5Prefab, trex6Prefab, trex7Prefab, trex8Prefab); break;
		case 4: PlaceCharacter (golden, kylethellamaClip, scissorsPrefab, scissorsPrefabGold, kylethellama1Prefab, kylethellama2Prefab, kylethellama3Prefab, kylethellama4Prefab, kylethellama5Prefab, kylethellama6Prefab, kylethellama7Prefab, kylethellama8Prefab); break;
		case 5: PlaceCharacter (golden, squirrelClip, acornPrefab, acornPrefabGold, squirrel1Prefab, squirrel2Prefab, squirrel3Prefab, squirrel4Prefab, squirrel5Prefab, squirrel6Prefab, squirrel7Prefab, squirrel8Prefab); break;
		case 6: PlaceCharacter (golden, robberClip, moneybagPrefab, moneybagPrefabGold, robber1Prefab, robber2Prefab, robber3Prefab, robber4Prefab, robber5Prefab, robber6Prefab, robber7Prefab, robber8Prefab); break;
		case 7: PlaceCharacter (golden, armyDudeClip, armyGunPrefab, armyGunPrefabGold, armyDude1Prefab, armyDude2Prefab, armyDude3Prefab, armyDude4Prefab, armyDude5Prefab, armyDude6Prefab, armyDude7Prefab, armyDude8Prefab); break;
		case 8: PlaceCharacter (golden, cavemanClip, cavemanClubPrefab, cavemanClubPrefabGold, caveman1Prefab, caveman2Prefab, caveman3Prefab, caveman4Prefab, caveman5Prefab, caveman6Prefab, caveman7Prefab, caveman8Prefab); break;
		case 9: PlaceCharacter (golden, mimeClip, mimeJugglingObjectPrefab, mimeJugglingObjectPrefabGold, mimePrefab1, mimePrefab2, mimePrefab3, mimePrefab4, mimePrefab5, mimePrefab6, mimePrefab7, mimePrefab8); break;
		case 10: PlaceCharacter (golden, mountainManClip, beaverHatPrefab, beaverHatPrefabGold, mountainManPrefab1, mountainManPrefab2, mountainManPrefab3, mountainManPrefab4, mountainManPrefab5, mountainManPrefab6, mountainManPrefab7, mountainManPrefab8); break;
		case 11: PlaceCharacter (golden, yetiClip, snowConePrefab, snowConePrefabGold, yetiPrefab1, yetiPrefab2, yetiPrefab3, yetiPrefab4, yetiPrefab5, yetiPrefab6, yetiPrefab7, yetiPrefab8); break;
		case 12: PlaceCharacter (golden, ninjaClip, saiSwordPrefab, saiSwordPrefabGold, ninjaPrefab1, ninjaPrefab2, ninjaPrefab3, ninjaPrefab4, ninjaPrefab5, ninjaPrefab6, ninjaPrefab7, ninjaPrefab8); break;
		case 13: PlaceCharacter (golden, golferClip, golfClubPrefab, golfClubPrefabGold, golferPrefab1, golferPrefab2, golferPrefab3, golferPrefab4, golferPrefab5, golferPrefab6, golferPrefab7, golferPrefab8); break;
		case 14: PlaceCharacter (golden, chickenClip, eggPrefab, eggPrefabGold, chickenPrefab1, chickenPrefab2, chickenPrefab3, chickenPrefab4, chickenPrefab5, chickenPrefab6, chickenPrefab7, chickenPrefab8); break;
		case 15: PlaceCharacter (golden, cookClip, panPrefab, panPrefabGold, cookPrefab1, cookPrefab2, cookPrefab3, cookPrefab4, cookPrefab5, cookPrefab6, cookPrefab7, cookPrefab8); break;
		case 16: PlaceCharacter (golden, genghisClip, baseballBatPrefab, baseballBatPrefabGold, genghisPrefab1, genghisPrefab2, genghisPrefab3, genghisPrefab4, genghisPrefab5, genghisPrefab6, genghisPrefab7, genghisPrefab8); break;
		case 17: PlaceCharacter (golden, babyClip, bottlePrefab, bottlePrefabGold, babyPrefab1, babyPrefab2, babyPrefab3, babyPrefab4, babyPrefab5, babyPrefab6, babyPrefab7, babyPrefab8); break;
		case 18: PlaceCharacter (golden, footballerClip, footballPrefab, footballPrefabGold, footballerPrefab1, footballerPrefab2, footballerPrefab3, footballerPrefab4, footballerPrefab5, footballerPrefab6, footballerPrefab7, footballerPrefab8); break;
		case 19: PlaceCharacter (golden, unicornClip, rainbowPrefab, rainbowPrefabGold, unicornPrefab1, unicornPrefab2, unicornPrefab3, unicornPrefab4, unicornPrefab5, unicornPrefab6, unicornPrefab7, unicornPrefab8); break;
		case 20: PlaceCharacter (golden, alienClip, alienGunPrefab, alienGunPrefabGold, alienPrefab1, alienPrefab2, alienPrefab3, alienPrefab4, alienPrefab5, alienPrefab6, alienPrefab7, alienPrefab8); break;
		case 21: PlaceCharacter (golden, dogClip, bonePrefab, bonePrefabGold, dogPrefab1, dogPrefab2, dogPrefab3, dogPrefab4, dogPrefab5, dogPrefab6, dogPrefab7, dogPrefab8); break;
		case 22: PlaceCharacter (golden, luchadorClip, tacoPrefab, tacoPrefabGold, luchadorPrefab1, luchadorPrefab2, luchadorPrefab3, luchadorPrefab4, luchadorPrefab5, luchadorPrefab6, luchadorPrefab7, luchadorPrefab8); break;
		case 23: PlaceCharacter (golden, magicianClip, rabbitPrefab, rabbitPrefabGold, magicianPrefab1, magicianPrefab2, magicianPrefab3, magicianPrefab4, magicianPrefab5, magicianPrefab6, magicianPrefab7, magicianPrefab8); break;
		case 24: PlaceCharacter (golden, clownClip, redBallPrefab, redBallPrefabGold, clownPrefab1, clownPrefab2, clownPrefab3, clownPrefab4, clownPrefab5, clownPrefab6, clownPrefab7, clownPrefab8); break;
		case 25: PlaceCharacter (golden, creepyClownClip, sawPrefab, sawPrefabGold, creepyClownPrefab1, creepyClownPrefab2, creepyClownPrefab3, creepyClownPrefab4, creepyClownPrefab5, creepyClownPrefab6, creepyClownPrefab7, creepyClownPrefab8); break;
		case 26: PlaceCharacter (golden, botClip, lightSwordPrefab, lightSwordPrefabGold, botPrefab1, botPrefab2, botPrefab3, botPrefab4, botPrefab5, botPrefab6, botPrefab7, botPrefab8); break;
		case 27: PlaceCharacter (golden, ratClip, cheesePrefab, cheesePrefabGold, ratPrefab1, ratPrefab2, ratPrefab3, ratPrefab4, ratPrefab5, ratPrefab6, ratPrefab7, ratPrefab8); break;
		case 28: PlaceCharacter (golden, sheriffClip, pistolPrefab, pistolPrefabGold, sheriffPrefab1, sheriffPrefab2, sheriffPrefab3, sheriffPrefab4, sheriffPrefab5, sheriffPrefab6, sheriffPrefab7, sheriffPrefab8); break;
		case 29: PlaceCharacter (golden, constructionClip, hammerPrefab, hammerPrefabGold, constructionPrefab1, constructionPrefab2, constructionPrefab3, constructionPrefab4, constructionPrefab5, constructionPrefab6, constructionPrefab7, constructionPrefab8); break;
		case 30: PlaceCharacter (golden, detectiveClip, magnifyingGlassPrefab, magnifyingGlassPrefabGold, detectivePrefab1, detectivePrefab2, detectivePrefab3, detectivePrefab4, detectivePrefab5, detectivePrefab6, detectivePrefab7, detectivePrefab8); break;
		case 31: PlaceCharacter (golden, penguinClip, fishPrefab, fishPrefabGold, penguinPrefab1, penguinPrefab2, penguinPrefab3, penguinPrefab4, penguinPrefab5, penguinPrefab6, penguinPrefab7, penguinPrefab8); break;
		case 32: PlaceCharacter (golden, discoClip, discoBallPrefab, discoBallPrefabGold, discoPrefab1, discoPrefab2, discoPrefab3, discoPrefab4, discoPrefab5, discoPrefab6, discoPrefab7, discoPrefab8); break;
		case 33: PlaceCharacter (golden, wolfClip, drumstickPrefab, drumstickPrefabGold, wolfPrefab1, wolfPrefab2, wolfPrefab3, wolfPrefab4, wolfPrefab5, wolfPrefab6, wolfPrefab7, wolfPrefab8); break;
		case 34: PlaceCharacter (golden, yesManClip, tabletPrefab, tabletPrefabGold, yesmanPrefab1, yesmanPrefab2, yesmanPrefab3, yesmanPrefab4, yesmanPrefab5, yesmanPrefab6, yesmanPrefab7, yesmanPrefab8); break;
		case 35: PlaceCharacter (golden, wizardClip, wandPrefab, wandPrefabGold, wizardPrefab1, wizardPrefab2, wizardPrefab3, wizardPrefab4, wizardPrefab5, wizardPrefab6, wizardPrefab7, wizardPrefab8); break;
		case 36: PlaceCharacter (golden, samuraiClip, samuraiSwordPrefab, samuraiSwordPrefabGold, samuraiPrefab1, samuraiPrefab2, samuraiPrefab3, samuraiPrefab4, samuraiPrefab5, samuraiPrefab6, samuraiPrefab7, samuraiPrefab8); break;
		case 37: PlaceCharacter (golden, pingpongClip, pingpongPaddlePrefab, pingpongPaddlePrefabGold, pingpongPrefab1, pingpongPrefab2, pingpongPrefab3, pingpongPrefab4, pingpongPrefab5, pingpongPrefab6, pingpongPrefab7, pingpongPrefab8); break;
		case 38: PlaceCharacter (golden, elvisClip, microphonePrefab, microphonePrefabGold, elvisPrefab1, elvisPrefab2, elvisPrefab3, elvisPrefab4, elvisPrefab5, elvisPrefab6, elvisPrefab7, elvisPrefab8); break;
		case 39: PlaceCharacter (golden, hockeyClip, hockeyStickPrefab, hockeyStickPrefabGold, hockeyPrefab1, hockeyPrefab2, hockeyPrefab3, hockeyPrefab4, hockeyPrefab5, hockeyPrefab6, hockeyPrefab7, hockeyPrefab8); break;
		case 40: PlaceCharacter (golden, sheepClip, scissorsSheepPrefab, scissorsSheepPrefabGold, sheepPrefab1, sheepPrefab2, sheepPrefab3, sheepPrefab4, sheepPrefab5, sheepPrefab6, sheepPrefab7, sheepPrefab8); break;
		case 41: PlaceCharacter (golden, robinhoodClip, arrowPrefab, arrowPrefabGold, robinhoodPrefab1, robinhoodPrefab2, robinhoodPrefab3, robinhoodPrefab4, robinhoodPrefab5, robinhoodPrefab6, robinhoodPrefab7, robinhoodPrefab8); break;
		case 42: PlaceCharacter (golden, soccerClip, soccerBallPrefab, soccerBallPrefabGold, soccerPrefab1, soccerPrefab2, soccerPrefab3, soccerPrefab4, soccerPrefab5, soccerPrefab6, soccerPrefab7, soccerPrefab8); break;
		case 43: PlaceCharacter (golden, coyoteClip, catPrefab, catPrefabGold, coyotePrefab1, coyotePrefab2, coyotePrefab3, coyotePrefab4, coyotePrefab5, coyotePrefab6, coyotePrefab7, coyotePrefab8); break;
		case 44: PlaceCharacter (golden, judgeClip, gavelPrefab, gavelPrefabGold, judgePrefab1, judgePrefab2, judgePrefab3, judgePrefab4, judgePrefab5, judgePrefab6, judgePrefab7, judgePrefab8); break;
		case 45: PlaceCharacter (golden, dentistClip, toothbrushPrefab, toothbrushPrefabGold, dentistPrefab1, dentistPrefab2, dentistPrefab3, dentistPrefab4, dentistPrefab5, dentistPrefab6, dentistPrefab7, dentistPrefab8); break;
		case 46: PlaceCharacter (golden, basketballClip, basketballPrefab, basketballPrefabGold, basketballPrefab1, basketballPrefab2, basketballPrefab3, basketballPrefab4, basketballPrefab5, basketballPrefab6, basketballPrefab7, basketballPrefab8); break;
		case 47: PlaceCharacter (golden, eskimoClip, snowBallPrefab, snowBallPrefabGold, eskimoPrefab1, eskimoPrefab2, eskimoPrefab3, eskimoPrefab4, eskimoPrefab5, eskimoPrefab6, eskimoPrefab7, eskimoPrefab8); break;
		case 48: PlaceCharacter (golden, hipsterClip, hipsterCoffeePrefab, hipsterCoffeePrefabGold, hipsterPrefab1, hipsterPrefab2, hipsterPrefab3, hipsterPrefab4, hipsterPrefab5, hipsterPrefab6, hipsterPrefab7, hipsterPrefab8); break;
		case 49: PlaceCharacter (golden, tennisClip, tennisRacketPrefab, tennisRacketPrefabGold, tennisPrefab1, tennisPrefab2, tennisPrefab3, tennisPrefab4, tennisPrefab5, tennisPrefab6, tennisPrefab7, tennisPrefab8); break;
		case 50: PlaceCharacter (golden, plumberClip, plungerPrefab, plungerPrefabGold, plumberPrefab1, plumberPrefab2, plumberPrefab3, plumberPrefab4, plumberPrefab5, plumberPrefab6, plumberPrefab7, plumberPrefab8); break;
		case 51: PlaceCharacter (golden, godfatherClip, godfatherGunPrefab, godfatherGunPrefabGold, godfatherPrefab1, godfatherPrefab2, godfatherPrefab3, godfatherPrefab4, godfatherPrefab5, godfatherPrefab6, godfatherPrefab7, godfatherPrefab8); break;
		case 52: PlaceCharacter (golden, lumberjackClip, chainsawPrefab, chainsawPrefabGold, lumberjackPrefab1, lumberjackPrefab2, lumberjackPrefab3, lumberjackPrefab4, lumberjackPrefab5, lumberjackPrefab6, lumberjackPrefab7, lumberjackPrefab8); break;
		case 53: PlaceCharacter (golden, rockstarClip, guitarPrefab, guitarPrefabGold, rockstarPrefab1, rockstarPrefab2, rockstarPrefab3, rockstarPrefab4, rockstarPrefab5, rockstarPrefab6, rockstarPrefab7, rockstarPrefab8); break;
		case 54: PlaceCharacter (golden, pilotClip, airplanePrefab, airplanePrefabGold, pilotPrefab1, pilotPrefab2, pilotPrefab3, pilotPrefab4, pilotPrefab5, pilotPrefab6, pilotPrefab7, pilotPrefab8); break;
		case 55: PlaceCharacter (golden, stewartClip, wineGlassPrefab, wineGlassPrefabGold, stewartPrefab1, stewartPrefab2, stewartPrefab3, stewartPrefab4, stewartPrefab5, stewartPrefab6, stewartPrefab7, stewartPrefab8); break;
		case 56: PlaceCharacter (golden, policeClip, nightstickPrefab, nightstickPrefabGold, policePrefab1, policePrefab2, policePrefab3, policePrefab4, policePrefab5, policePrefab6, policePrefab7, policePrefab8); break;
		case 57: PlaceCharacter (golden, fireClip, fireExtinguisherPrefab, fireExtinguisherPrefabGold, firePrefab1, firePrefab2, firePrefab3, firePrefab4, firePrefab5, firePrefab6, firePrefab7, firePrefab8); break;
		case 58: PlaceCharacter (golden, vikingClip, vikingAxePrefab, vikingAxePrefabGold, vikingPrefab1, vikingPrefab2, vikingPrefab3, vikingPrefab4, vikingPrefab5, vikingPrefab6, vikingPrefab7, vikingPrefab8); break;
		case 59: PlaceCharacter (golden, mormonClip, bluebookPrefab, bluebookPrefabGold, mormonPrefab1, mormonPrefab2, mormonPrefab3, mormonPrefab4, mormonPrefab5, mormonPrefab6, mormonPrefab7, mormonPrefab8); break;
		case 60: PlaceCharacter (golden, hunterClip, hunterGunPrefab, hunterGunPrefabGold, hunterPrefab1, hunterPrefab2, hunterPrefab3, hunterPrefab4, hunterPrefab5, hunterPrefab6, hunterPrefab7, hunterPrefab8); break;
		case 61: PlaceCharacter (golden, sasqClip, cameraPrefab, cameraPrefabGold, sasqPrefab1, sasqPrefab2, sasqPrefab3, sasqPrefab4, sasqPrefab5, sasqPrefab6, sasqPrefab7, sasqPrefab8); break;
		case 62: PlaceCharacter (golden, grimClip, scythePrefab, scythePrefabGold, grimPrefab1, grimPrefab2, grimPrefab3, grimPrefab4, grimPrefab5, grimPrefab6, grimPrefab7, grimPrefab8); break;
		// The numbers 63, 64 and 65 used here for jack, queen and king are also the indices that
		// GOCoinsTotalSinceDownloadCheck reads from
		// ScrollRectSnapController_CharSelect.lockedArray.
		case 63: PlaceCharacter (golden, jackClip, scepterPrefab, scepterPrefabGold, jackPrefab1, jackPrefab2, jackPrefab3, jackPrefab4, jackPrefab5, jackPrefab6, jackPrefab7, jackPrefab8); break;
		case 64: PlaceCharacter (golden, queenClip, scepterQueenPrefab, scepterQueenPrefabGold, queenPrefab1, queenPrefab2, queenPrefab3, queenPrefab4, queenPrefab5, queenPrefab6, queenPrefab7, queenPrefab8); break;
		case 65: PlaceCharacter (golden, kingClip, kingSwordPrefab, kingSwordPrefabGold, kingPrefab1, kingPrefab2, kingPrefab3, kingPrefab4, kingPrefab5, kingPrefab6, kingPrefab7, kingPrefab8); break;
		case 66: PlaceCharacter (golden, lifeguardClip, lifeguardFloatPrefab, lifeguardFloatPrefabGold, lifeguardPrefab1, lifeguardPrefab2, lifeguardPrefab3, lifeguardPrefab4, lifeguardPrefab5, lifeguardPrefab6, lifeguardPrefab7, lifeguardPrefab8); break;
		case 67: PlaceCharacter (golden, ukuleleClip, ukulelePrefab, ukulelePrefabGold, konaPrefab1, konaPrefab2, konaPrefab3, konaPrefab4, konaPrefab5, konaPrefab6, konaPrefab7, konaPrefab8); break;
		case 68: PlaceCharacter (golden, fuggetaboutitClip, dumbbellPrefab, dumbbellPrefabGold, musclesPrefab1, musclesPrefab2, musclesPrefab3, musclesPrefab4, musclesPrefab5, musclesPrefab6, musclesPrefab7, musclesPrefab8); break;
		case 69: PlaceCharacter (golden, surferClip, trophyPrefab, trophyPrefabGold, surferPrefab1, surferPrefab2, surferPrefab3, surferPrefab4, surferPrefab5, surferPrefab6, surferPrefab7, surferPrefab8); break;
		case 70: PlaceCharacter (golden, jawsClip, legPrefab, legPrefabGold, sharksuitPrefab1, sharksuitPrefab2, sharksuitPrefab3, sharksuitPrefab4, sharksuitPrefab5, sharksuitPrefab6, sharksuitPrefab7, sharksuitPrefab8); break;
		case 71: PlaceCharacter (golden, couchClip, beerCanPrefab, beerCanPrefabGold, couchPrefab1, couchPrefab2, couchPrefab3, couchPrefab4, couchPrefab5, couchPrefab6, couchPrefab7, couchPrefab8); break;
		case 72: PlaceCharacter (golden, oldWomanClip, flowerPrefab, flowerPrefabGold, flickPrefab1, flickPrefab2, flickPrefab3, flickPrefab4, flickPrefab5, flickPrefab6, flickPrefab7, flickPrefab8); break;
		case 73: PlaceCharacter (golden, armchairClip, bighandPrefab, bighandPrefabGold, armchairPrefab1, armchairPrefab2, armchairPrefab3, armchairPrefab4, armchairPrefab5, armchairPrefab6, armchairPrefab7, armchairPrefab8); break;
		case 74: PlaceCharacter (golden, bingeClip, remotePrefab, remotePrefabGold, bingePrefab1, bingePrefab2, bingePrefab3, bingePrefab4, bingePrefab5, bingePrefab6, bingePrefab7, bingePrefab8); break;
		case 75: PlaceCharacter (golden, criticClip, popcornPrefab, popcornPrefabGold, criticPrefab1, criticPrefab2, criticPrefab3, criticPrefab4, criticPrefab5, criticPrefab6, criticPrefab7, criticPrefab8); break;
		case 76: PlaceCharacter (golden, actressClip, oscarPrefab, oscarPrefabGold, actressPrefab1, actressPrefab2, actressPrefab3, actressPrefab4, actressPrefab5, actressPrefab6, actressPrefab7, actressPrefab8); break;
		case 77: PlaceCharacter (golden, snorkClip, speargunPrefab, speargunPrefabGold, snorkPrefab1, snorkPrefab2, snorkPrefab3, snorkPrefab4, snorkPrefab5, snorkPrefab6, snorkPrefab7, snorkPrefab8); break;
		case 78: PlaceCharacter (golden, tricerClip, pickPrefab, pickPrefabGold, tricerPrefab1, tricerPrefab2, tricerPrefab3, tricerPrefab4, tricerPrefab5, tricerPrefab6, tricerPrefab7, tricerPrefab8); break;
		case 79: PlaceCharacter (golden, sombreroClip, maracaPrefab, maracaPrefabGold, sombreroPrefab1, sombreroPrefab2, sombreroPrefab3, sombreroPrefab4, sombreroPrefab5, sombreroPrefab6, sombreroPrefab7, sombreroPrefab8); break;
		case 80: PlaceCharacter (golden, monkeyClip, bananaPrefab, bananaPrefabGold, monkeyPrefab1, monkeyPrefab2, monkeyPrefab3, monkeyPrefab4, monkeyPrefab5, monkeyPrefab6, monkeyPrefab7, monkeyPrefab8); break;
		case 81: PlaceCharacter (golden, saberClip, spearPrefab, spearPrefabGold, saberPrefab1, saberPrefab2, saberPrefab3, saberPrefab4, saberPrefab5, saberPrefab6, saberPrefab7, saberPrefab8); break;
		case 82: PlaceCharacter (golden, abeClip, flagPrefab, flagPrefabGold, abePrefab1, abePrefab2, abePrefab3, abePrefab4, abePrefab5, abePrefab6, abePrefab7, abePrefab8); break;
		case 83: PlaceCharacter (golden, libClip, bookPrefab, bookPrefabGold, libPrefab1, libPrefab2, libPrefab3, libPrefab4, libPrefab5, libPrefab6, libPrefab7, libPrefab8); break;
		case 84: PlaceCharacter (golden, napClip, daggerPrefab, daggerPrefabGold, napPrefab1, napPrefab2, napPrefab3, napPrefab4, napPrefab5, napPrefab6, napPrefab7, napPrefab8); break;
		case 85: PlaceCharacter (golden, mammothClip, macePrefab, macePrefabGold, mammothPrefab1, mammothPrefab2, mammothPrefab3, mammothPrefab4, mammothPrefab5, mammothPrefab6, mammothPrefab7, mammothPrefab8); break;
		// Selection 86 uses the pugW prefabs on the placeholders. It uses pugPorchPrefab for the
		// porch in AssignPorchCharacters and pugDeerPrefab as the lane-6 roamer in AssignWorld.
		case 86: PlaceCharacter (golden, pugWClip, pugTreatPrefab, pugTreatPrefabGold, pugWPrefab1, pugWPrefab2, pugWPrefab3, pugWPrefab4, pugWPrefab5, pugWPrefab6, pugWPrefab7, pugWPrefab8); break;
		case 87: PlaceCharacter (golden, horseClip, paintbrushPrefab, paintbrushPrefabGold, horsePrefab1, horsePrefab2, horsePrefab3, horsePrefab4, horsePrefab5, horsePrefab6, horsePrefab7, horsePrefab8); break;
		}
	}

	/// <summary>
	/// The params array is passed on unchanged, so the order of the prefabs in each AssignCharacter
	/// case decides which placeholder gets which prefab. Every call in AssignCharacter passes
	/// exactly eight prefabs, which matches the eight placeholders handed to PlaceOnPlaceholders.
	/// </summary>
	void PlaceCharacter (bool golden, AudioClip clip, GameObject pin, GameObject pinGold, params GameObject[] characterPrefabs) {
		playerAudio.clip = clip;
		// golden only chooses between the two items. The eight character prefabs placed below are
		// the same whether golden is true or false.
		pinSelection = golden ? pinGold : pin;
		PlaceOnPlaceholders (characterPrefabs, charPlaceholder1, charPlaceholder2, charPlaceholder3, charPlaceholder4, charPlaceholder5, charPlaceholder6, charPlaceholder7, charPlaceholder8);
	}

	/// <summary>
	/// A copy of each prefab goes under the placeholder of the same index, at its local origin.
	/// </summary>
	void PlaceOnPlaceholders (GameObject[] prefabs, params GameObject[] placeholders) {
		// The loop length comes from placeholders, not prefabs. With eight placeholders, a prefabs
		// array shorter than eight throws IndexOutOfRangeException partway through, after the
		// earlier copies have already been created. Any prefabs past the eighth are ignored.
		for (int i = 0; i < placeholders.Length; i++) {
			// Because SetParent is called with worldPositionStays false, the copy keeps its
			// prefab's saved position, rotation and scale as local values. A prefab saved at zero
			// position therefore sits at the placeholder's origin, and any other saved values
			// become offsets from it. Nothing here removes earlier children, so a second call adds
			// a second set of copies.
			Instantiate (prefabs [i]).transform.SetParent (placeholders [i].transform, false);
		}
	}

	/// <summary>
	/// The world's theme follows the same character groups as AssignPorchCharacters. Any selection
	/// in none of the themed groups gets the default world; the pug (86) also gets its own lane-6
	/// roamer.
	/// </summary>
	void AssignWorld (int selection) {
		//Trex
		if (System.Array.IndexOf (new int[] {3, 8, 78, 81, 85}, selection) >= 0) {
			// These five lists match the groups in AssignPorchCharacters, which keeps the world
			// theme and the porch figures in step. A number added to one place but not the other
			// gives a mixed theme. Array.IndexOf returns -1 when the number is absent, hence the
			// >= 0 test. The Trex theme swaps in lava water, lava splash, lava explosion and lava
			// meteor fire.
			SetWorld (combinedWStreetWideTrexPrefab, waterLavaPrefab, waterSplashLavaPrefab, explosionLavaPrefab, fireBush1TrexPrefab, fireTree1TrexPrefab,
				buildingRed1Prefab, buildingWhite1Prefab, pterodactyl1Prefab, meteor1Prefab, meteorFireLavaPrefab, stegosaurus1Prefab,
				bush2OrangePrefab, tree1OrangePrefab, fireHydrantTrexPrefab, streetLight1OrangePrefab, bush3OrangePrefab, tree2OrangePrefab,
				car2TrexPrefab, car4WagonTrexPrefab, car6MiniVanTrexPrefab, golfCart1TrexPrefab, golfCart2LongTrexPrefab, tuktuk1TrexPrefab);
		}
		//Desert
		else if (System.Array.IndexOf (new int[] {7, 13, 16, 20, 22, 28, 43, 79}, selection) >= 0) {
			// The arguments must follow SetWorld's parameter order. Every slot except meteorFire
			// is a plain GameObject, so swapping two of them still compiles but puts the prefab in
			// the wrong lane.
			SetWorld (combinedWStreetWideDesertPrefab, waterPrefab, waterSplashPrefab, explosionPrefab, fireBush1Prefab, fireTree1Prefab,
				buildingRed1Prefab, buildingWhite1Prefab, airplaneDesertPrefab, meteor1Prefab, meteor1FirePrefab, scorpion1Prefab,
				bush1PalmDesertPrefab, tree5PalmDesert, fireHydrantDesertPrefab, streetLight2Prefab, cactus1Prefab, cactus2Prefab,
				carDesert1Prefab, carDesert2prefab, carDesert3Prefab, golfCart1DesertPrefab, golfCart2LongDesertPrefab, tuktuk1DesertPrefab);
		}
		//Snow
		else if (System.Array.IndexOf (new int[] {10, 11, 18, 26, 31, 33, 39, 47, 52, 58, 60}, selection) >= 0) {
			// The snow theme passes floorSnowPrefab in the floor slot, where the other themes pass
			// a combined street prefab, and deer1SnowPrefab as the lane-6 roamer.
			SetWorld (floorSnowPrefab, waterPrefab, waterSplashPrefab, explosionSnowPrefab, fireBushSnowPrefab, fireTreeSnowPrefab,
				buildingRed1Prefab, buildingWhite1Prefab, airplaneSnowPrefab, meteor1Prefab, meteorFireSnowPrefab, deer1SnowPrefab,
				bushSnow1Prefab, treeSnow1Prefab, fireHydrantSnowPrefab, streetLightSnowPrefab, bushSnow2Prefab, treeSnow2Prefab,
				carSnowPrefab1, carSnowPrefab2, carSnowPrefab3, golfCartSnowPrefab1, golfCartSnowPrefab2, tuktukSnowPrefab);
		}
		//Beach
		else if (System.Array.IndexOf (new int[] {55, 66, 67, 68, 69, 70, 77, 80}, selection) >= 0) {
			// On the beach, buoyPrefab and lifeguardTower1Prefab fill the two lane-3 slots, and
			// touristPrefab fills lane5WO2. The buildings are huts, and the traffic is a lifeguard
			// car, buggies and quads.
			SetWorld (floorBeachPrefab, waterPrefab, waterSplashPrefab, explosionPrefab, fireBush1Prefab, fireTree1Prefab,
				buildingHut1Prefab, buildingHut2Prefab, airplaneBeachPrefab, meteor1Prefab, meteor1FirePrefab, surfer1Prefab,
				bush1PalmPrefab, tree5PalmPrefab, buoyPrefab, lifeguardTower1Prefab, bush2PalmPrefab, touristPrefab,
				beach1LifeguardCarPrefab, beach2BuggyCarPrefab, beach2BuggyCarGreenPrefab, beachGolfCart1Prefab, beachQuad1Prefab, beachQuad1bluePrefab);
		}
		//Hollywood
		else if (System.Array.IndexOf (new int[] {71, 72, 73, 74, 75, 76}, selection) >= 0) {
			// Hollywood uses the liquid gold prefabs for water and splash, and segwayPrefab in the
			// lane-6 roamer slot.
			SetWorld (floorHollywoodPrefab, waterLiquidGoldPrefab, waterLiquidGoldSplashPrefab, explosionHollywoodPrefab, fireBushHollywoodPrefab, fireTreeHollywoodPrefab,
				building1HollywoodPrefab, building2HollywoodPrefab, airplaneHollywoodPrefab, meteorHollywoodPrefab, meteorFireHollywoodPrefab, segwayPrefab,
				bush1HollywoodPrefab, tree1HollywoodPrefab, firehydrantHollywoodPrefab, streetlightHollywoodPrefab, bush2HollywoodPrefab, tree2HollywoodPrefab,
				car1HollywoodPrefab, car2HollywoodPrefab, car3HollywoodPrefab, golfcartHollywood1Prefab, golfcartHollywood2Prefab, tuktukHollywoodPrefab);
		}
		//Default
		else {
			// Every selection not in the five lists above ends up here, including the whole
			// default porch group and 86. A number outside 1 to 87 also gets the default world.
			SetWorld (combinedWStreetWidePrefab, waterPrefab, waterSplashPrefab, explosionPrefab, fireBush1Prefab, fireTree1Prefab,
				buildingRed1Prefab, buildingWhite1Prefab, airplane1Prefab, meteor1Prefab, meteor1FirePrefab, deer1Prefab,
				bush2Prefab, tree1Prefab, firehydrant1Prefab, streetLight1Prefab, bush3Prefab, tree2Prefab,
				car1Prefab, car2Prefab, car3Prefab, golfCart1Prefab, golfCart2LongPrefab, tuktuk1Prefab);
			// This override has to come after SetWorld, because SetWorld also writes
			// lane6WO1Selection and would replace pugDeerPrefab with deer1Prefab.
			// lane6WO1YPosition is only set here, so for every other selection it keeps whatever
			// value it already had.
			if (selection == 86) {
				lane6WO1Selection = pugDeerPrefab;
				lane6WO1YPosition = pugLane6PrefabYPosition;
			}
		}
	}

	/// <summary>
	/// One theme: floor, water and effects, the two left-side buildings, flyer, meteor and lane-6
	/// roamer, then the stationary obstacles of lanes 1, 3 and 5 and the traffic of lanes 2 and 4.
	/// </summary>
	void SetWorld (GameObject floor, GameObject water, GameObject waterSplash, GameObject explosion, GameObject fireBush, GameObject fireTree,
		GameObject leftSide1, GameObject leftSide2, GameObject airplane, GameObject meteor, ParticleSystem meteorFire, GameObject lane6WO1,
		GameObject lane1WO1, GameObject lane1WO2, GameObject lane3WO1, GameObject lane3WO2, GameObject lane5WO1, GameObject lane5WO2,
		GameObject lane2WO1, GameObject lane2WO2, GameObject lane2WO3, GameObject lane4WO1, GameObject lane4WO2, GameObject lane4WO3) {
		// Each parameter is copied into the field for the same role, and nothing is instantiated.
		// The theme only takes effect when later code, such as the Preloads chain, creates objects
		// from these fields.
		centerSelection = floor;
		waterSelection = water;
		waterSplashSelection = waterSplash;
		explosionSelection = explosion;
		fireBushSelection = fireBush;
		fireTreeSelection = fireTree;
		leftSide_1_ObjectSelection = leftSide1;
		leftSide_2_ObjectSelection = leftSide2;
		airplaneSelection = airplane;
		meteorSelection = meteor;
		meteorFireSelection = meteorFire;
		lane6WO1Selection = lane6WO1;
		lane1WO1Selection = lane1WO1;
		lane1WO2Selection = lane1WO2;
		lane3WO1Selection = lane3WO1;
		lane3WO2Selection = lane3WO2;
		lane5WO1Selection = lane5WO1;
		lane5WO2Selection = lane5WO2;
		lane2WO1Selection = lane2WO1;
		lane2WO2Selection = lane2WO2;
		lane2WO3Selection = lane2WO3;
		lane4WO1Selection = lane4WO1;
		lane4WO2Selection = lane4WO2;
		lane4WO3Selection = lane4WO3;
	}
		
	/// <summary>
	/// This is the first of four create-then-destroy rounds. The chain runs Preloads1, then
	/// DestroyPreloads1 after 0.1 s, Preloads2 after 0.02 s, DestroyPreloads2 after 0.02 s,
	/// Preloads3 after 0.02 s, DestroyPreload3 after 0.15 s, Preloads4 after 0.02 s and
	/// DestroyPreload4 after 0.02 s, about 0.35 s in all. Invoke counts scaled time, so with
	/// Time.timeScale at 0 the chain waits. A null selection field makes Instantiate throw, which
	/// stops the chain before it reaches the next Invoke.
	/// </summary>
	void Preloads1 () {
		//preloading some objects, as part of an anti-lag routine
        leftside_1_Preload = Instantiate(leftSide_1_ObjectSelection, new Vector3(-2, 6, -4), Quaternion.Euler(0, 90, 0));
        // Each copy is kept in its own field so that the matching destroy step can find it a
        // moment later.
        leftside_2_Preload = Instantiate(leftSide_2_ObjectSelection, new Vector3(-2, 6, 2), Quaternion.Euler(0, 90, 0));
        meteor_Preload = Instantiate(meteorSelection, new Vector3(2, 5, -3), Quaternion.Euler(0, 0, 0));
        meteorFirePreload = Instantiate(meteorFireSelection, new Vector3(4, 5, -3), Quaternion.Euler(0, 0, 0));
		// meteorFireSelection is a ParticleSystem, so the copy is a ParticleSystem too and can be
		// started straight away.
		meteorFirePreload.Play();
        // Invoke finds the next step by its method name as a string. If DestroyPreloads1 is
        // renamed without updating this text, the chain halts here, and the error only shows up at
        // run time.
        Invoke("DestroyPreloads1", 0.1f);
     }
	void DestroyPreloads1 () {
		Destroy(leftside_1_Preload);
		Destroy(leftside_2_Preload);
		Destroy(meteor_Preload);
		Destroy(meteorFirePreload);
		// Destroy takes effect at the end of the current frame, so this round's copies are gone
		// well before the second round creates its own 0.02 s later.
		Invoke("Preloads2", 0.02f);
	}
	void Preloads2 () {
		lane1WO1Preload = Instantiate(lane1WO1Selection, new Vector3(-3, 7, 0), Quaternion.Euler(0, 0, 0));
		lane1WO2Preload = Instantiate(lane1WO2Selection, new Vector3(-2, 7, 0), Quaternion.Euler(0, 0, 0));
		// The lane 2 and lane 4 traffic is created turned 180 degrees about y, while the lane 1, 3
		// and 5 objects and the lane-0 figures in Preloads4 use zero rotation.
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

		// The coin and the star sprite do not change with the theme, so they come from fixed
		// prefab fields rather than from selection fields.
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
		// jumprampSelection and windowCrashSelection are not among the fields SetWorld writes, so
		// they must already hold a prefab by the time this round runs.
		jumpRampPreload = Instantiate(jumprampSelection, new Vector3(-1, 6, -2), Quaternion.Euler(0, 180, 0));
		explosionPreload = Instantiate(explosionSelection, new Vector3(1, 6, -2), Quaternion.Euler(0, 0, 0));
		fireBushPreload = Instantiate(fireBushSelection, new Vector3(2, 6, -2), Quaternion.Euler(270, 0, 0));
		fireTreePreload = Instantiate(fireTreeSelection, new Vector3(3, 6, -2), Quaternion.Euler(270, 0, 0));
		windowCrashPreload = Instantiate(windowCrashSelection, new Vector3(4, 5, -3), Quaternion.Euler(0, 0, 0));
		windowCrashPreload.Play();
		bombPreload = Instantiate(bombPrefab, new Vector3(0, 8, -2), Quaternion.Euler(0, 0, 0));
		// This round waits 0.15 s before cleanup, longer than the 0.02 s of rounds 2 and 4. The
		// string must match DestroyPreload3 exactly, without the s that DestroyPreloads1 and
		// DestroyPreloads2 have.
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
		// This round covers lane-0 slots 1 to 6 and the lane-6 roamer. For selection 86 it creates
		// pugDeerPrefab, because AssignWorld put that prefab into lane6WO1Selection.
		lane0WO1Preload = Instantiate(lane0WO1Selection, new Vector3(-3, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO2Preload = Instantiate(lane0WO2Selection, new Vector3(-2, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO3Preload = Instantiate(lane0WO3Selection, new Vector3(-1, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO4Preload = Instantiate(lane0WO4Selection, new Vector3(0, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO5Preload = Instantiate(lane0WO5Selection, new Vector3(1, 6, 2), Quaternion.Euler(0, 0, 0));
		lane0WO6Preload = Instantiate(lane0WO6Selection, new Vector3(2, 6, 2), Quaternion.Euler(0, 0, 0));
		lane6WO1Preload = Instantiate(lane6WO1Selection, new Vector3(3, 6, 2), Quaternion.Euler(0, 0, 0));
		Invoke("DestroyPreload4", 0.02f);
	}
	void DestroyPreload4() {
		Destroy(lane0WO1Preload);
		Destroy(lane0WO2Preload);
		Destroy(lane0WO3Preload);
		Destroy(lane0WO4Preload);
		Destroy(lane0WO5Preload);
		Destroy(lane0WO6Preload);
		Destroy(lane6WO1Preload);

		//This detects if the audio is off and turns it off
		soundsOn = PlayerPrefs.GetInt("Muted", 1);
		// PlayerPrefs.GetInt returns the default 1 when the Muted key was never saved, so a first
		// run starts with sound. Only a stored 0 silences the AudioListener, which mutes all audio
		// in the scene; any other stored value sets full volume.
		if (soundsOn == 0) {
			AudioListener.volume = 0;
		}
		else {
			AudioListener.volume = 1;
		}

		// The int overload of Random.Range excludes its upper bound, so the interval is a whole
		// number from 12 to 17 seconds, drawn once. InvokeRepeating first calls playerAudioPlay
		// after 0.02 s and then repeats at that same interval. Since this sits at the end of the
		// chain, the voice loop only starts after the last preload round is cleared.
		int playerAudioTimerRNG = UnityEngine.Random.Range(12,18);
		InvokeRepeating("playerAudioPlay",0.02f,playerAudioTimerRNG);
	}
    //Public CAR SECRET Functions
	public void SecretYetiHit() {
		// The counter keeps rising past the limit, but the unlocked test lets only the first call
		// that reaches secretHitYetiLimit set the two flags. For example, with a limit of 3 and
		// the counter at 0, the third call sets both flags and the fourth only increments. Once
		// secretYetiUnlocked is true, secretYetiUnlockedThisPlay is no longer raised here.
		secretHitYetiCounter ++;
		if (secretHitYetiCounter >= secretHitYetiLimit && secretYetiUnlocked == false) {
			secretYetiUnlockedThisPlay = true;
			secretYetiUnlocked = true;
		}
	}
	public void SecretPoliceCarRunInto() {
		// This follows the same pattern as SecretYetiHit, but against secretHitSheriffLimit, and
		// it unlocks the sheriff flags. CarRanInto drives the police secret with a separate
		// counter.
		policeCarRunIntoCounter ++;
		if (policeCarRunIntoCounter >= secretHitSheriffLimit && secretSheriffUnlocked == false) {
			secretSheriffUnlockedThisPlay = true;
			secretSheriffUnlocked = true;
		}
	}
	public void PlayerDiedIncrementGameCounter() {
		// This only increments. Nothing here saves the counter or compares it with a limit.
		gamesSinceDownloadCounter ++;
	}
    public void ShotPersonWithPin() {
        // The call that brings shotPersonCounter to secretGodfatherLimit sets both godfather
        // flags, provided the godfather is not already unlocked.
        shotPersonCounter ++;
		if (shotPersonCounter >= secretGodfatherLimit && secretGodfatherUnlocked == false) {
			secretGodfatherUnlockedThisPlay = true;
			secretGodfatherUnlocked = true;
		}
    }
	public void ShotBlueHatSkaterWithPin() {
		// This and the other one-line tallies below only increment. None of them is compared with
		// a limit in this class section.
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
        // Each hit raises the general upper-window counter and the ThisPlay counter together.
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
		// The call that brings treeAndBushHitCounter to secretLumberjackLimit sets both lumberjack
		// flags, provided the lumberjack is not already unlocked.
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
		// This runs once per point. The call that brings scoreCounter up to secretRockstarLimit
		// sets both rockstar flags, and later points only add to the count.
		scoreCounter ++;
		if (scoreCounter >= secretRockstarLimit && secretRockstarUnlocked == false) {
			secretRockstarUnlockedThisPlay = true;
			secretRockstarUnlocked = true;
		}
    }
	public void AirplaneHit() {
		// One counter feeds two secrets, tested separately in this order. For example, with a
		// pilot limit of 5 and a stewart limit of 10, the fifth hit unlocks the pilot and the
		// tenth the stewart. If the two limits are equal, one call unlocks both.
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
		// This counts running into cars in general, kept apart from policeCarRunIntoCounter. The
		// call that reaches secretPoliceLimit sets both police flags.
		carRunIntoCounter ++;
		if (carRunIntoCounter >= secretPoliceLimit && secretPoliceUnlocked == false) {
			secretPoliceUnlockedThisPlay = true;
			secretPoliceUnlocked = true;
		}
	}
	public void FireHydrantRanInto() {
		// Both the general and the ThisPlay hydrant counters rise, but only the general one is
		// compared with secretFireLimit.
		fireHydrantRunIntoCounter ++;
		fireHydrantRunIntoThisPlayCounter++;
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
		// The call that brings waterDeathCounter to secretVikingLimit sets both viking flags,
		// provided the viking is not already unlocked.
		waterDeathCounter ++;
		if (waterDeathCounter >= secretVikingLimit && secretVikingUnlocked == false) {
			secretVikingUnlockedThisPlay = true;
			secretVikingUnlocked = true;
		}
	}
	public void FrontDoorHit() {
		// The call that brings frontDoorHitCounter to secretMormonLimit sets both mormon flags,
		// provided the mormon is not already unlocked.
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
		// The guard is objectOnRoofCounterThisPlay being 0. The first call moves it to 1, and
		// later calls do nothing until other code sets it back to 0, so objectOnRoofCounter grows
		// by at most one between resets.
		if (objectOnRoofCounterThisPlay == 0) {
			objectOnRoofCounter ++;
			objectOnRoofCounterThisPlay ++;
		}
	}
	public void PlayerHitMeteor() {
		playerHitMeteorCounter ++;
	}
	public void DeerRunInto() {
		// The call that brings deerRunIntoCounter to secretHunterLimit sets both hunter flags,
		// provided the hunter is not already unlocked.
		deerRunIntoCounter ++;
		if (deerRunIntoCounter >= secretHunterLimit && secretHunterUnlocked == false) {
			secretHunterUnlockedThisPlay = true;
			secretHunterUnlocked = true;
		}
	}
	//Pick up a certain amount of coins
	public void CoinPickedUpTally(int CurrentCoinAmount) {
		// The amount added is the current coin amount minus CoinStuff.beginningCoinAmount, not the
		// parameter itself. With a beginning of 120 and a current amount of 150, both tallies grow
		// by 30. beginningCoinAmount is not changed here, so a second call with the same beginning
		// adds the same difference again. A current amount below the beginning lowers both
		// tallies.
		coinsPickedUpCounter = coinsPickedUpCounter + (CurrentCoinAmount - CoinStuff.beginningCoinAmount);

		CoinStuff.coinsTotalSinceDownload = CoinStuff.coinsTotalSinceDownload + (CurrentCoinAmount - CoinStuff.beginningCoinAmount);
		// The new total is saved before the three secret checks below read it.
		CoinStuff.CoinStuffSave ();

		// The three limits are tested one after another on the same total, so one call can unlock
		// several secrets. For example, with limits of 1000, 2500 and 5000 and a new total of
		// 2600, jack and queen unlock and king waits.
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
	public void CoinGiftOrRewardOrCoinsPurchase(int coinAmount) {
		// This tests the total as it would be after adding coinAmount, but it stores nothing and
		// saves nothing; CoinStuff.coinsTotalSinceDownload is only read. With a stored total of
		// 900, a coinAmount of 200 and a jack limit of 1000, the test sees 1100 and unlocks jack.
		// A negative coinAmount lowers the tested total.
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
			// Unlike the two methods above, these tests need the unlocked flag to be true already.
			// They only raise the ThisPlay flag and leave the unlocked flags and the coin total
			// unchanged. Indices 63, 64 and 65 are the selection numbers AssignCharacter uses for
			// jack, queen and king.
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
		// The call that brings secretHitSasquatchCounter to secretSasqLimit sets both sasquatch
		// flags, provided the sasquatch is not already unlocked.
		secretHitSasquatchCounter ++;
		if (secretHitSasquatchCounter >= secretSasqLimit && secretSasqUnlocked == false) {
			secretSasqUnlockedThisPlay = true;
			secretSasqUnlocked = true;
		}
	}
	//↑ Public CAR SECRET Functions ↑
}
