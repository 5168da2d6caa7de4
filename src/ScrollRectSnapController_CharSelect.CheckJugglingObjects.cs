/*
 * Switches each character's active pin between a standard set and a Gold set of prefab fields,
 * based on the integer currentJugglingObjectSelection kept by this character-select controller.
 * The single method reads that shared selection value and overwrites one CurrentPinSelection field
 * per character with the matching prefab field. It does not create, destroy or refresh any
 * objects. Anything that reads the CurrentPinSelection fields sees a changed selection value only
 * after this method has run again.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour
{
    /// <summary>
    /// Maps the selection value onto the pin fields with a plain if/else-if chain and returns
    /// nothing. A value of 0 picks the fields ending in PinPrefab, and 2 picks the fields ending in
    /// PinPrefabGold. Any other value, such as 1 or -1, matches neither branch, so every
    /// CurrentPinSelection field keeps whatever it held before the call.
    /// </summary>
    private void CheckJugglingObjects()
    {
        // The test is exact equality on the stored integer. Nothing here clamps or validates the
        // value, so an out-of-range number falls through silently rather than raising an error.
        if (currentJugglingObjectSelection == 0)
        {
            // Each line in this branch copies one standard prefab field into the matching
            // current-selection field. The lines do not depend on each other, so their order has
            // no effect. This branch and the Gold branch assign the same 87 fields in the same
            // order, which makes a missing or mismatched pair easy to spot when the two blocks are
            // compared side by side.
            cowCurrentPinSelection = cowPinPrefab;
            pigCurrentPinSelection = pigPinPrefab;
            trexCurrentPinSelection = trexPinPrefab;
            kylethellamaCurrentPinSelection = kylethellamaPinPrefab;
            squirrelCurrentPinSelection = squirrelPinPrefab;
            robberCurrentPinSelection = robberPinPrefab;
            armyDudeCurrentPinSelection = armyDudePinPrefab;
            cavemanCurrentPinSelection = cavemanPinPrefab;
            mimeCurrentPinSelection = mimePinPrefab;
            mountainManCurrentPinSelection = mountainManPinPrefab;
            yetiCurrentPinSelection = yetiPinPrefab;
            ninjaCurrentPinSelection = ninjaPinPrefab;
            golferCurrentPinSelection = golferPinPrefab;
            chickenCurrentPinSelection = chickenPinPrefab;
            cookCurrentPinSelection = cookPinPrefab;
            genghisCurrentPinSelection = genghisPinPrefab;
            babyCurrentPinSelection = babyPinPrefab;
            footballerCurrentPinSelection = footballerPinPrefab;
            unicornCurrentPinSelection = unicornPinPrefab;
            alienCurrentPinSelection = alienPinPrefab;
            dogCurrentPinSelection = dogPinPrefab;
            luchadorCurrentPinSelection = luchadorPinPrefab;
            magicianCurrentPinSelection = magicianPinPrefab;
            clownCurrentPinSelection = clownPinPrefab;
            creepyClownCurrentPinSelection = creepyClownPinPrefab;
            botCurrentPinSelection = botPinPrefab;
            ratCurrentPinSelection = ratPinPrefab;
            sheriffCurrentPinSelection = sheriffPinPrefab;
            constructionCurrentPinSelection = constructionPinPrefab;
            detectiveCurrentPinSelection = detectivePinPrefab;
            penguinCurrentPinSelection = penguinPinPrefab;
            discoCurrentPinSelection = discoPinPrefab;
            wolfCurrentPinSelection = wolfPinPrefab;
            yesManCurrentPinSelection = yesManPinPrefab;
            wizardCurrentPinSelection = wizardPinPrefab;
            samuraiCurrentPinSelection = samuraiPinPrefab;
            pingpongCurrentPinSelection = pingpongPinPrefab;
            elvisCurrentPinSelection = elvisPinPrefab;
            hockeyCurrentPinSelection = hockeyPinPrefab;
            // Nothing here checks the source fields for null. If a prefab field was left
            // unassigned, that empty value is copied into the current selection just like any
            // other value.
            sheepCurrentPinSelection = sheepPinPrefab;
            robinhoodCurrentPinSelection = robinhoodPinPrefab;
            soccerCurrentPinSelection = soccerPinPrefab;
            coyoteCurrentPinSelection = coyotePinPrefab;
            judgeCurrentPinSelection = judgePinPrefab;
            dentistCurrentPinSelection = dentistPinPrefab;
            basketballCurrentPinSelection = basketballPinPrefab;
            eskimoCurrentPinSelection = eskimoPinPrefab;
            hipsterCurrentPinSelection = hipsterPinPrefab;
            tennisCurrentPinSelection = tennisPinPrefab;
            plumberCurrentPinSelection = plumberPinPrefab;
            godfatherCurrentPinSelection = godfatherPinPrefab;
            lumberjackCurrentPinSelection = lumberjackPinPrefab;
            rockstarCurrentPinSelection = rockstarPinPrefab;
            pilotCurrentPinSelection = pilotPinPrefab;
            stewartCurrentPinSelection = stewartPinPrefab;
            policeCurrentPinSelection = policePinPrefab;
            fireCurrentPinSelection = firePinPrefab;
            vikingCurrentPinSelection = vikingPinPrefab;
            mormonCurrentPinSelection = mormonPinPrefab;
            hunterCurrentPinSelection = hunterPinPrefab;
            sasqCurrentPinSelection = sasqPinPrefab;
            grimCurrentPinSelection = grimPinPrefab;
            jackCurrentPinSelection = jackPinPrefab;
            queenCurrentPinSelection = queenPinPrefab;
            kingCurrentPinSelection = kingPinPrefab;
            lifeguardCurrentPinSelection = lifeguardPinPrefab;
            konaCurrentPinSelection = konaPinPrefab;
            musclesCurrentPinSelection = musclesPinPrefab;
            surferCurrentPinSelection = surferPinPrefab;
            sharksuitCurrentPinSelection = sharksuitPinPrefab;
            couchCurrentPinSelection = couchPinPrefab;
            flickCurrentPinSelection = flickPinPrefab;
            armchairCurrentPinSelection = armchairPinPrefab;
            bingeCurrentPinSelection = bingePinPrefab;
            criticCurrentPinSelection = criticPinPrefab;
            actressCurrentPinSelection = actressPinPrefab;
            snorkCurrentPinSelection = snorkPinPrefab;
            tricerCurrentPinSelection = tricerPinPrefab;
            sombreroCurrentPinSelection = sombreroPinPrefab;
            monkeyCurrentPinSelection = monkeyPinPrefab;
            saberCurrentPinSelection = saberPinPrefab;
            abeCurrentPinSelection = abePinPrefab;
            libCurrentPinSelection = libPinPrefab;
            napCurrentPinSelection = napPinPrefab;
            mammothCurrentPinSelection = mammothPinPrefab;
            pugWCurrentPinSelection = pugWPinPrefab;
            // A character added to the roster needs a line here and a matching line in the Gold
            // branch. Without both, its current field would not follow the selection in one of the
            // two modes and would keep its previous value instead.
            horseCurrentPinSelection = horsePinPrefab;
        }
        else if (currentJugglingObjectSelection == 2)
        {
            // This branch writes the same targets from sources ending in Gold. For example, with
            // currentJugglingObjectSelection equal to 2, cowCurrentPinSelection ends up holding
            // cowPinPrefabGold. A later call with 0 switches it back to cowPinPrefab, because each
            // call overwrites the field outright rather than combining with its earlier value.
            cowCurrentPinSelection = cowPinPrefabGold;
            pigCurrentPinSelection = pigPinPrefabGold;
            trexCurrentPinSelection = trexPinPrefabGold;
            kylethellamaCurrentPinSelection = kylethellamaPinPrefabGold;
            squirrelCurrentPinSelection = squirrelPinPrefabGold;
            robberCurrentPinSelection = robberPinPrefabGold;
            armyDudeCurrentPinSelection = armyDudePinPrefabGold;
            cavemanCurrentPinSelection = cavemanPinPrefabGold;
            mimeCurrentPinSelection = mimePinPrefabGold;
            mountainManCurrentPinSelection = mountainManPinPrefabGold;
            yetiCurrentPinSelection = yetiPinPrefabGold;
            ninjaCurrentPinSelection = ninjaPinPrefabGold;
            golferCurrentPinSelection = golferPinPrefabGold;
            chickenCurrentPinSelection = chickenPinPrefabGold;
            cookCurrentPinSelection = cookPinPrefabGold;
            genghisCurrentPinSelection = genghisPinPrefabGold;
            babyCurrentPinSelection = babyPinPrefabGold;
            footballerCurrentPinSelection = footballerPinPrefabGold;
            unicornCurrentPinSelection = unicornPinPrefabGold;
            alienCurrentPinSelection = alienPinPrefabGold;
            dogCurrentPinSelection = dogPinPrefabGold;
            luchadorCurrentPinSelection = luchadorPinPrefabGold;
            magicianCurrentPinSelection = magicianPinPrefabGold;
            clownCurrentPinSelection = clownPinPrefabGold;
            creepyClownCurrentPinSelection = creepyClownPinPrefabGold;
            botCurrentPinSelection = botPinPrefabGold;
            ratCurrentPinSelection = ratPinPrefabGold;
            sheriffCurrentPinSelection = sheriffPinPrefabGold;
            constructionCurrentPinSelection = constructionPinPrefabGold;
            detectiveCurrentPinSelection = detectivePinPrefabGold;
            penguinCurrentPinSelection = penguinPinPrefabGold;
            discoCurrentPinSelection = discoPinPrefabGold;
            wolfCurrentPinSelection = wolfPinPrefabGold;
            yesManCurrentPinSelection = yesManPinPrefabGold;
            wizardCurrentPinSelection = wizardPinPrefabGold;
            samuraiCurrentPinSelection = samuraiPinPrefabGold;
            pingpongCurrentPinSelection = pingpongPinPrefabGold;
            elvisCurrentPinSelection = elvisPinPrefabGold;
            hockeyCurrentPinSelection = hockeyPinPrefabGold;
            // Both branches assign all 87 current fields in a single pass. So after a call with 0
            // or 2, every character's current pin comes from the same set, and none is left on the
            // other one.
            sheepCurrentPinSelection = sheepPinPrefabGold;
            robinhoodCurrentPinSelection = robinhoodPinPrefabGold;
            soccerCurrentPinSelection = soccerPinPrefabGold;
            coyoteCurrentPinSelection = coyotePinPrefabGold;
            judgeCurrentPinSelection = judgePinPrefabGold;
            dentistCurrentPinSelection = dentistPinPrefabGold;
            basketballCurrentPinSelection = basketballPinPrefabGold;
            eskimoCurrentPinSelection = eskimoPinPrefabGold;
            hipsterCurrentPinSelection = hipsterPinPrefabGold;
            tennisCurrentPinSelection = tennisPinPrefabGold;
            plumberCurrentPinSelection = plumberPinPrefabGold;
            godfatherCurrentPinSelection = godfatherPinPrefabGold;
            lumberjackCurrentPinSelection = lumberjackPinPrefabGold;
            rockstarCurrentPinSelection = rockstarPinPrefabGold;
            pilotCurrentPinSelection = pilotPinPrefabGold;
            stewartCurrentPinSelection = stewartPinPrefabGold;
            policeCurrentPinSelection = policePinPrefabGold;
            fireCurrentPinSelection = firePinPrefabGold;
            vikingCurrentPinSelection = vikingPinPrefabGold;
            mormonCurrentPinSelection = mormonPinPrefabGold;
            hunterCurrentPinSelection = hunterPinPrefabGold;
            sasqCurrentPinSelection = sasqPinPrefabGold;
            grimCurrentPinSelection = grimPinPrefabGold;
            jackCurrentPinSelection = jackPinPrefabGold;
            queenCurrentPinSelection = queenPinPrefabGold;
            kingCurrentPinSelection = kingPinPrefabGold;
            lifeguardCurrentPinSelection = lifeguardPinPrefabGold;
            konaCurrentPinSelection = konaPinPrefabGold;
            musclesCurrentPinSelection = musclesPinPrefabGold;
            surferCurrentPinSelection = surferPinPrefabGold;
            sharksuitCurrentPinSelection = sharksuitPinPrefabGold;
            couchCurrentPinSelection = couchPinPrefabGold;
            flickCurrentPinSelection = flickPinPrefabGold;
            armchairCurrentPinSelection = armchairPinPrefabGold;
            bingeCurrentPinSelection = bingePinPrefabGold;
            criticCurrentPinSelection = criticPinPrefabGold;
            actressCurrentPinSelection = actressPinPrefabGold;
            snorkCurrentPinSelection = snorkPinPrefabGold;
            tricerCurrentPinSelection = tricerPinPrefabGold;
            sombreroCurrentPinSelection = sombreroPinPrefabGold;
            monkeyCurrentPinSelection = monkeyPinPrefabGold;
            saberCurrentPinSelection = saberPinPrefabGold;
            abeCurrentPinSelection = abePinPrefabGold;
            libCurrentPinSelection = libPinPrefabGold;
            napCurrentPinSelection = napPinPrefabGold;
            mammothCurrentPinSelection = mammothPinPrefabGold;
            pugWCurrentPinSelection = pugWPinPrefabGold;
            // This is the last assignment of the Gold branch, and the method returns right after
            // it. Objects already created from the previous pin fields are not touched here, so
            // they keep the look they were built with.
            horseCurrentPinSelection = horsePinPrefabGold;
        }
    }
}
