/*
 * Handles the character-select screen's play button and the question-mark buttons shown on locked
 * characters and unicycles. The play button waits 0.2 seconds through Invoke, then writes the
 * character and unicycle choices through the Serialize methods and loads Scene1. Each
 * question-mark handler hides the selector's own controls and switches on unicycleButtonNumber or
 * minButtonNumber to open an info panel. The Instantiate methods fill those panels by cloning pin,
 * character and unicycle prefabs into the panel's placeholder transforms. The secret-character
 * methods all write the same secretUnlockCharPanel fields, so each call replaces the references
 * left by the previous one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour
{
    public void CharSelectorPlayButtonPress()
    {
        // Invoke finds the method by its string name, so renaming
        // CharSelectorPlayButtonPressAndPause without changing this string makes the call fail at
        // run time rather than at compile time, and the play button then does nothing.
        Invoke("CharSelectorPlayButtonPressAndPause", 0.2f);
    }

    /// <summary>
    /// Runs 0.2 seconds after the play press. Every save is requested before the scene load. The
    /// character index in minButtonNumber is written unconditionally, while the unicycle choice and
    /// its data are written only when lockedUnicycleArray holds 1 at unicycleButtonNumber.
    /// </summary>
    void CharSelectorPlayButtonPressAndPause()
    {

        // No lock check guards the character choice, so whatever index minButtonNumber holds at
        // this moment is what gets saved.
        SerializeCharacterSelectionSave(minButtonNumber);

        // Only save unicycle to file if it is unlocked!
        if (lockedUnicycleArray[unicycleButtonNumber] == 1)
        {
            // lockedUnicycleArray must have an entry at unicycleButtonNumber. If it does not, the
            // test above throws IndexOutOfRangeException after the character selection is saved
            // but before any other save or the scene load.
            SerializeUnicycleSelectionSave(unicycleButtonNumber);
            SerializeUnicycleStuffSave(unicycleButtonNumber);
        }

        // Cleared while this object is still alive. The rest of the method keeps running after
        // LoadScene, so the order of this line relative to the load does not cut it off.
        charSelectorOpen = false;
        // SerializeCharacterStuffSave takes the same index as the selection save above.
        // SerializeCharacterSave and SerializeUnicycleSave take no argument and write whatever
        // class state they read.
        SerializeCharacterStuffSave(minButtonNumber);
        SerializeCharacterSave();
        SerializeUnicycleSave();
        // In Unity, LoadScene replaces the current scene at the next frame rather than
        // immediately, so the assignments below still run on this instance within the same call.
        SceneManager.LoadScene("Scene1");

        // The unicycle is remembered only under the same unlock test as its save. For example, if
        // the selected unicycle's entry is 0, previousUnicycleSelection keeps the value it had
        // before this press.
        previousCharacterSelection = minButtonNumber;
        // Only save unicycle to file if it is unlocked!
        if (lockedUnicycleArray[unicycleButtonNumber] == 1)
        {
            previousUnicycleSelection = unicycleButtonNumber;
        }

    }

    // Tapping on a question mark of a locked unicycle should have it open
    // a panel, and the panel will give the option to unlock by cashing in coins or by IAP purchase.
    public void UnicycleQuestionMarkButtonPress()
    {

        // Records that the unicycle info panel was opened through this button. Nothing in this
        // method reads the flag back.
        pressedUnicycleQuestionMarkButton = true;

        // The coin display is refreshed from CoinStuff.coinCount before the panel appears, because
        // the panel offers coins as one way to unlock.
        coinTextRef.CoinTextUpdate(CoinStuff.coinCount);

        // Swaps the selector's own controls for the two unlock choices: the question mark and
        // close buttons are hidden, and the coin cash-in and buy buttons are shown.
        unicycleQuestionMarkButton.gameObject.SetActive(false);
        charSelectCloseButton.SetActive(false);
        cashInCoinsForUnicycleButton.SetActive(true);
        buyUnicycleButton.gameObject.SetActive(true);

        // Scaling to zero hides the count text while its GameObject stays active, unlike the
        // SetActive calls around it.
        charCountText.rectTransform.localScale = new Vector2(0f, 0f);

        screenshotButtonUniInfoPanel.SetActive(false);

        // canvasOverlay is turned on, and the main-screen controls behind it are turned off.
        canvasOverlay.SetActive(true);
        startButton.SetActive(false);
        scoreText.SetActive(false);
        scoreText1.SetActive(false);
        plusButton.SetActive(false);
        charSelectorButton.SetActive(false);

        // Only unicycle numbers 1 and 2 have a case. Any other number keeps the control changes
        // made above but opens no info panel and sets no price.
        switch (unicycleButtonNumber)
        {

            case 1:
                // Case 1 fills the shared info panel's name and four text lines, clones
                // woodenUniPrefab4 under the panel's unicycle placeholder, and shows a price.
                unicycleInfoPanel.SetActive(true);
                nameTextUnicycleInfoPanel.text = "Old School";
                textUnicycleInfoPanel1.text = "Turn back time";
                textUnicycleInfoPanel2.text = "Things moved slower";
                textUnicycleInfoPanel3.text = "Life was easier";
                textUnicycleInfoPanel4.text = "Get with 5000 coins or purchase";

                unicycleInfoPanelUni4 = Instantiate(woodenUniPrefab4);
                // Passing false to SetParent keeps the clone's local position, rotation and scale
                // relative to the placeholder, so the clone sits where the placeholder is laid
                // out. Each press makes a new clone, and unicycleInfoPanelUni4 refers to the
                // newest one.
                unicycleInfoPanelUni4.transform.SetParent(unicycleInfoPanelPHUni4.transform, false);
                if (localPriceWoodenUni != null)
                {
                    // A non-null localPriceWoodenUni is shown as it is. Null falls back to the
                    // fixed "$1.99" label.
                    buyUnicyclePriceText.text = localPriceWoodenUni;
                }
                else
                {
                    buyUnicyclePriceText.text = "$1.99";
                }
                // to correct for Chinese numbers that can look like prices
                // and for some countries that are still x.99
                if (localPriceWoodenUni != null && localPriceWoodenUni.Contains("0.99") && localPriceWoodenUni.Contains("$"))
                {
                    // This rewrite runs after the label has already been set, so it changes only
                    // the stored field, and the label shows the new value the next time case 1
                    // runs. Example: "$0.99" contains both "0.99" and "$", so it becomes "1.99 $".
                    // "$10.99" also matches because it contains "0.99".
                    localPriceWoodenUni = "1.99 $";
                }
                break;

            case 2:
                unicycleInfoPanel.SetActive(true);
                nameTextUnicycleInfoPanel.text = "Midas Touch";
                textUnicycleInfoPanel1.text = "Get that golden touch";
                textUnicycleInfoPanel2.text = "Everything you juggle";
                textUnicycleInfoPanel3.text = "Turns to gold";
                textUnicycleInfoPanel4.text = "Get with 5000 coins or purchase";

                // Case 2 follows the same steps as case 1, using goldenUniPrefab4 and
                // localPriceGoldenUni. Both cases write unicycleInfoPanelUni4 under the same
                // placeholder, so they differ only in prefab, texts and price field.
                unicycleInfoPanelUni4 = Instantiate(goldenUniPrefab4);
                unicycleInfoPanelUni4.transform.SetParent(unicycleInfoPanelPHUni4.transform, false);
                if (localPriceGoldenUni != null)
                {
                    buyUnicyclePriceText.text = localPriceGoldenUni;
                }
                else
                {
                    buyUnicyclePriceText.text = "$1.99";
                }
                // to correct for Chinese numbers that can look like prices
                // and for some countries that are still x.99
                if (localPriceGoldenUni != null && localPriceGoldenUni.Contains("0.99") && localPriceGoldenUni.Contains("$"))
                {
                    // A null golden price skips this rewrite, so the "$1.99" fallback is also what
                    // shows on later opens.
                    localPriceGoldenUni = "1.99 $";
                }

                break;

        }

    }

    /// <summary>
    /// Opens the info panel for the locked character at minButtonNumber. Index 2 uses the pig panel
    /// with a store price. Every other listed index opens secretUnlockCharInfoPanel after an
    /// Instantiate method called with true. Unlike the unicycle handler, this one changes neither
    /// the main-screen controls nor the coin text.
    /// </summary>
    public void CharSelectQuestionMarkButtonPress()
    {

        questionMarkButton.gameObject.SetActive(false);
        charSelectCloseButton.SetActive(false);

        // An index with no case, for example 3 or 66, only hides the question mark and close
        // buttons and opens nothing.
        switch (minButtonNumber)
        {

            case 2:
                // The clones are built before the panel is activated, so they are already under
                // its placeholders when it first shows.
                InstantiatePig();
                pigInfoPanel.SetActive(true);
                if (localPricePig!= null)
                {
                    // Same price rule as the unicycles: a non-null localPricePig is shown as it
                    // is, and null falls back to "$2.99".
                    buyPigPriceText.text = localPricePig;
                }
                else
                {
                    buyPigPriceText.text = "$2.99";
                }

                // to correct for Chinese numbers that can look like prices
                // and for some countries that are still x.99
                if (localPricePig != null && localPricePig.Contains("0.99") && localPricePig.Contains("$"))
                {
                    // Example: "$0.99" becomes "2.99 $". buyPigPriceText was set above, so it
                    // keeps the old string until case 2 runs again.
                    localPricePig = "2.99 $";
                }

                break;
            case 11:
                // All secret characters share one panel and one name label. The Instantiate method
                // sets the name and creates new clones for the three pins, the character and the
                // unicycle before the panel is shown.
                InstantiateYeti(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 28:
                InstantiateSheriff(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 51:
                InstantiateGodfather(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 52:
                InstantiateLumberjack(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 53:
                InstantiateRockstar(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 54:
                InstantiatePilot(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 55:
                InstantiateStewart(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 56:
                InstantiatePolice(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 57:
                InstantiateFire(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 58:
                InstantiateViking(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 59:
                InstantiateMormon(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 60:
                InstantiateHunter(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 61:
                InstantiateSasq(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 62:
                InstantiateGrim(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 63:
                InstantiateJack(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 64:
                InstantiateQueen(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 65:
                InstantiateKing(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 70:
                // Indices 70 to 76 follow the same pattern as 51 to 65. Each calls its own
                // Instantiate method with true, then shows the shared secret panel.
                InstantiateSharksuit(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 71:
                InstantiateCouch(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 72:
                InstantiateFlick(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 73:
                InstantiateArmchair(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 74:
                InstantiateBinge(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 75:
                InstantiateCritic(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;
            case 76:
                InstantiateActress(true);
                secretUnlockCharInfoPanel.SetActive(true);
                break;

        }

    }

    public void InstantiatePig()
    {

        // Three separate clones of one pin source go to the three pin placeholders. Each clone is
        // its own object, so changing one does not change the others.
        pigPanelPin1 = Instantiate(pigCurrentPinSelection);
        pigPanelPin2 = Instantiate(pigCurrentPinSelection);
        pigPanelPin3 = Instantiate(pigCurrentPinSelection);
        pigPanelPin1.transform.SetParent(pigPanelPHPin1.transform, false);
        pigPanelPin2.transform.SetParent(pigPanelPHPin2.transform, false);
        pigPanelPin3.transform.SetParent(pigPanelPHPin3.transform, false);

        // pigPrefab4 and uniPrefab4 go to the character and unicycle placeholders. The pig panel
        // uses its own pigPanel fields rather than the shared secretUnlock ones, and it creates
        // new clones on every call.
        pigPanel4 = Instantiate(pigPrefab4);
        pigPanel4.transform.SetParent(pigPanelPHChar4.transform, false);

        pigPanelUni4 = Instantiate(uniPrefab4);
        pigPanelUni4.transform.SetParent(pigPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 11. Every secret-character method below follows this pattern: set
    /// nameTextCharInfoPanel, clone the pin three times, clone the character prefab, and clone
    /// currentUnicyclePrefabSelection, parenting each clone to its placeholder. True picks
    /// yetiCurrentPinSelection as the pin source and false picks yetiPinPrefab. Every call in this
    /// file passes true.
    /// </summary>
    public void InstantiateYeti(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Snowcones";

        // The branch chooses only the pin source. All three pin fields are assigned on both paths
        // before the SetParent calls below use them.
        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(yetiCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(yetiCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(yetiCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(yetiPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(yetiPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(yetiPinPrefab);
        }
        // Passing false to SetParent keeps each pin's local layout relative to its placeholder
        // rather than its world position.
        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(yetiPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        // The unicycle comes from currentUnicyclePrefabSelection rather than a fixed prefab, so
        // the panel shows the character on whichever unicycle that field holds when the question
        // mark is pressed.
        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 28. Because it assigns the same secretUnlockCharPanel fields as the yeti
    /// method, calling it afterwards leaves only this call's clones referenced by those fields.
    /// </summary>
    public void InstantiateSheriff(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Sheriff Joe";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(sheriffCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(sheriffCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(sheriffCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(sheriffPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(sheriffPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(sheriffPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(sheriffPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 51. The label text is set before any cloning, so the name updates even if
    /// a later Instantiate call fails.
    /// </summary>
    public void InstantiateGodfather(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Mobster";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(godfatherCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(godfatherCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(godfatherCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(godfatherPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(godfatherPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(godfatherPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(godfatherPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 52. The flag selects lumberjackCurrentPinSelection when true and
    /// lumberjackPinPrefab when false. The character and unicycle clones are the same on both
    /// paths.
    /// </summary>
    public void InstantiateLumberjack(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Lumberjack";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(lumberjackCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(lumberjackCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(lumberjackCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(lumberjackPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(lumberjackPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(lumberjackPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(lumberjackPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 53. It uses rockstarPrefab4 for the character and the shared unicycle
    /// selection for the wheel.
    /// </summary>
    public void InstantiateRockstar(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Rockstar";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(rockstarCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(rockstarCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(rockstarCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(rockstarPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(rockstarPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(rockstarPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(rockstarPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 54. This method and the next one, for index 55, write the same fields, so
    /// opening one after the other leaves only the second set of clones referenced.
    /// </summary>
    public void InstantiatePilot(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Pilot";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(pilotCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(pilotCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(pilotCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(pilotPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(pilotPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(pilotPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(pilotPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 55. It sets the label to "Flight Attendant" and builds the same three
    /// pins, character and unicycle clones as the others.
    /// </summary>
    public void InstantiateStewart(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Flight Attendant";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(stewartCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(stewartCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(stewartCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(stewartPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(stewartPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(stewartPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(stewartPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 56. The three pins come from a single source object, so all three show
    /// the same pin.
    /// </summary>
    public void InstantiatePolice(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Captain Traffic";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(policeCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(policeCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(policeCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(policePinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(policePinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(policePinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(policePrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 57. Its label is "Wheezy", while its fields and prefabs use the fire
    /// prefix.
    /// </summary>
    public void InstantiateFire(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Wheezy";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(fireCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(fireCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(fireCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(firePinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(firePinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(firePinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(firePrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 58. Its label is "Leif", while its fields and prefabs use the viking
    /// prefix.
    /// </summary>
    public void InstantiateViking(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Leif";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(vikingCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(vikingCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(vikingCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(vikingPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(vikingPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(vikingPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(vikingPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 59. Its label is "Salesman", while its fields and prefabs use the mormon
    /// prefix.
    /// </summary>
    public void InstantiateMormon(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Salesman";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(mormonCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(mormonCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(mormonCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(mormonPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(mormonPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(mormonPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(mormonPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }

    /// <summary>
    /// Reached from index 60. Like every method above, it creates new clones on each call and keeps
    /// only the newest ones in the shared secretUnlockCharPanel fields.
    /// </summary>
    public void InstantiateHunter(bool calledFromThisScript)
    {

        nameTextCharInfoPanel.text = "Hunter";

        if (calledFromThisScript)
        {
            secretUnlockCharPanelPin1 = Instantiate(hunterCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(hunterCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(hunterCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(hunterPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(hunterPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(hunterPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(hunterPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);

    }
}
