/*
 * Switches the scene from its main view into the character-select carousel and fills that carousel
 * with models. On a button press it restores the saved selections through
 * SerializeCharacterSelectionLoad. It maps the saved unicycle index to a unicycle prefab and a
 * juggling index, then swaps cameras, lighting and canvases and scrolls both snap panels to the
 * saved pages. It also starts two repeating timers by method name. Finally it spawns one model and
 * one unicycle under fixed placeholder objects for each of 87 characters, every unicycle copied
 * from the single prefab chosen earlier, so that choice must come before the spawning block; the
 * spawned objects stay referenced in fields of this partial class.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO.Compression;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour
{
    /// <summary>
    /// Every call runs all steps below in full. A second call schedules both repeating invokes
    /// again and adds another full set of 174 instances beside the first set, under the same
    /// placeholders.
    /// </summary>
    public void CharSelectorOpenButtonPress()
    {
        // Raised before anything else changes, so any code that tests charSelectorOpen during the
        // rest of this setup already treats the selector as open.
        charSelectorOpen = true;
        // The light's color and intensity are set outright rather than derived from its earlier
        // values, so whatever the main view used is overwritten here.
        directionalLight1.color = new Color(1f, 0.9568627f, 0.8392157f);
        directionalLight1.intensity = 1;

        // The duplicate camera is turned on before the main camera is turned off, so both changes
        // land in the same frame and the carousel renders through mainCameraDuplicate.
        mainCameraDuplicate.gameObject.SetActive(true);
        mainCamera.gameObject.SetActive(false);
        // Called before any saved selection is read: previousUnicycleSelection and
        // previousCharacterSelection drive the prefab choice and the scroll positions just below,
        // so moving this call lower would leave those steps using whatever values the fields held
        // before.
        SerializeCharacterSelectionLoad();
        // The shown and previously shown unicycle indices both start equal to the saved index, so
        // any later comparison between them begins with no change pending.
        currentlyDisplayedUnicycle = previousUnicycleSelection;
        previouslyDisplayedUnicycle = previousUnicycleSelection;
        // Maps the saved unicycle index to the unicycle prefab used for every carousel character
        // and to a juggling index: 0 gives uniPrefab4 and juggling 0, 1 gives woodenUniPrefab4 and
        // juggling 0, and 2 gives goldenUniPrefab4 and juggling 2. For any other value neither
        // field is assigned here, so both keep their earlier values. If
        // currentUnicyclePrefabSelection was never set, the first Instantiate of it below throws
        // and the rest of this method does not run.
        if (previousUnicycleSelection == 0)
        {
            currentUnicyclePrefabSelection = uniPrefab4;
            currentJugglingObjectSelection = 0;
        }
        else if (previousUnicycleSelection == 1)
        {
            currentUnicyclePrefabSelection = woodenUniPrefab4;
            currentJugglingObjectSelection = 0;
        }
        else if (previousUnicycleSelection == 2)
        {
            currentUnicyclePrefabSelection = goldenUniPrefab4;
            // Only the index-2 choice moves the juggling index away from 0. The value is in place
            // before CheckJugglingObjects and InstantiateJugglingObjects are called further down.
            currentJugglingObjectSelection = 2;
        }
        // Unity looks up UnicycleDisplayCheck by its name string, so the string must match the
        // method name exactly. The first call comes after 0.5 seconds and then one every 0.5
        // seconds until the invoke is cancelled.
        InvokeRepeating("UnicycleDisplayCheck", 0.5f, 0.5f);

        charSelectCanvas.SetActive(true);
        // Enabling the canvas's GraphicRaycaster lets pointer clicks reach the carousel's UI
        // buttons. Without it the select canvas would draw but receive no pointer events, while
        // the main canvas is hidden on the next line.
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = true;
        canvas.SetActive(false);

        // Shows the carousel root and its background, hides the prize machine and shows the
        // screenshot button. These are plain toggles with no dependency on the values loaded
        // above.
        charSelect.SetActive(true);
        charSelectBackgroundImage.SetActive(true);
        prizeMachine.SetActive(false);
        screenshotButton.SetActive(true);

        // The count text is made visible before CharCountTextUpdate is scheduled, so its first
        // update, which runs at once, lands on an active object.
        charCountText.gameObject.SetActive(true);
        //snapPages for character select
        scrollPanel.transform.localPosition = new Vector2(previousCharacterSelection * -150, scrollPanel.transform.localPosition.y);
        // Each snap page is 150 units wide in local space, so a saved index n puts its panel at x
        // = -150 * n with y unchanged. For example, a saved character 3 gives x = -450 on
        // scrollPanel, and a saved unicycle 2 gives x = -300 here. Assigning a Vector2 to
        // localPosition sets z to 0. Both panel lines depend on the loaded indices, which is why
        // they follow SerializeCharacterSelectionLoad.
        unicycleScrollPanel.transform.localPosition = new Vector2(previousUnicycleSelection * -150, unicycleScrollPanel.transform.localPosition.y);

        // Repeats CharCountTextUpdate by name with no initial delay and then once per second, so
        // the text refreshes as soon as the selector opens.
        InvokeRepeating("CharCountTextUpdate", 0f, 1f);

        // CheckJugglingObjects runs before InstantiateJugglingObjects, and both run after
        // currentJugglingObjectSelection has been set above.
        CheckJugglingObjects();
        //Instantiate things to go on the caraousel
        InstantiateJugglingObjects();

        //Instantiate the caraousel characters & unicycles
        //Display 4
        cow4 = Instantiate(Cow4Prefab);
        // Each character takes the same four steps: instantiate its prefab, parent it to its
        // character placeholder, instantiate a unicycle, then parent that to its unicycle
        // placeholder. Passing false to SetParent keeps the prefab's local position, rotation and
        // scale, so the copy sits relative to the placeholder instead of keeping the world pose it
        // had at the scene root.
        cow4.transform.SetParent(cowPHChar4.transform, false);
        // Every unicycle in this block is a separate copy of currentUnicyclePrefabSelection as
        // chosen above, so all 87 characters display the same unicycle type. The clones keep no
        // link to that field, so changing the choice later needs new copies.
        cowUni4 = Instantiate(currentUnicyclePrefabSelection);
        cowUni4.transform.SetParent(cowPHUni4.transform, false);
        // Prefab field names follow two patterns. Cow4Prefab, trex4Prefab and kylethellama4Prefab
        // put the 4 before Prefab, while pigPrefab4 and most later ones put it after, so copy the
        // exact name when editing an entry.
        pig4 = Instantiate(pigPrefab4);
        pig4.transform.SetParent(pigPHChar4.transform, false);
        pigUni4 = Instantiate(currentUnicyclePrefabSelection);
        pigUni4.transform.SetParent(pigPHUni4.transform, false);
        trex4 = Instantiate(trex4Prefab);
        trex4.transform.SetParent(trexPHChar4.transform, false);
        trexUni4 = Instantiate(currentUnicyclePrefabSelection);
        trexUni4.transform.SetParent(trexPHUni4.transform, false);
        // The instances go into fields rather than locals, so other parts of the class can reach
        // each spawned model and unicycle after this method returns.
        kylethellama4 = Instantiate(kylethellama4Prefab);
        kylethellama4.transform.SetParent(kylethellamaPHChar4.transform, false);
        kylethellamaUni4 = Instantiate(currentUnicyclePrefabSelection);
        kylethellamaUni4.transform.SetParent(kylethellamaPHUni4.transform, false);
        squirrel4 = Instantiate(squirrel4Prefab);
        squirrel4.transform.SetParent(squirrelPHChar4.transform, false);
        squirrelUni4 = Instantiate(currentUnicyclePrefabSelection);
        squirrelUni4.transform.SetParent(squirrelPHUni4.transform, false);
        robber4 = Instantiate(robber4Prefab);
        robber4.transform.SetParent(robberPHChar4.transform, false);
        robberUni4 = Instantiate(currentUnicyclePrefabSelection);
        robberUni4.transform.SetParent(robberPHUni4.transform, false);
        armyDude4 = Instantiate(armyDude4Prefab);
        armyDude4.transform.SetParent(armyDudePHChar4.transform, false);
        armyDudeUni4 = Instantiate(currentUnicyclePrefabSelection);
        armyDudeUni4.transform.SetParent(armyDudePHUni4.transform, false);
        caveman4 = Instantiate(caveman4Prefab);
        caveman4.transform.SetParent(cavemanPHChar4.transform, false);
        cavemanUni4 = Instantiate(currentUnicyclePrefabSelection);
        cavemanUni4.transform.SetParent(cavemanPHUni4.transform, false);
        mime4 = Instantiate(mimePrefab4);
        mime4.transform.SetParent(mimePHChar4.transform, false);
        mimeUni4 = Instantiate(currentUnicyclePrefabSelection);
        mimeUni4.transform.SetParent(mimePHUni4.transform, false);
        mountainMan4 = Instantiate(mountainManPrefab4);
        mountainMan4.transform.SetParent(mountainManPHChar4.transform, false);
        mountainManUni4 = Instantiate(currentUnicyclePrefabSelection);
        mountainManUni4.transform.SetParent(mountainManPHUni4.transform, false);
        // Each character and its unicycle hang under two separate placeholders, here yetiPHChar4
        // and yetiPHUni4, so their positions come from two different transforms. This code sets
        // neither beyond parenting.
        yeti4 = Instantiate(yetiPrefab4);
        yeti4.transform.SetParent(yetiPHChar4.transform, false);
        yetiUni4 = Instantiate(currentUnicyclePrefabSelection);
        yetiUni4.transform.SetParent(yetiPHUni4.transform, false);
        ninja4 = Instantiate(ninjaPrefab4);
        ninja4.transform.SetParent(ninjaPHChar4.transform, false);
        ninjaUni4 = Instantiate(currentUnicyclePrefabSelection);
        ninjaUni4.transform.SetParent(ninjaPHUni4.transform, false);
        golfer4 = Instantiate(golferPrefab4);
        golfer4.transform.SetParent(golferPHChar4.transform, false);
        golferUni4 = Instantiate(currentUnicyclePrefabSelection);
        golferUni4.transform.SetParent(golferPHUni4.transform, false);
        chicken4 = Instantiate(chickenPrefab4);
        chicken4.transform.SetParent(chickenPHChar4.transform, false);
        chickenUni4 = Instantiate(currentUnicyclePrefabSelection);
        chickenUni4.transform.SetParent(chickenPHUni4.transform, false);
        cook4 = Instantiate(cookPrefab4);
        cook4.transform.SetParent(cookPHChar4.transform, false);
        cookUni4 = Instantiate(currentUnicyclePrefabSelection);
        cookUni4.transform.SetParent(cookPHUni4.transform, false);
        genghis4 = Instantiate(genghisPrefab4);
        genghis4.transform.SetParent(genghisPHChar4.transform, false);
        genghisUni4 = Instantiate(currentUnicyclePrefabSelection);
        genghisUni4.transform.SetParent(genghisPHUni4.transform, false);
        baby4 = Instantiate(babyPrefab4);
        baby4.transform.SetParent(babyPHChar4.transform, false);
        babyUni4 = Instantiate(currentUnicyclePrefabSelection);
        babyUni4.transform.SetParent(babyPHUni4.transform, false);
        footballer4 = Instantiate(footballerPrefab4);
        footballer4.transform.SetParent(footballerPHChar4.transform, false);
        footballerUni4 = Instantiate(currentUnicyclePrefabSelection);
        footballerUni4.transform.SetParent(footballerPHUni4.transform, false);
        unicorn4 = Instantiate(unicornPrefab4);
        unicorn4.transform.SetParent(unicornPHChar4.transform, false);
        unicornUni4 = Instantiate(currentUnicyclePrefabSelection);
        unicornUni4.transform.SetParent(unicornPHUni4.transform, false);
        // Nothing here waits between entries: all 174 Instantiate calls run synchronously within
        // the same frame as the button press.
        alien4 = Instantiate(alienPrefab4);
        alien4.transform.SetParent(alienPHChar4.transform, false);
        alienUni4 = Instantiate(currentUnicyclePrefabSelection);
        alienUni4.transform.SetParent(alienPHUni4.transform, false);
        dog4 = Instantiate(dogPrefab4);
        dog4.transform.SetParent(dogPHChar4.transform, false);
        dogUni4 = Instantiate(currentUnicyclePrefabSelection);
        dogUni4.transform.SetParent(dogPHUni4.transform, false);
        luchador4 = Instantiate(luchadorPrefab4);
        luchador4.transform.SetParent(luchadorPHChar4.transform, false);
        luchadorUni4 = Instantiate(currentUnicyclePrefabSelection);
        luchadorUni4.transform.SetParent(luchadorPHUni4.transform, false);
        magician4 = Instantiate(magicianPrefab4);
        magician4.transform.SetParent(magicianPHChar4.transform, false);
        magicianUni4 = Instantiate(currentUnicyclePrefabSelection);
        magicianUni4.transform.SetParent(magicianPHUni4.transform, false);
        clown4 = Instantiate(clownPrefab4);
        clown4.transform.SetParent(clownPHChar4.transform, false);
        clownUni4 = Instantiate(currentUnicyclePrefabSelection);
        clownUni4.transform.SetParent(clownPHUni4.transform, false);
        creepyClown4 = Instantiate(creepyClownPrefab4);
        creepyClown4.transform.SetParent(creepyClownPHChar4.transform, false);
        creepyClownUni4 = Instantiate(currentUnicyclePrefabSelection);
        creepyClownUni4.transform.SetParent(creepyClownPHUni4.transform, false);
        bot4 = Instantiate(botPrefab4);
        bot4.transform.SetParent(botPHChar4.transform, false);
        botUni4 = Instantiate(currentUnicyclePrefabSelection);
        botUni4.transform.SetParent(botPHUni4.transform, false);
        rat4 = Instantiate(ratPrefab4);
        rat4.transform.SetParent(ratPHChar4.transform, false);
        ratUni4 = Instantiate(currentUnicyclePrefabSelection);
        ratUni4.transform.SetParent(ratPHUni4.transform, false);
        sheriff4 = Instantiate(sheriffPrefab4);
        sheriff4.transform.SetParent(sheriffPHChar4.transform, false);
        sheriffUni4 = Instantiate(currentUnicyclePrefabSelection);
        sheriffUni4.transform.SetParent(sheriffPHUni4.transform, false);
        construction4 = Instantiate(constructionPrefab4);
        construction4.transform.SetParent(constructionPHChar4.transform, false);
        constructionUni4 = Instantiate(currentUnicyclePrefabSelection);
        constructionUni4.transform.SetParent(constructionPHUni4.transform, false);
        detective4 = Instantiate(detectivePrefab4);
        detective4.transform.SetParent(detectivePHChar4.transform, false);
        detectiveUni4 = Instantiate(currentUnicyclePrefabSelection);
        detectiveUni4.transform.SetParent(detectivePHUni4.transform, false);
        penguin4 = Instantiate(penguinPrefab4);
        penguin4.transform.SetParent(penguinPHChar4.transform, false);
        penguinUni4 = Instantiate(currentUnicyclePrefabSelection);
        penguinUni4.transform.SetParent(penguinPHUni4.transform, false);
        disco4 = Instantiate(discoPrefab4);
        disco4.transform.SetParent(discoPHChar4.transform, false);
        discoUni4 = Instantiate(currentUnicyclePrefabSelection);
        discoUni4.transform.SetParent(discoPHUni4.transform, false);
        wolf4 = Instantiate(wolfPrefab4);
        wolf4.transform.SetParent(wolfPHChar4.transform, false);
        wolfUni4 = Instantiate(currentUnicyclePrefabSelection);
        wolfUni4.transform.SetParent(wolfPHUni4.transform, false);
        yesMan4 = Instantiate(yesmanPrefab4);
        // yesMan4 is built from yesmanPrefab4, whose name has a lowercase m, unlike the instance
        // and placeholder fields, which use yesMan.
        yesMan4.transform.SetParent(yesManPHChar4.transform, false);
        yesManUni4 = Instantiate(currentUnicyclePrefabSelection);
        yesManUni4.transform.SetParent(yesManPHUni4.transform, false);
        wizard4 = Instantiate(wizardPrefab4);
        wizard4.transform.SetParent(wizardPHChar4.transform, false);
        wizardUni4 = Instantiate(currentUnicyclePrefabSelection);
        wizardUni4.transform.SetParent(wizardPHUni4.transform, false);
        samurai4 = Instantiate(samuraiPrefab4);
        samurai4.transform.SetParent(samuraiPHChar4.transform, false);
        samuraiUni4 = Instantiate(currentUnicyclePrefabSelection);
        samuraiUni4.transform.SetParent(samuraiPHUni4.transform, false);
        // The entries do not depend on one another; their order only decides the order of
        // instantiation. An exception in one entry stops every entry after it.
        pingpong4 = Instantiate(pingpongPrefab4);
        pingpong4.transform.SetParent(pingpongPHChar4.transform, false);
        pingpongUni4 = Instantiate(currentUnicyclePrefabSelection);
        pingpongUni4.transform.SetParent(pingpongPHUni4.transform, false);
        elvis4 = Instantiate(elvisPrefab4);
        elvis4.transform.SetParent(elvisPHChar4.transform, false);
        elvisUni4 = Instantiate(currentUnicyclePrefabSelection);
        elvisUni4.transform.SetParent(elvisPHUni4.transform, false);
        hockey4 = Instantiate(hockeyPrefab4);
        hockey4.transform.SetParent(hockeyPHChar4.transform, false);
        hockeyUni4 = Instantiate(currentUnicyclePrefabSelection);
        hockeyUni4.transform.SetParent(hockeyPHUni4.transform, false);
        sheep4 = Instantiate(sheepPrefab4);
        sheep4.transform.SetParent(sheepPHChar4.transform, false);
        sheepUni4 = Instantiate(currentUnicyclePrefabSelection);
        sheepUni4.transform.SetParent(sheepPHUni4.transform, false);
        robinhood4 = Instantiate(robinhoodPrefab4);
        robinhood4.transform.SetParent(robinhoodPHChar4.transform, false);
        robinhoodUni4 = Instantiate(currentUnicyclePrefabSelection);
        robinhoodUni4.transform.SetParent(robinhoodPHUni4.transform, false);
        soccer4 = Instantiate(soccerPrefab4);
        soccer4.transform.SetParent(soccerPHChar4.transform, false);
        soccerUni4 = Instantiate(currentUnicyclePrefabSelection);
        soccerUni4.transform.SetParent(soccerPHUni4.transform, false);
        coyote4 = Instantiate(coyotePrefab4);
        coyote4.transform.SetParent(coyotePHChar4.transform, false);
        coyoteUni4 = Instantiate(currentUnicyclePrefabSelection);
        coyoteUni4.transform.SetParent(coyotePHUni4.transform, false);
        judge4 = Instantiate(judgePrefab4);
        judge4.transform.SetParent(judgePHChar4.transform, false);
        judgeUni4 = Instantiate(currentUnicyclePrefabSelection);
        judgeUni4.transform.SetParent(judgePHUni4.transform, false);
        dentist4 = Instantiate(dentistPrefab4);
        dentist4.transform.SetParent(dentistPHChar4.transform, false);
        dentistUni4 = Instantiate(currentUnicyclePrefabSelection);
        dentistUni4.transform.SetParent(dentistPHUni4.transform, false);
        basketball4 = Instantiate(basketballPrefab4);
        basketball4.transform.SetParent(basketballPHChar4.transform, false);
        basketballUni4 = Instantiate(currentUnicyclePrefabSelection);
        basketballUni4.transform.SetParent(basketballPHUni4.transform, false);
        eskimo4 = Instantiate(eskimoPrefab4);
        eskimo4.transform.SetParent(eskimoPHChar4.transform, false);
        eskimoUni4 = Instantiate(currentUnicyclePrefabSelection);
        eskimoUni4.transform.SetParent(eskimoPHUni4.transform, false);
        hipster4 = Instantiate(hipsterPrefab4);
        hipster4.transform.SetParent(hipsterPHChar4.transform, false);
        hipsterUni4 = Instantiate(currentUnicyclePrefabSelection);
        hipsterUni4.transform.SetParent(hipsterPHUni4.transform, false);
        // If a placeholder field is unassigned, reading its transform throws after the model has
        // already been instantiated. That model is left at the scene root and every later entry is
        // skipped.
        tennis4 = Instantiate(tennisPrefab4);
        tennis4.transform.SetParent(tennisPHChar4.transform, false);
        tennisUni4 = Instantiate(currentUnicyclePrefabSelection);
        tennisUni4.transform.SetParent(tennisPHUni4.transform, false);
        plumber4 = Instantiate(plumberPrefab4);
        plumber4.transform.SetParent(plumberPHChar4.transform, false);
        plumberUni4 = Instantiate(currentUnicyclePrefabSelection);
        plumberUni4.transform.SetParent(plumberPHUni4.transform, false);
        godfather4 = Instantiate(godfatherPrefab4);
        godfather4.transform.SetParent(godfatherPHChar4.transform, false);
        godfatherUni4 = Instantiate(currentUnicyclePrefabSelection);
        godfatherUni4.transform.SetParent(godfatherPHUni4.transform, false);
        lumberjack4 = Instantiate(lumberjackPrefab4);
        lumberjack4.transform.SetParent(lumberjackPHChar4.transform, false);
        lumberjackUni4 = Instantiate(currentUnicyclePrefabSelection);
        lumberjackUni4.transform.SetParent(lumberjackPHUni4.transform, false);
        rockstar4 = Instantiate(rockstarPrefab4);
        rockstar4.transform.SetParent(rockstarPHChar4.transform, false);
        rockstarUni4 = Instantiate(currentUnicyclePrefabSelection);
        rockstarUni4.transform.SetParent(rockstarPHUni4.transform, false);
        pilot4 = Instantiate(pilotPrefab4);
        pilot4.transform.SetParent(pilotPHChar4.transform, false);
        pilotUni4 = Instantiate(currentUnicyclePrefabSelection);
        pilotUni4.transform.SetParent(pilotPHUni4.transform, false);
        stewart4 = Instantiate(stewartPrefab4);
        stewart4.transform.SetParent(stewartPHChar4.transform, false);
        stewartUni4 = Instantiate(currentUnicyclePrefabSelection);
        stewartUni4.transform.SetParent(stewartPHUni4.transform, false);
        police4 = Instantiate(policePrefab4);
        police4.transform.SetParent(policePHChar4.transform, false);
        policeUni4 = Instantiate(currentUnicyclePrefabSelection);
        policeUni4.transform.SetParent(policePHUni4.transform, false);
        fire4 = Instantiate(firePrefab4);
        fire4.transform.SetParent(firePHChar4.transform, false);
        fireUni4 = Instantiate(currentUnicyclePrefabSelection);
        fireUni4.transform.SetParent(firePHUni4.transform, false);
        viking4 = Instantiate(vikingPrefab4);
        viking4.transform.SetParent(vikingPHChar4.transform, false);
        vikingUni4 = Instantiate(currentUnicyclePrefabSelection);
        vikingUni4.transform.SetParent(vikingPHUni4.transform, false);
        mormon4 = Instantiate(mormonPrefab4);
        mormon4.transform.SetParent(mormonPHChar4.transform, false);
        mormonUni4 = Instantiate(currentUnicyclePrefabSelection);
        mormonUni4.transform.SetParent(mormonPHUni4.transform, false);
        hunter4 = Instantiate(hunterPrefab4);
        hunter4.transform.SetParent(hunterPHChar4.transform, false);
        hunterUni4 = Instantiate(currentUnicyclePrefabSelection);
        hunterUni4.transform.SetParent(hunterPHUni4.transform, false);
        sasq4 = Instantiate(sasqPrefab4);
        sasq4.transform.SetParent(sasqPHChar4.transform, false);
        sasqUni4 = Instantiate(currentUnicyclePrefabSelection);
        sasqUni4.transform.SetParent(sasqPHUni4.transform, false);
        // Adding a character needs a prefab field, a character placeholder, a unicycle
        // placeholder, two instance fields and these four lines. The unicycle line uses
        // currentUnicyclePrefabSelection like every other entry.
        grim4 = Instantiate(grimPrefab4);
        grim4.transform.SetParent(grimPHChar4.transform, false);
        grimUni4 = Instantiate(currentUnicyclePrefabSelection);
        grimUni4.transform.SetParent(grimPHUni4.transform, false);
        jack4 = Instantiate(jackPrefab4);
        jack4.transform.SetParent(jackPHChar4.transform, false);
        jackUni4 = Instantiate(currentUnicyclePrefabSelection);
        jackUni4.transform.SetParent(jackPHUni4.transform, false);
        queen4 = Instantiate(queenPrefab4);
        queen4.transform.SetParent(queenPHChar4.transform, false);
        queenUni4 = Instantiate(currentUnicyclePrefabSelection);
        queenUni4.transform.SetParent(queenPHUni4.transform, false);
        king4 = Instantiate(kingPrefab4);
        king4.transform.SetParent(kingPHChar4.transform, false);
        kingUni4 = Instantiate(currentUnicyclePrefabSelection);
        kingUni4.transform.SetParent(kingPHUni4.transform, false);
        lifeguard4 = Instantiate(lifeguardPrefab4);
        lifeguard4.transform.SetParent(lifeguardPHChar4.transform, false);
        lifeguardUni4 = Instantiate(currentUnicyclePrefabSelection);
        lifeguardUni4.transform.SetParent(lifeguardPHUni4.transform, false);
        kona4 = Instantiate(konaPrefab4);
        kona4.transform.SetParent(konaPHChar4.transform, false);
        konaUni4 = Instantiate(currentUnicyclePrefabSelection);
        konaUni4.transform.SetParent(konaPHUni4.transform, false);
        muscles4 = Instantiate(musclesPrefab4);
        muscles4.transform.SetParent(musclesPHChar4.transform, false);
        musclesUni4 = Instantiate(currentUnicyclePrefabSelection);
        musclesUni4.transform.SetParent(musclesPHUni4.transform, false);
        surfer4 = Instantiate(surferPrefab4);
        surfer4.transform.SetParent(surferPHChar4.transform, false);
        surferUni4 = Instantiate(currentUnicyclePrefabSelection);
        surferUni4.transform.SetParent(surferPHUni4.transform, false);
        sharksuit4 = Instantiate(sharksuitPrefab4);
        sharksuit4.transform.SetParent(sharksuitPHChar4.transform, false);
        sharksuitUni4 = Instantiate(currentUnicyclePrefabSelection);
        sharksuitUni4.transform.SetParent(sharksuitPHUni4.transform, false);
        couch4 = Instantiate(couchPrefab4);
        couch4.transform.SetParent(couchPHChar4.transform, false);
        couchUni4 = Instantiate(currentUnicyclePrefabSelection);
        couchUni4.transform.SetParent(couchPHUni4.transform, false);
        flick4 = Instantiate(flickPrefab4);
        flick4.transform.SetParent(flickPHChar4.transform, false);
        flickUni4 = Instantiate(currentUnicyclePrefabSelection);
        flickUni4.transform.SetParent(flickPHUni4.transform, false);
        armchair4 = Instantiate(armchairPrefab4);
        // The armchair's character placeholder field is spelled armchairPhChar4, with a lowercase
        // h, while its unicycle placeholder is armchairPHUni4.
        armchair4.transform.SetParent(armchairPhChar4.transform, false);
        armchairUni4 = Instantiate(currentUnicyclePrefabSelection);
        armchairUni4.transform.SetParent(armchairPHUni4.transform, false);
        binge4 = Instantiate(bingePrefab4);
        binge4.transform.SetParent(bingePHChar4.transform, false);
        bingeUni4 = Instantiate(currentUnicyclePrefabSelection);
        bingeUni4.transform.SetParent(bingePHUni4.transform, false);
        critic4 = Instantiate(criticPrefab4);
        critic4.transform.SetParent(criticPHChar4.transform, false);
        criticUni4 = Instantiate(currentUnicyclePrefabSelection);
        criticUni4.transform.SetParent(criticPHUni4.transform, false);
        actress4 = Instantiate(actressPrefab4);
        actress4.transform.SetParent(actressPHChar4.transform, false);
        actressUni4 = Instantiate(currentUnicyclePrefabSelection);
        actressUni4.transform.SetParent(actressPHUni4.transform, false);
        snork4 = Instantiate(snorkPrefab4);
        snork4.transform.SetParent(snorkPHChar4.transform, false);
        snorkUni4 = Instantiate(currentUnicyclePrefabSelection);
        snorkUni4.transform.SetParent(snorkPHUni4.transform, false);
        tricer4 = Instantiate(tricerPrefab4);
        tricer4.transform.SetParent(tricerPHChar4.transform, false);
        tricerUni4 = Instantiate(currentUnicyclePrefabSelection);
        tricerUni4.transform.SetParent(tricerPHUni4.transform, false);
        sombrero4 = Instantiate(sombreroPrefab4);
        sombrero4.transform.SetParent(sombreroPHChar4.transform, false);
        sombreroUni4 = Instantiate(currentUnicyclePrefabSelection);
        sombreroUni4.transform.SetParent(sombreroPHUni4.transform, false);
        monkey4 = Instantiate(monkeyPrefab4);
        monkey4.transform.SetParent(monkeyPHChar4.transform, false);
        monkeyUni4 = Instantiate(currentUnicyclePrefabSelection);
        monkeyUni4.transform.SetParent(monkeyPHUni4.transform, false);
        saber4 = Instantiate(saberPrefab4);
        saber4.transform.SetParent(saberPHChar4.transform, false);
        saberUni4 = Instantiate(currentUnicyclePrefabSelection);
        saberUni4.transform.SetParent(saberPHUni4.transform, false);
        abe4 = Instantiate(abePrefab4);
        abe4.transform.SetParent(abePHChar4.transform, false);
        abeUni4 = Instantiate(currentUnicyclePrefabSelection);
        abeUni4.transform.SetParent(abePHUni4.transform, false);
        lib4 = Instantiate(libPrefab4);
        lib4.transform.SetParent(libPHChar4.transform, false);
        libUni4 = Instantiate(currentUnicyclePrefabSelection);
        libUni4.transform.SetParent(libPHUni4.transform, false);
        nap4 = Instantiate(napPrefab4);
        nap4.transform.SetParent(napPHChar4.transform, false);
        napUni4 = Instantiate(currentUnicyclePrefabSelection);
        napUni4.transform.SetParent(napPHUni4.transform, false);
        mammoth4 = Instantiate(mammothPrefab4);
        mammoth4.transform.SetParent(mammothPHChar4.transform, false);
        mammothUni4 = Instantiate(currentUnicyclePrefabSelection);
        mammothUni4.transform.SetParent(mammothPHUni4.transform, false);
        pugW4 = Instantiate(pugWPrefab4);
        pugW4.transform.SetParent(pugWPHChar4.transform, false);
        pugWUni4 = Instantiate(currentUnicyclePrefabSelection);
        pugWUni4.transform.SetParent(pugWPHUni4.transform, false);
        horse4 = Instantiate(horsePrefab4);
        horse4.transform.SetParent(horsePHChar4.transform, false);
        horseUni4 = Instantiate(currentUnicyclePrefabSelection);
        // Horse is the last of the 87 entries, and the method returns once its unicycle is
        // parented.
        horseUni4.transform.SetParent(horsePHUni4.transform, false);

    }

}
