/*
 * Runs the game-over panel's extras: a screen announcing a secret character unlocked during the
 * run, a rewarded video with a reward animation, a free-gift claim, and the navigation buttons
 * that are hidden while the ad is handled. SecretUnlockedPanelShow reads per-run unlock flags on
 * Loader and writes the unlock straight into static character-select state, then calls its save
 * methods. WatchVideoButtonPress hides navigation, starts the ad and hands the outcome to
 * HandleShowResult, which restores audio and runs WatchedAdAnimation. FreeGiftButtonPress stores
 * the claim time in PlayerPrefs and restarts the repeating gift timer check. PrizeMachineCheck
 * picks which coin option to show from the current coin count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public partial class GameOverPanelController : MonoBehaviour {
    //Controller for the New GameOverPanel. Turns everything on and off.

    void SecretUnlockedPanelShow()
    {
        // Builds the unlock screen on top of the character-select canvas. A duplicate camera is
        // switched on, and the select canvas and its background are shown with the
        // GraphicRaycaster enabled so its buttons receive clicks. The normal carousel, its
        // character count, its close button and the game-over canvas are hidden, so only the
        // unlock info can be used.
        mainCameraDuplicate.gameObject.SetActive(true);
        charSelectCanvas.SetActive(true);
        charSelectCanvasCloseButton.SetActive(false);
        charSelectCanvas.GetComponent<GraphicRaycaster>().enabled = true;
        charSelect.SetActive(false);
        // Hides the game-over canvas; TurnCanvasBackOnBackup is the matching call that shows it
        // again.
        canvas.SetActive(false);
        charSelectBackgroundImage.SetActive(true);
        charSelectCharCount.SetActive(false);
        screenshotButton.SetActive(true);
        // The branches form one else-if chain, so only the first flag that is true is handled in a
        // call. For example, if both the yeti and sheriff flags are set, only the yeti is
        // announced and saved, and the sheriff branch is not reached in that call. If no flag is
        // set, the canvas setup above still runs, but no sound, info panel or save happens.
        if (Loader.secretYetiUnlockedThisPlay)
        {
            // PlayClipAtPoint plays the clip from a temporary source placed at the player's world
            // position, so it does not need an AudioSource on this object. Each branch has its own
            // clip field.
            AudioSource.PlayClipAtPoint(yetiClip, player.position);
            // The info panel is shown with the unlock-specific close button, and its ordinary
            // close button is hidden, so the player leaves through secretUNLOCKEDCloseButton.
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            // The preview is created through the ScrollRectSnapController_CharSelectRef reference,
            // while the unlock state below is written through static members on
            // ScrollRectSnapController_CharSelect. Both must refer to the same character. The
            // argument is false in every branch.
            ScrollRectSnapController_CharSelectRef.InstantiateYeti(false);
            // Name, headline and condition are fixed strings in each branch. Changing how a
            // character is earned elsewhere does not update this text.
            nameTextCharInfoPanel.text = "Snowcones";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Shot the yeti";
            // Records on this instance that an unlock happened in this run. It is set in every
            // branch and is not cleared anywhere in this method.
            secretCharWasUnlockedThisPlay = true;
            ScrollRectSnapController_CharSelect.lockedArray[11] = 1;                 //Sets unlocked variables... [11]... etc etc
            // previousCharacterSelection and both indexed save calls use the same index as
            // lockedArray, 11 in this branch. A new branch must keep all four uses in step, or the
            // unlock flag, the selection and the saved data would name different characters.
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 11;
            // The static fields are set before the three save calls, so any of them that reads
            // lockedArray or previousCharacterSelection sees the new values.
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(11);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(11);
        }
        else if (Loader.secretSheriffUnlockedThisPlay)
        {
            // Reached only when the yeti flag is false. The body mirrors the yeti branch with its
            // own clip, preview method, texts and index 28.
            AudioSource.PlayClipAtPoint(sheriffClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateSheriff(false);
            nameTextCharInfoPanel.text = "Sheriff Joe";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Ran into police car";
            secretCharWasUnlockedThisPlay = true;
            ScrollRectSnapController_CharSelect.lockedArray[28] = 1;                 //Sets unlocked variables... [28]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 28;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(28);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(28);
        }
        else if (Loader.secretGodfatherUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(godfatherClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateGodfather(false);
            nameTextCharInfoPanel.text = "Mobster";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Shot 1000 people";
            secretCharWasUnlockedThisPlay = true;

            // From here the indices rise from 51 in chain order up to 65 in the King branch. The
            // chain then continues at 70, so 66 to 69 are not set by any branch of this method.
            ScrollRectSnapController_CharSelect.lockedArray[51] = 1;                 //Sets unlocked variables... [51]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 51;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(51);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(51);
        }
        else if (Loader.secretLumberjackUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(lumberjackClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateLumberjack(false);
            nameTextCharInfoPanel.text = "Lumberjack";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Killed 500 trees";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[52] = 1;                 //Sets unlocked variables... [52]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 52;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(52);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(52);
        }
        else if (Loader.secretRockstarUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(rockstarClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateRockstar(false);
            nameTextCharInfoPanel.text = "Rockstar";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Got 50 Jumps";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[53] = 1;                 //Sets unlocked variables... [53]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 53;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(53);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(53);
        }
        else if (Loader.secretPilotUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(pilotClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiatePilot(false);
            nameTextCharInfoPanel.text = "Pilot";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Airplane crashed 1x";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[54] = 1;                 //Sets unlocked variables... [54]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 54;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(54);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(54);
        }
        else if (Loader.secretStewartUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(stewartClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateStewart(false);
            nameTextCharInfoPanel.text = "Flight Attendant";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Airplane crashed 10x";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[55] = 1;                 //Sets unlocked variables... [55]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 55;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(55);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(55);
        }
        else if (Loader.secretPoliceUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(policeClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiatePolice(false);
            nameTextCharInfoPanel.text = "Captain Traffic";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Ran into 25 cars";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[56] = 1;                 //Sets unlocked variables... [56]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 56;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(56);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(56);
        }
        else if (Loader.secretFireUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(fireClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateFire(false);
            nameTextCharInfoPanel.text = "Wheezy";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Ran into 25 hydrants";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[57] = 1;                 //Sets unlocked variables... [57]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 57;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(57);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(57);
        }
        else if (Loader.secretVikingUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(vikingClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateViking(false);
            nameTextCharInfoPanel.text = "Leif";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Died in water 50x";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[58] = 1;                 //Sets unlocked variables... [58]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 58;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(58);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(58);
        }
        else if (Loader.secretMormonUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(mormonClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateMormon(false);
            nameTextCharInfoPanel.text = "Salesman";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Banged on 1000 doors";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[59] = 1;                 //Sets unlocked variables... [59]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 59;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(59);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(59);
        }
        else if (Loader.secretHunterUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(hunterClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateHunter(false);
            nameTextCharInfoPanel.text = "Hunter";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Killed 50 deer";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[60] = 1;                 //Sets unlocked variables... [60]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 60;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(60);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(60);
        }
        else if (Loader.secretSasqUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(sasqClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateSasq(false);
            nameTextCharInfoPanel.text = "Sasquatch";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Shot Sasquatch 10x";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[61] = 1;                 //Sets unlocked variables... [61]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 61;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(61);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(61);
        }
        else if (Loader.secretGrimUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(grimClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateGrim(false);
            nameTextCharInfoPanel.text = "Grim Reaper";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Shot Grim Reaper 20x";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[62] = 1;                 //Sets unlocked variables... [62]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 62;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(62);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(62);
        }
        else if (Loader.secretJackUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(jackClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateJack(false);
            nameTextCharInfoPanel.text = "Jack";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            // The three coin-total unlocks are separate branches in the order Jack, Queen, King. A
            // run that sets more than one of their flags shows and saves only the earliest one
            // here.
            secretUnlockCharInfoPanelQuestionMarksText.text = "1000 coins since install";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[63] = 1;                 //Sets unlocked variables... [63]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 63;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(63);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(63);
        }
        else if (Loader.secretQueenUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(queenClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateQueen(false);
            nameTextCharInfoPanel.text = "Queen";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "10000 coins since install";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[64] = 1;                 //Sets unlocked variables... [64]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 64;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(64);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(64);
        }
        else if (Loader.secretKingUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(kingClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateKing(false);
            nameTextCharInfoPanel.text = "King";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "100000 coins since install";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[65] = 1;                 //Sets unlocked variables... [65]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 65;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(65);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(65);
        }
        else if (Loader.secretSharksuitUnlockedThisPlay)
        {
            // This branch plays jawsClip, and the Flick branch plays oldWomanClip, so a clip's
            // name does not always match its flag's name. Check both when editing a branch.
            AudioSource.PlayClipAtPoint(jawsClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateSharksuit(false);
            nameTextCharInfoPanel.text = "Shark Man";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Killed 10 Surfers";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[70] = 1;                 //Sets unlocked variables... [70]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 70;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(70);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(70);
        }
         else if (Loader.secretCouchUnlockedThisPlay)
        {
            // The ad-count unlocks follow in the order Couch, Flick, Armchair, Binge, Critic, with
            // indices 71 to 75. As with the coin unlocks, only the first set flag in that order is
            // handled per call.
            AudioSource.PlayClipAtPoint(couchClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateCouch(false);
            nameTextCharInfoPanel.text = "Couch Potato";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Watched 3 Ads";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[71] = 1;                 //Sets unlocked variables... [71]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 71;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(71);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(71);
        }
        else if (Loader.secretFlickUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(oldWomanClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateFlick(false);
            nameTextCharInfoPanel.text = "Chick Flix";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Watched 25 Ads";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[72] = 1;                 //Sets unlocked variables... [72]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 72;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(72);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(72);
        }
        else if (Loader.secretArmchairUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(armchairClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateArmchair(false);
            nameTextCharInfoPanel.text = "Armchair QB";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Watched 50 Ads";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[73] = 1;                 //Sets unlocked variables... [73]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 73;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(73);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(73);
        }
        else if (Loader.secretBingeUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(bingeClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateBinge(false);
            nameTextCharInfoPanel.text = "Binge Watcher";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Watched 75 Ads";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[74] = 1;                 //Sets unlocked variables... [74]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 74;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(74);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(74);
        }
        else if (Loader.secretCriticUnlockedThisPlay)
        {
            AudioSource.PlayClipAtPoint(criticClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateCritic(false);
            nameTextCharInfoPanel.text = "Film Critic";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Watched 100 Ads";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[75] = 1;                 //Sets unlocked variables... [75]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 75;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(75);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(75);
        }
        else if (Loader.secretActressUnlockedThisPlay)
        {
            // Last link of the chain. A new secret character needs its own else-if with a flag,
            // clip, preview call, texts and an unused index. Its position in the chain sets its
            // priority when several flags are true at once.
            AudioSource.PlayClipAtPoint(actressClip, player.position);
            secretUnlockCharInfoPanel.SetActive(true);
            secretUNLOCKEDCloseButton.SetActive(true);
            secretUnlockCharInfoPanelCloseButton.SetActive(false);
            ScrollRectSnapController_CharSelectRef.InstantiateActress(false);
            nameTextCharInfoPanel.text = "Best Actress";
            secretUnlockCharInfoPanelNotAvailableText.text = "Unlocked Secret!";
            secretUnlockCharInfoPanelQuestionMarksText.text = "Collected 4 Oscars";
            secretCharWasUnlockedThisPlay = true;

            ScrollRectSnapController_CharSelect.lockedArray[76] = 1;                 //Sets unlocked variables... [76]... etc etc
            ScrollRectSnapController_CharSelect.previousCharacterSelection = 76;
            ScrollRectSnapController_CharSelect.SerializeCharacterSave();
            ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave(76);
            ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave(76);
        }
    }

    /// <summary>
    /// Handles the watch-ad button. loaderRef.WatchedAd runs before ad readiness is checked, so it
    /// is called whether or not an ad is actually shown. pressedWatchAdButton is set before
    /// TurnOffNavigation because that method reads the flag to decide whether prizeMachineOption is
    /// also hidden.
    /// </summary>
    public void WatchVideoButtonPress()
    {
        loaderRef.WatchedAd();
        // The three offer controls are hidden at once, so the button cannot be pressed again while
        // the ad is pending or playing.
        watchAdButton.SetActive(false);
        freeCoinsText.SetActive(false);
        earnByWatchingAnAdOption.SetActive(false);
        pressedWatchAdButton = true;
        TurnOffNavigation();
        // IsReady checks the "rewardedVideo" placement. When it is ready, Show plays the ad and
        // the outcome arrives later in HandleShowResult through the resultCallback in ShowOptions.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions {resultCallback = HandleShowResult};
            Advertisement.Show("rewardedVideo", options);
            // Game music is paused and the global listener muted while the ad plays.
            // HandleShowResult undoes both for each result it handles.
            soundtrackGO.Pause();
            AudioListener.volume = 0f;
        }
        else
        {
            // In this branch the volume and soundtrack are left alone, and the navigation turned
            // off above is turned back on here.
            earnByWatchingAnAdOption.SetActive(false);
            // TurnOnNavigation sees pressedWatchAdButton still true, so it also turns the prize
            // machine option back on and reruns PrizeMachineCheck.
            TurnOnNavigation();
            // Uses the same error text as the skipped and failed ad results.
            AndroidMessage.Create("Uh oh...", "Something went wrong.\nPlease try again.");
        }
    }

    /// <summary>
    /// Receives the ad outcome. Each of the three handled results sets volume to 1, unpauses the
    /// soundtrack and runs WatchedAdAnimation. A finished ad runs it immediately. A skipped or
    /// failed ad first shows the error message and runs it 0.5 seconds later. Navigation is not
    /// turned back on in this method.
    /// </summary>
    void HandleShowResult (ShowResult result)
    {
        if (result == ShowResult.Finished) {
            // Volume goes back to a fixed 1, not to whatever level the listener had before the ad.
            AudioListener.volume = 1f;
            soundtrackGO.UnPause();
            WatchedAdAnimation();
        } else if (result == ShowResult.Skipped) {
            AndroidMessage.Create("Uh oh...", "Something went wrong.\nPlease try again.");
            AudioListener.volume = 1f;
            soundtrackGO.UnPause();
            // Invoke finds WatchedAdAnimation by its name string, so renaming that method breaks
            // this call and the one in the Failed branch without any compile error.
            Invoke("WatchedAdAnimation", 0.5f);

        } else if (result == ShowResult.Failed) {
            AndroidMessage.Create("Uh oh...", "Something went wrong.\nPlease try again.");
            AudioListener.volume = 1f;
            soundtrackGO.UnPause();
            Invoke("WatchedAdAnimation", 0.5f);
        }
    }

    /// <summary>
    /// Hides the leaderboard, settings, screenshot and restart buttons before the ad is shown.
    /// prizeMachineOption is hidden only once the watch-ad button has been pressed.
    /// </summary>
    void TurnOffNavigation()
    {
        leaderboardButton.SetActive(false);
        settingsButton.SetActive(false);
        screenshotButtonGOPanel.SetActive(false);
        restartButton.SetActive(false);
        if (pressedWatchAdButton)
        {
            prizeMachineOption.SetActive(false);
        }
    }

    /// <summary>
    /// Reverses TurnOffNavigation for the four buttons. After a watch-ad press, prizeMachineOption
    /// is first turned on and then PrizeMachineCheck runs, so the final state follows the coin
    /// count. With too few coins, the option is turned off again and coinsToGoOption is shown.
    /// IAPButton is shown only when purchaseBegunOnGameOverPanel is set and is not hidden here.
    /// </summary>
    void TurnOnNavigation()
    {
        leaderboardButton.SetActive(true);
        settingsButton.SetActive(true);
        screenshotButtonGOPanel.SetActive(true);
        restartButton.SetActive(true);
        if (pressedWatchAdButton)
        {
            prizeMachineOption.SetActive(true);
            PrizeMachineCheck();
        }
        if (purchaseBegunOnGameOverPanel)
        {
            IAPButton.SetActive(true);
        }
    }

    /// <summary>
    /// Re-enables the game-over canvas that SecretUnlockedPanelShow hides.
    /// </summary>
    void TurnCanvasBackOnBackup()
    {
        canvas.SetActive(true);
    }

    /// <summary>
    /// Claims the free gift. pressedGiftButton is set first, and the gift button and text are
    /// hidden right after the timer stops, so the claim cannot be started twice from this panel.
    /// </summary>
    public void FreeGiftButtonPress()
    {
        pressedGiftButton = true;
        // The repeating timer check is stopped first so that it cannot run during the claim. The
        // InvokeRepeating below starts it again with a fresh schedule.
        CancelInvoke("GiftTimerCheck");
        freeGiftButton.SetActive(false);
        freeGiftText.SetActive(false);
        // The claim time is stored as the string form of DateTime.ToBinary, which is a long.
        // Reading it back needs long.Parse and then DateTime.FromBinary. PlayerPrefs.Save writes
        // the preferences immediately instead of waiting for the application to quit.
        PlayerPrefs.SetString("lastGiftTime", System.DateTime.Now.ToBinary().ToString());
        PlayerPrefs.Save();

        string mes1 = "Super Mad Cow Sent You a FREE GIFT! :)";
        string mes2 = "Super Mad Cow Loves You <3 FREE GIFT!";
        string mes3 = "Super Mad Cow Is Calling... FREE GIFT!";
        string mes4 = "Super Mad Cow Wants YOU! FREE GIFT!";

        // Random.Range with int arguments excludes the upper bound, so this yields 1 to 4. Values
        // 1, 2 and 3 pick the first three messages and 4 falls to the else branch, giving each
        // message an equal chance. Raising the bound to 6 without adding branches would send both
        // 4 and 5 to mes4.
        int randomNotification = Random.Range(1,5);
        if (randomNotification == 1)
        {
            notificationMessageChosen = mes1;
        } else if (randomNotification == 2)
        {
            notificationMessageChosen = mes2;
        } else if (randomNotification == 3)
        {
            notificationMessageChosen = mes3;
        } else
        {
            notificationMessageChosen = mes4;
        }
        
        // GiftAnimation runs after the message is chosen, so anything it reads from
        // notificationMessageChosen sees this pick.
        GiftAnimation();
        // Restarts GiftTimerCheck after 5 seconds and then every 5 seconds. Because CancelInvoke
        // ran earlier in this method, pressing again does not add a second schedule from here.
        InvokeRepeating("GiftTimerCheck", 5f, 5f);

    }

    /// <summary>
    /// Shows exactly one of the two coin options by comparing the static coin count with
    /// coinsForPrizeMachine, and reaching the threshold exactly counts. For example, with a
    /// threshold of 100, a count of 100 shows the prize machine and 99 shows the coins-to-go
    /// option.
    /// </summary>
    void PrizeMachineCheck()
    {
        if(CoinStuff.coinCount >= coinsForPrizeMachine)
        {
            prizeMachineOption.SetActive(true);
            coinsToGoOption.SetActive(false);
        } else
        {
            coinsToGoOption.SetActive(true);
            prizeMachineOption.SetActive(false);
        }
    }
}
