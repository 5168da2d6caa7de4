/*
 * Tears down the juggling-pin objects held in the character-select controller's fields, three per
 * character, and then hands off to two more steps of the same partial class. SetAllJugglingObjects
 * is the only method here. It queues Unity destruction for each pin field, one block of three per
 * character, then calls CheckJugglingObjects and then InstantiateJugglingObjects. The pin fields
 * are state shared across the partial class. This method reads them but never reassigns or clears
 * them. A character added to or removed from the roster needs its three-line block added or
 * removed here to match.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour{
	#region	Animal Jugglers Instances

	/// <summary>
	/// Works as a reset: 261 Destroy calls in 87 groups of Pin1, Pin2 and Pin3, then the check step
	/// and the instantiate step. Unity's Object.Destroy is deferred until after the current Update
	/// loop, so the old pins still exist in the scene while the two calls at the end run in this
	/// same frame. Code there that searches the scene or counts children can still find them.
	/// </summary>
	private void SetAllJugglingObjects()
	{
		// Each group destroys one character's three pins in numbered order. No call here depends
		// on another destruction having happened first, so the order between groups has no effect
		// on the result.
		Destroy(cowPin1);
		Destroy(cowPin2);
		Destroy(cowPin3);
		Destroy(pigPin1);
		Destroy(pigPin2);
		Destroy(pigPin3);
		Destroy(trexPin1);
		Destroy(trexPin2);
		Destroy(trexPin3);
		Destroy(kylethellamaPin1);
		Destroy(kylethellamaPin2);
		Destroy(kylethellamaPin3);
		Destroy(squirrelPin1);
		Destroy(squirrelPin2);
		Destroy(squirrelPin3);
		Destroy(robberPin1);
		Destroy(robberPin2);
		Destroy(robberPin3);
		Destroy(armyDudePin1);
		Destroy(armyDudePin2);
		Destroy(armyDudePin3);
		Destroy(cavemanPin1);
		Destroy(cavemanPin2);
		Destroy(cavemanPin3);
		Destroy(mimePin1);
		Destroy(mimePin2);
		Destroy(mimePin3);
		Destroy(mountainManPin1);
		Destroy(mountainManPin2);
		Destroy(mountainManPin3);
		Destroy(yetiPin1);
		Destroy(yetiPin2);
		Destroy(yetiPin3);
		Destroy(ninjaPin1);
		Destroy(ninjaPin2);
		Destroy(ninjaPin3);
		Destroy(golferPin1);
		Destroy(golferPin2);
		Destroy(golferPin3);
		Destroy(chickenPin1);
		Destroy(chickenPin2);
		Destroy(chickenPin3);
		Destroy(cookPin1);
		Destroy(cookPin2);
		Destroy(cookPin3);
		Destroy(genghisPin1);
		Destroy(genghisPin2);
		Destroy(genghisPin3);
		Destroy(babyPin1);
		Destroy(babyPin2);
		Destroy(babyPin3);
		Destroy(footballerPin1);
		Destroy(footballerPin2);
		Destroy(footballerPin3);
		Destroy(unicornPin1);
		Destroy(unicornPin2);
		Destroy(unicornPin3);
		Destroy(alienPin1);
		Destroy(alienPin2);
		Destroy(alienPin3);
		Destroy(dogPin1);
		Destroy(dogPin2);
		Destroy(dogPin3);
		Destroy(luchadorPin1);
		Destroy(luchadorPin2);
		Destroy(luchadorPin3);
		Destroy(magicianPin1);
		Destroy(magicianPin2);
		Destroy(magicianPin3);
		Destroy(clownPin1);
		Destroy(clownPin2);
		Destroy(clownPin3);
		Destroy(creepyClownPin1);
		Destroy(creepyClownPin2);
		Destroy(creepyClownPin3);
		Destroy(botPin1);
		Destroy(botPin2);
		Destroy(botPin3);
		Destroy(ratPin1);
		Destroy(ratPin2);
		Destroy(ratPin3);
		Destroy(sheriffPin1);
		Destroy(sheriffPin2);
		Destroy(sheriffPin3);
		Destroy(constructionPin1);
		Destroy(constructionPin2);
		Destroy(constructionPin3);
		Destroy(detectivePin1);
		Destroy(detectivePin2);
		Destroy(detectivePin3);
		Destroy(penguinPin1);
		Destroy(penguinPin2);
		Destroy(penguinPin3);
		Destroy(discoPin1);
		Destroy(discoPin2);
		Destroy(discoPin3);
		Destroy(wolfPin1);
		Destroy(wolfPin2);
		Destroy(wolfPin3);
		Destroy(yesManPin1);
		Destroy(yesManPin2);
		Destroy(yesManPin3);
		Destroy(wizardPin1);
		Destroy(wizardPin2);
		Destroy(wizardPin3);
		Destroy(samuraiPin1);
		Destroy(samuraiPin2);
		Destroy(samuraiPin3);
		Destroy(pingpongPin1);
		Destroy(pingpongPin2);
		Destroy(pingpongPin3);
		Destroy(elvisPin1);
		Destroy(elvisPin2);
		Destroy(elvisPin3);
		Destroy(hockeyPin1);
		Destroy(hockeyPin2);
		Destroy(hockeyPin3);
		Destroy(sheepPin1);
		Destroy(sheepPin2);
		Destroy(sheepPin3);
		Destroy(robinhoodPin1);
		Destroy(robinhoodPin2);
		Destroy(robinhoodPin3);
		// If a field holds a component rather than a GameObject, Destroy removes only that
		// component and leaves its GameObject in the scene.
		Destroy(soccerPin1);
		Destroy(soccerPin2);
		Destroy(soccerPin3);
		Destroy(coyotePin1);
		Destroy(coyotePin2);
		Destroy(coyotePin3);
		Destroy(judgePin1);
		Destroy(judgePin2);
		Destroy(judgePin3);
		Destroy(dentistPin1);
		Destroy(dentistPin2);
		Destroy(dentistPin3);
		Destroy(basketballPin1);
		Destroy(basketballPin2);
		Destroy(basketballPin3);
		Destroy(eskimoPin1);
		Destroy(eskimoPin2);
		Destroy(eskimoPin3);
		Destroy(hipsterPin1);
		Destroy(hipsterPin2);
		Destroy(hipsterPin3);
		Destroy(tennisPin1);
		Destroy(tennisPin2);
		Destroy(tennisPin3);
		Destroy(plumberPin1);
		Destroy(plumberPin2);
		Destroy(plumberPin3);
		Destroy(godfatherPin1);
		Destroy(godfatherPin2);
		Destroy(godfatherPin3);
		Destroy(lumberjackPin1);
		Destroy(lumberjackPin2);
		Destroy(lumberjackPin3);
		Destroy(rockstarPin1);
		Destroy(rockstarPin2);
		Destroy(rockstarPin3);
		Destroy(pilotPin1);
		Destroy(pilotPin2);
		Destroy(pilotPin3);
		Destroy(stewartPin1);
		Destroy(stewartPin2);
		Destroy(stewartPin3);
		Destroy(policePin1);
		Destroy(policePin2);
		Destroy(policePin3);
		Destroy(firePin1);
		Destroy(firePin2);
		Destroy(firePin3);
		Destroy(vikingPin1);
		Destroy(vikingPin2);
		Destroy(vikingPin3);
		Destroy(mormonPin1);
		Destroy(mormonPin2);
		Destroy(mormonPin3);
		Destroy(hunterPin1);
		Destroy(hunterPin2);
		Destroy(hunterPin3);
		// The fields keep their references after this point. Unity's overloaded equality makes a
		// field compare equal to null only once the deferred destruction has actually happened,
		// not straight after the call.
		Destroy(sasqPin1);
		Destroy(sasqPin2);
		Destroy(sasqPin3);
		Destroy(grimPin1);
		Destroy(grimPin2);
		Destroy(grimPin3);
		Destroy(jackPin1);
		Destroy(jackPin2);
		Destroy(jackPin3);
		Destroy(queenPin1);
		Destroy(queenPin2);
		Destroy(queenPin3);
		Destroy(kingPin1);
		Destroy(kingPin2);
		Destroy(kingPin3);
		Destroy(lifeguardPin1);
		Destroy(lifeguardPin2);
		Destroy(lifeguardPin3);
		Destroy(konaPin1);
		Destroy(konaPin2);
		Destroy(konaPin3);
		Destroy(musclesPin1);
		Destroy(musclesPin2);
		Destroy(musclesPin3);
		Destroy(surferPin1);
		Destroy(surferPin2);
		Destroy(surferPin3);
		Destroy(sharksuitPin1);
		Destroy(sharksuitPin2);
		Destroy(sharksuitPin3);
		Destroy(couchPin1);
		Destroy(couchPin2);
		Destroy(couchPin3);
		Destroy(flickPin1);
		Destroy(flickPin2);
		Destroy(flickPin3);
		Destroy(armchairPin1);
		Destroy(armchairPin2);
		Destroy(armchairPin3);
		Destroy(bingePin1);
		Destroy(bingePin2);
		Destroy(bingePin3);
		Destroy(criticPin1);
		Destroy(criticPin2);
		Destroy(criticPin3);
		Destroy(actressPin1);
		Destroy(actressPin2);
		Destroy(actressPin3);
		Destroy(snorkPin1);
		Destroy(snorkPin2);
		Destroy(snorkPin3);
		Destroy(tricerPin1);
		Destroy(tricerPin2);
		Destroy(tricerPin3);
		Destroy(sombreroPin1);
		Destroy(sombreroPin2);
		Destroy(sombreroPin3);
		Destroy(monkeyPin1);
		Destroy(monkeyPin2);
		Destroy(monkeyPin3);
		Destroy(saberPin1);
		Destroy(saberPin2);
		Destroy(saberPin3);
		Destroy(abePin1);
		Destroy(abePin2);
		Destroy(abePin3);
		Destroy(libPin1);
		Destroy(libPin2);
		Destroy(libPin3);
		Destroy(napPin1);
		Destroy(napPin2);
		Destroy(napPin3);
		Destroy(mammothPin1);
		Destroy(mammothPin2);
		Destroy(mammothPin3);
		// This is the last group. A character whose three-line block is missing from this list
		// keeps its pins through every call of this method.
		Destroy(pugWPin1);
		Destroy(pugWPin2);
		Destroy(pugWPin3);
		Destroy(horsePin1);
		Destroy(horsePin2);
		Destroy(horsePin3);

		// Runs only after every pin above has been queued for destruction. Both following calls
		// therefore start while those pins are marked for removal but not yet gone.
		CheckJugglingObjects();
		// Runs right after CheckJugglingObjects in the same frame. Anything it creates exists
		// alongside the pins queued above until Unity finishes the deferred destruction at the end
		// of the current Update loop.
		InstantiateJugglingObjects();
	}


	#endregion
}
