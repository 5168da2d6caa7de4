using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour {


	//UNICYCLE CONTROLS
	void UnicycleDisplayCheck(){
		// A value of 1 in lockedUnicycleArray marks the style as unlocked. Picking a locked style
		// leaves currentlyDisplayedUnicycle alone, so the previews keep the last unlocked style
		// while the player browses. unicycleButtonNumber must be a valid index into
		// lockedUnicycleArray, or this line throws before anything changes.
		if(lockedUnicycleArray[unicycleButtonNumber]==1){ //if the player selects an unlocked one that they're cycling thru
			currentlyDisplayedUnicycle = unicycleButtonNumber; //then use what's currently selected
		}
		// Everything below runs only when the displayed style actually changes. Clicking the same
		// style again, or clicking a locked one, does not destroy and rebuild the models on every
		// character.
		if(currentlyDisplayedUnicycle != previouslyDisplayedUnicycle){ //IF AND ONLY IF THE DISPLAYED UNICYCLE CHANGES, IS EXECUTED BELOW, ONCE

			//SELECTIONS FOR PREFAB
			if(currentlyDisplayedUnicycle==0){ //grey
				// Grey style. The chosen prefab is kept in currentUnicyclePrefabSelection as well
				// as being passed to SetAllUnicycles.
				currentUnicyclePrefabSelection = uniPrefab4;
				SetAllUnicycles(currentUnicyclePrefabSelection);
			}
			else if(currentlyDisplayedUnicycle==1){ //wooden
				// Wooden style, handled the same way as grey.
				currentUnicyclePrefabSelection = woodenUniPrefab4;
				SetAllUnicycles(currentUnicyclePrefabSelection);
			}
			else if(currentlyDisplayedUnicycle==2){ //gold
				// Gold style. The juggling-object pairing below depends on this being index 2.
				currentUnicyclePrefabSelection = goldenUniPrefab4;
				SetAllUnicycles(currentUnicyclePrefabSelection);
			}

			//AUTOMATIC PAIRING OF JUGGLING OBJECTS TO HEAVY AND GOLD UNICYCLES
			if(previouslyDisplayedUnicycle==0 || previouslyDisplayedUnicycle==1){ //last was grey or wood, now "heavy" (gold)
				// Index 2 for the juggling objects is the one paired with the heavy gold unicycle.
				if(currentlyDisplayedUnicycle==2){
					currentJugglingObjectSelection=2;
					// This runs after SetAllUnicycles, so in one click the new unicycles are
					// placed first and then the juggling objects are swapped.
					SetAllJugglingObjects(); //changes the jug objs
				}
			}
			// The changed-style check above already guarantees the current style differs from 2 here, so the inner check
			// only narrows it to grey or wood.
			if(previouslyDisplayedUnicycle==2){ //(has to have changed now to get here)
				if(currentlyDisplayedUnicycle==0 || currentlyDisplayedUnicycle==1){
					// Leaving gold always resets to object 0. Whatever juggling object was chosen
					// while gold was shown is not kept.
					currentJugglingObjectSelection=0; //switch back to default object
					SetAllJugglingObjects();
				}
			} 
				
			// This has to stay last. The pairing checks above read the old value, and updating it
			// earlier would make both of them see the new style and skip the juggling swap.
			previouslyDisplayedUnicycle = currentlyDisplayedUnicycle; //to set it up for comparison next card click, to see if we should change

		}
	}


	/// <summary>
	/// Replaces the unicycle on every character preview with a fresh copy of currentUniSelection.
	/// To add a character, it needs its own Destroy line here and its own Instantiate and SetParent
	/// pair below. Otherwise its old model stays in place, or it never gets one.
	/// </summary>
	void SetAllUnicycles(GameObject currentUniSelection){ //sets all previous and sets new selection
		// The destroys must run before the fields are reassigned below. If a field were
		// overwritten first, the old instance would lose its only reference here and stay in the
		// scene beside the new one. Unity carries out Destroy at the end of the frame, so old and
		// new models exist together until then.
		Destroy(cowUni4); //destroy the game object currently in place
		Destroy(pigUni4);
		Destroy(trexUni4);
		Destroy (kylethellamaUni4);
		Destroy (squirrelUni4);
		Destroy (robberUni4);
		Destroy (armyDudeUni4);
		Destroy (cavemanUni4);
		Destroy (mimeUni4);
		Destroy (mountainManUni4);
		Destroy (yetiUni4);
		Destroy (ninjaUni4);
		Destroy (golferUni4);
		Destroy (chickenUni4);
		Destroy (cookUni4);
		Destroy (genghisUni4);
		Destroy (babyUni4);
		Destroy (footballerUni4);
		Destroy (unicornUni4);
		Destroy (alienUni4);
		Destroy (dogUni4);
		Destroy (luchadorUni4);
		Destroy (magicianUni4);
		Destroy (clownUni4);
		Destroy (creepyClownUni4);
		Destroy (botUni4);
		Destroy (ratUni4);
		Destroy (sheriffUni4);
		Destroy (constructionUni4);
		Destroy (detectiveUni4);
		Destroy (penguinUni4);
		Destroy (discoUni4);
		Destroy (wolfUni4);
		Destroy (yesManUni4);
		Destroy (wizardUni4);
		Destroy (samuraiUni4);
		Destroy (pingpongUni4);
		Destroy (elvisUni4);
		Destroy (hockeyUni4);
		Destroy (sheepUni4);
		Destroy (robinhoodUni4);
		Destroy (soccerUni4);
		Destroy (coyoteUni4);
		Destroy (judgeUni4);
		Destroy (dentistUni4);
		Destroy (basketballUni4);
		Destroy (eskimoUni4);
		Destroy (hipsterUni4);
		Destroy (tennisUni4);
		Destroy (plumberUni4);
		Destroy (godfatherUni4);
		Destroy (lumberjackUni4);
		Destroy (rockstarUni4);
		Destroy (pilotUni4);
		Destroy (stewartUni4);
		Destroy (policeUni4);
		Destroy (fireUni4);
		Destroy (vikingUni4);
		Destroy (mormonUni4);
		Destroy (hunterUni4);
		Destroy (sasqUni4);
		Destroy (grimUni4);
		Destroy (jackUni4);
		Destroy (queenUni4);
		Destroy (kingUni4);
		Destroy (lifeguardUni4);
		Destroy (konaUni4);
		Destroy (musclesUni4);
		Destroy (surferUni4);
		Destroy (sharksuitUni4);
		Destroy (couchUni4);
		Destroy (flickUni4);
		Destroy (armchairUni4);
		Destroy (bingeUni4);
		Destroy (criticUni4);
		Destroy (actressUni4);
		Destroy (snorkUni4);
		Destroy (tricerUni4);
		Destroy (sombreroUni4);
		Destroy (monkeyUni4);
		Destroy (saberUni4);
		Destroy (abeUni4);
		Destroy (libUni4);
		Destroy (napUni4);
		Destroy (mammothUni4);
		Destroy (pugWUni4);
		Destroy (horseUni4);



		// SetParent with worldPositionStays false keeps the prefab's local position, rotation and
		// scale relative to the placeholder. The copy therefore sits where the placeholder is
		// instead of where it was spawned. Every placeholder field must be assigned. A missing one
		// throws here, which stops the method partway, and every character after it is left with
		// its old model already destroyed and no new one.
		cowUni4 = Instantiate (currentUniSelection); //sets the current one
		cowUni4.transform.SetParent(cowPHUni4.transform, false);
		pigUni4 = Instantiate (currentUniSelection); //sets the current one
		pigUni4.transform.SetParent (pigPHUni4.transform, false);
		trexUni4 = Instantiate (currentUniSelection); //sets the current one
		trexUni4.transform.SetParent (trexPHUni4.transform, false);
		kylethellamaUni4 = Instantiate (currentUniSelection); //sets the current one
		kylethellamaUni4.transform.SetParent (kylethellamaPHUni4.transform, false);
		squirrelUni4 = Instantiate (currentUniSelection); //sets the current one
		squirrelUni4.transform.SetParent (squirrelPHUni4.transform, false);
		robberUni4 = Instantiate (currentUniSelection); //sets the current one
		robberUni4.transform.SetParent (robberPHUni4.transform, false);
		armyDudeUni4 = Instantiate (currentUniSelection); //sets the current one
		armyDudeUni4.transform.SetParent (armyDudePHUni4.transform, false);
		cavemanUni4 = Instantiate (currentUniSelection); //sets the current one
		cavemanUni4.transform.SetParent (cavemanPHUni4.transform, false);
		mimeUni4 = Instantiate (currentUniSelection); //sets the current one
		mimeUni4.transform.SetParent (mimePHUni4.transform, false);
		mountainManUni4 = Instantiate (currentUniSelection); //sets the current one
		mountainManUni4.transform.SetParent (mountainManPHUni4.transform, false);
		yetiUni4 = Instantiate (currentUniSelection); //sets the current one
		yetiUni4.transform.SetParent (yetiPHUni4.transform, false);
		ninjaUni4 = Instantiate (currentUniSelection); //sets the current one
		ninjaUni4.transform.SetParent (ninjaPHUni4.transform, false);
		golferUni4 = Instantiate (currentUniSelection); //sets the current one
		golferUni4.transform.SetParent (golferPHUni4.transform, false);
		chickenUni4 = Instantiate (currentUniSelection); //sets the current one
		chickenUni4.transform.SetParent (chickenPHUni4.transform, false);
		cookUni4 = Instantiate (currentUniSelection); //sets the current one
		cookUni4.transform.SetParent (cookPHUni4.transform, false);
		genghisUni4 = Instantiate (currentUniSelection); //sets the current one
		genghisUni4.transform.SetParent (genghisPHUni4.transform, false);
		babyUni4 = Instantiate (currentUniSelection); //sets the current one
		babyUni4.transform.SetParent (babyPHUni4.transform, false);
		footballerUni4 = Instantiate (currentUniSelection); //sets the current one
		footballerUni4.transform.SetParent (footballerPHUni4.transform, false);
		unicornUni4 = Instantiate (currentUniSelection); //sets the current one
		unicornUni4.transform.SetParent (unicornPHUni4.transform, false);
		alienUni4 = Instantiate (currentUniSelection); //sets the current one
		alienUni4.transform.SetParent (alienPHUni4.transform, false);
		dogUni4 = Instantiate (currentUniSelection); //sets the current one
		dogUni4.transform.SetParent (dogPHUni4.transform, false);
		luchadorUni4 = Instantiate (currentUniSelection); //sets the current one
		luchadorUni4.transform.SetParent (luchadorPHUni4.transform, false);
		magicianUni4 = Instantiate (currentUniSelection); //sets the current one
		magicianUni4.transform.SetParent (magicianPHUni4.transform, false);
		clownUni4 = Instantiate (currentUniSelection); //sets the current one
		clownUni4.transform.SetParent (clownPHUni4.transform, false);
		creepyClownUni4 = Instantiate (currentUniSelection); //sets the current one
		creepyClownUni4.transform.SetParent (creepyClownPHUni4.transform, false);
		botUni4 = Instantiate (currentUniSelection); //sets the current one
		botUni4.transform.SetParent (botPHUni4.transform, false);
		ratUni4 = Instantiate (currentUniSelection); //sets the current one
		ratUni4.transform.SetParent (ratPHUni4.transform, false);
		sheriffUni4 = Instantiate (currentUniSelection); //sets the current one
		sheriffUni4.transform.SetParent (sheriffPHUni4.transform, false);
		constructionUni4 = Instantiate (currentUniSelection); //sets the current one
		constructionUni4.transform.SetParent (constructionPHUni4.transform, false);
		detectiveUni4 = Instantiate (currentUniSelection); //sets the current one
		detectiveUni4.transform.SetParent (detectivePHUni4.transform, false);
		penguinUni4 = Instantiate (currentUniSelection); //sets the current one
		penguinUni4.transform.SetParent (penguinPHUni4.transform, false);
		discoUni4 = Instantiate (currentUniSelection); //sets the current one
		discoUni4.transform.SetParent (discoPHUni4.transform, false);
		wolfUni4 = Instantiate (currentUniSelection); //sets the current one
		wolfUni4.transform.SetParent (wolfPHUni4.transform, false);
		yesManUni4 = Instantiate (currentUniSelection); //sets the current one
		yesManUni4.transform.SetParent (yesManPHUni4.transform, false);
		wizardUni4 = Instantiate (currentUniSelection); //sets the current one
		wizardUni4.transform.SetParent (wizardPHUni4.transform, false);
		samuraiUni4 = Instantiate (currentUniSelection); //sets the current one
		samuraiUni4.transform.SetParent (samuraiPHUni4.transform, false);
		pingpongUni4 = Instantiate (currentUniSelection); //sets the current one
		pingpongUni4.transform.SetParent (pingpongPHUni4.transform, false);
		elvisUni4 = Instantiate (currentUniSelection); //sets the current one
		elvisUni4.transform.SetParent (elvisPHUni4.transform, false);
		hockeyUni4 = Instantiate (currentUniSelection); //sets the current one
		hockeyUni4.transform.SetParent (hockeyPHUni4.transform, false);
		sheepUni4 = Instantiate (currentUniSelection); //sets the current one
		sheepUni4.transform.SetParent (sheepPHUni4.transform, false);
		robinhoodUni4 = Instantiate (currentUniSelection); //sets the current one
		robinhoodUni4.transform.SetParent (robinhoodPHUni4.transform, false);
		soccerUni4 = Instantiate (currentUniSelection); //sets the current one
		soccerUni4.transform.SetParent (soccerPHUni4.transform, false);
		coyoteUni4 = Instantiate (currentUniSelection); //sets the current one
		coyoteUni4.transform.SetParent (coyotePHUni4.transform, false);
		judgeUni4 = Instantiate (currentUniSelection); //sets the current one
		judgeUni4.transform.SetParent (judgePHUni4.transform, false);
		dentistUni4 = Instantiate (currentUniSelection); //sets the current one
		dentistUni4.transform.SetParent (dentistPHUni4.transform, false);
		basketballUni4 = Instantiate (currentUniSelection); //sets the current one
		basketballUni4.transform.SetParent (basketballPHUni4.transform, false);
		eskimoUni4 = Instantiate (currentUniSelection); //sets the current one
		eskimoUni4.transform.SetParent (eskimoPHUni4.transform, false);
		hipsterUni4 = Instantiate (currentUniSelection); //sets the current one
		hipsterUni4.transform.SetParent (hipsterPHUni4.transform, false);
		tennisUni4 = Instantiate (currentUniSelection); //sets the current one
		tennisUni4.transform.SetParent (tennisPHUni4.transform, false);
		plumberUni4 = Instantiate (currentUniSelection); //sets the current one
		plumberUni4.transform.SetParent (plumberPHUni4.transform, false);
		godfatherUni4 = Instantiate (currentUniSelection); //sets the current one
		godfatherUni4.transform.SetParent (godfatherPHUni4.transform, false);
		lumberjackUni4 = Instantiate (currentUniSelection); //sets the current one
		lumberjackUni4.transform.SetParent (lumberjackPHUni4.transform, false);
		rockstarUni4 = Instantiate (currentUniSelection); //sets the current one
		rockstarUni4.transform.SetParent (rockstarPHUni4.transform, false);
		pilotUni4 = Instantiate (currentUniSelection); //sets the current one
		pilotUni4.transform.SetParent (pilotPHUni4.transform, false);
		stewartUni4 = Instantiate (currentUniSelection); //sets the current one
		stewartUni4.transform.SetParent (stewartPHUni4.transform, false);
		policeUni4 = Instantiate (currentUniSelection); //sets the current one
		policeUni4.transform.SetParent (policePHUni4.transform, false);
		fireUni4 = Instantiate (currentUniSelection); //sets the current one
		fireUni4.transform.SetParent (firePHUni4.transform, false);
		vikingUni4 = Instantiate (currentUniSelection); //sets the current one
		vikingUni4.transform.SetParent (vikingPHUni4.transform, false);
		mormonUni4 = Instantiate (currentUniSelection); //sets the current one
		mormonUni4.transform.SetParent (mormonPHUni4.transform, false);
		hunterUni4 = Instantiate (currentUniSelection); //sets the current one
		hunterUni4.transform.SetParent (hunterPHUni4.transform, false);
		sasqUni4 = Instantiate (currentUniSelection); //sets the current one
		sasqUni4.transform.SetParent (sasqPHUni4.transform, false);
		grimUni4 = Instantiate (currentUniSelection); //sets the current one
		grimUni4.transform.SetParent (grimPHUni4.transform, false);
		jackUni4 = Instantiate (currentUniSelection); //sets the current one
		jackUni4.transform.SetParent (jackPHUni4.transform, false);
		queenUni4 = Instantiate (currentUniSelection); //sets the current one
		queenUni4.transform.SetParent (queenPHUni4.transform, false);
		kingUni4 = Instantiate (currentUniSelection); //sets the current one
		kingUni4.transform.SetParent (kingPHUni4.transform, false);
		lifeguardUni4 = Instantiate (currentUniSelection); //sets the current one
		lifeguardUni4.transform.SetParent (lifeguardPHUni4.transform, false);
		konaUni4 = Instantiate (currentUniSelection); //sets the current one
		konaUni4.transform.SetParent (konaPHUni4.transform, false);
		musclesUni4 = Instantiate (currentUniSelection); //sets the current one
		musclesUni4.transform.SetParent (musclesPHUni4.transform, false);
		surferUni4 = Instantiate (currentUniSelection); //sets the current one
		surferUni4.transform.SetParent (surferPHUni4.transform, false);
		sharksuitUni4 = Instantiate (currentUniSelection); //sets the current one
		sharksuitUni4.transform.SetParent (sharksuitPHUni4.transform, false);
		couchUni4 = Instantiate (currentUniSelection); //sets the current one
		couchUni4.transform.SetParent (couchPHUni4.transform, false);
		flickUni4 = Instantiate (currentUniSelection); //sets the current one
		flickUni4.transform.SetParent (flickPHUni4.transform, false);
		armchairUni4 = Instantiate (currentUniSelection); //sets the current one
		armchairUni4.transform.SetParent (armchairPHUni4.transform, false);
		bingeUni4 = Instantiate (currentUniSelection); //sets the current one
		bingeUni4.transform.SetParent (bingePHUni4.transform, false);
		criticUni4 = Instantiate (currentUniSelection); //sets the current one
		criticUni4.transform.SetParent (criticPHUni4.transform, false);
		actressUni4 = Instantiate (currentUniSelection); //sets the current one
		actressUni4.transform.SetParent (actressPHUni4.transform, false);
		snorkUni4 = Instantiate (currentUniSelection); //sets the current one
		snorkUni4.transform.SetParent (snorkPHUni4.transform, false);
		tricerUni4 = Instantiate (currentUniSelection); //sets the current one
		tricerUni4.transform.SetParent (tricerPHUni4.transform, false);
		sombreroUni4 = Instantiate (currentUniSelection); //sets the current one
		sombreroUni4.transform.SetParent (sombreroPHUni4.transform, false);
		monkeyUni4 = Instantiate (currentUniSelection); //sets the current one
		monkeyUni4.transform.SetParent (monkeyPHUni4.transform, false);
		saberUni4 = Instantiate (currentUniSelection); //sets the current one
		saberUni4.transform.SetParent (saberPHUni4.transform, false);
		abeUni4 = Instantiate (currentUniSelection); //sets the current one
		abeUni4.transform.SetParent (abePHUni4.transform, false);
		// Same pattern as the lines above. Each preview gets its own instance, so destroying one
		// character's model never touches another's.
		libUni4= Instantiate (currentUniSelection); //sets the current one
		libUni4.transform.SetParent (libPHUni4.transform, false);
		napUni4= Instantiate (currentUniSelection); //sets the current one
		napUni4.transform.SetParent (napPHUni4.transform, false);
		mammothUni4= Instantiate (currentUniSelection); //sets the current one
		mammothUni4.transform.SetParent (mammothPHUni4.transform, false);
		pugWUni4= Instantiate (currentUniSelection); //sets the current one
		pugWUni4.transform.SetParent (pugWPHUni4.transform, false);
		horseUni4= Instantiate (currentUniSelection); //sets the current one
		horseUni4.transform.SetParent (horsePHUni4.transform, false);

	}

}
