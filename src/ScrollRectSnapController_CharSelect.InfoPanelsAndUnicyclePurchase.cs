/*
 * Builds and removes the preview objects shown in the character info panels, closes those panels,
 * and runs the coin and store unlock paths for unicycles and the pig. Every Instantiate method
 * writes the same five shared fields (three pins, one character model, one unicycle) and parents
 * them under fixed placeholders, so DestroySecretUnlockCharPanelObjects has to run before the next
 * Instantiate call. Otherwise the earlier clones lose their references but stay in the scene. The
 * buy handlers start coroutines that wait 0.2 seconds and then either spend 5000 coins and record
 * the unlock, or pass the request to the billing manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour
{
    //Instiate character pins and models
    public void InstantiateSasq(bool calledFromThisScript)
    {
        // The flag picks only the pin source. True clones sasqCurrentPinSelection and false clones
        // sasqPinPrefab. The model and unicycle are built the same way in both cases.
        nameTextCharInfoPanel.text = "Sasquatch";

        if (calledFromThisScript == true)
        {
            // Three separate clones are made from the one source, one for each pin placeholder,
            // because one GameObject can have only one parent.
            secretUnlockCharPanelPin1 = Instantiate(sasqCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(sasqCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(sasqCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(sasqPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(sasqPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(sasqPinPrefab);
        }

        // With worldPositionStays set to false, each clone keeps its local position, rotation and
        // scale and takes them relative to the placeholder. It lines up with the panel slot
        // instead of keeping its world placement.
        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        // The model always comes from sasqPrefab4, whatever the flag says.
        secretUnlockCharPanel4 = Instantiate(sasqPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        // currentUnicyclePrefabSelection is shared by every character method, so the preview shows
        // whichever object that field holds at the moment of the call.
        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the grim sources. Only the display name, the two pin
    /// sources and the model prefab differ.
    /// </summary>
    public void InstantiateGrim(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Grim Reaper";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(grimCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(grimCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(grimCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(grimPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(grimPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(grimPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(grimPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the jack sources and the name "Jack".
    /// </summary>
    public void InstantiateJack(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Jack";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(jackCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(jackCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(jackCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(jackPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(jackPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(jackPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(jackPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the queen sources and the name "Queen".
    /// </summary>
    public void InstantiateQueen(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Queen";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(queenCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(queenCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(queenCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(queenPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(queenPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(queenPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(queenPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the king sources and the name "King".
    /// </summary>
    public void InstantiateKing(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "King";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(kingCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(kingCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(kingCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(kingPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(kingPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(kingPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(kingPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the sharksuit sources. The display name "Shark Man" does
    /// not match the method name, so a search by the shown text will not find this method.
    /// </summary>
    public void InstantiateSharksuit(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Shark Man";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(sharksuitCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(sharksuitCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(sharksuitCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(sharksuitPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(sharksuitPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(sharksuitPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(sharksuitPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the couch sources and the name "Couch Potato".
    /// </summary>
    public void InstantiateCouch(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Couch Potato";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(couchCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(couchCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(couchCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(couchPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(couchPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(couchPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(couchPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the flick sources. The shown name is "Chick Flix".
    /// </summary>
    public void InstantiateFlick(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Chick Flix";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(flickCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(flickCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(flickCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(flickPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(flickPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(flickPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(flickPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the armchair sources and the name "Armchair QB".
    /// </summary>
    public void InstantiateArmchair(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Armchair QB";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(armchairCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(armchairCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(armchairCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(armchairPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(armchairPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(armchairPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(armchairPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the binge sources and the name "Binge Watcher".
    /// </summary>
    public void InstantiateBinge(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Binge Watcher";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(bingeCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(bingeCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(bingeCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(bingePinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(bingePinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(bingePinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(bingePrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the critic sources and the name "Film Critic".
    /// </summary>
    public void InstantiateCritic(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Film Critic";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(criticCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(criticCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(criticCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(criticPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(criticPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(criticPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(criticPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }
    /// <summary>
    /// Same steps as InstantiateSasq with the actress sources and the name "Best Actress". Any new
    /// character method has to fill all five shared fields, so that the destroy method below
    /// removes everything it created.
    /// </summary>
    public void InstantiateActress(bool calledFromThisScript)
    {
        nameTextCharInfoPanel.text = "Best Actress";

        if (calledFromThisScript == true)
        {
            secretUnlockCharPanelPin1 = Instantiate(actressCurrentPinSelection);
            secretUnlockCharPanelPin2 = Instantiate(actressCurrentPinSelection);
            secretUnlockCharPanelPin3 = Instantiate(actressCurrentPinSelection);
        }
        else
        {
            secretUnlockCharPanelPin1 = Instantiate(actressPinPrefab);
            secretUnlockCharPanelPin2 = Instantiate(actressPinPrefab);
            secretUnlockCharPanelPin3 = Instantiate(actressPinPrefab);
        }

        secretUnlockCharPanelPin1.transform.SetParent(secretUnlockCharPanelPHPin1.transform, false);
        secretUnlockCharPanelPin2.transform.SetParent(secretUnlockCharPanelPHPin2.transform, false);
        secretUnlockCharPanelPin3.transform.SetParent(secretUnlockCharPanelPHPin3.transform, false);

        secretUnlockCharPanel4 = Instantiate(actressPrefab4);
        secretUnlockCharPanel4.transform.SetParent(secretUnlockCharPanelPHChar4.transform, false);

        secretUnlockCharPanelUni4 = Instantiate(currentUnicyclePrefabSelection);
        secretUnlockCharPanelUni4.transform.SetParent(secretUnlockCharPanelPHUni4.transform, false);
    }

    //Destroy character pins and models
    public void DestroySecretUnlockCharPanelObjects()
    {
        // Unity's Destroy takes effect at the end of the frame, and the fields are not cleared
        // here. Until the next Instantiate call they point at destroyed objects, which Unity
        // compares as equal to null.
        Destroy(secretUnlockCharPanelPin1);
        Destroy(secretUnlockCharPanelPin2);
        Destroy(secretUnlockCharPanelPin3);

        Destroy(secretUnlockCharPanel4);
        Destroy(secretUnlockCharPanelUni4);
    }

    //Close info panel buttons
    public void PigInfoPanelCloseButtonPress()
    {
        // The pig panel keeps its own five preview fields, separate from the secret unlock panel.
        // They are destroyed here before the panel is hidden, so reopening it does not stack
        // duplicate previews.
        Destroy(pigPanelPin1);
        Destroy(pigPanelPin2);
        Destroy(pigPanelPin3);

        Destroy(pigPanel4);
        Destroy(pigPanelUni4);

        // Hiding the panel and showing the character-select close button again returns control to
        // the selector screen.
        pigInfoPanel.SetActive(false);
        charSelectCloseButton.SetActive(true);
    }
    public void UnicycleInfoPanelCloseButtonPress()
    {
        // Clearing this flag first marks the unicycle question-mark view as closed before the
        // interface elements come back.
        pressedUnicycleQuestionMarkButton = false;

        // The unicycle info panel has a single preview object, so only that one clone needs
        // destroying.
        Destroy(unicycleInfoPanelUni4);

        // Turns off the overlay and brings back each element it covered: the start button, both
        // score texts, the plus button, the character selector and the screenshot button.
        canvasOverlay.SetActive(false);
        startButton.SetActive(true);
        scoreText.SetActive(true);
        scoreText1.SetActive(true);
        plusButton.SetActive(true);
        charSelectorButton.SetActive(true);
        unicycleInfoPanel.SetActive(false);
        charSelectCloseButton.SetActive(true);
        screenshotButtonUniInfoPanel.SetActive(true);

        // Sets the x and y scale of charCountText back to 1. The Vector2 is widened to a Vector3
        // with z set to 0.
        charCountText.transform.localScale = new Vector2(1, 1);
    }
    public void SecretUnlockCharInfoPanelCloseButtonPress()
    {
        // The preview clones are destroyed before the panel is hidden, matching the order of the
        // pig close handler.
        DestroySecretUnlockCharPanelObjects();
        secretUnlockCharInfoPanel.SetActive(false);
        charSelectCloseButton.SetActive(true);
    }

    //Buy buttons
    public void CashInCoinsForUnicycleButtonPress()
    {
        // The coroutine is started by its string name, so renaming CashInCoinsForUnicycle without
        // changing this string stops it from starting.
        StartCoroutine("CashInCoinsForUnicycle");
    }
    /// <summary>
    /// Coroutine behind the coin unlock. It hides the three panel buttons first, so a second tap
    /// cannot start another cash-in during the 0.2 second pause. Update turns them back on, or
    /// leaves the close buttons of the owned unicycle, once the flag is cleared.
    /// </summary>
    IEnumerator CashInCoinsForUnicycle()
    {
        // The flag stays true through the pause and the coin check, and both outcome branches
        // clear it.
        pressedCashInCoinsForUnicycleButton = true;

        cashInCoinsForUnicycleButton.SetActive(false);
        buyUnicycleButton.gameObject.SetActive(false);
        unicycleInfoPanelCloseButton.SetActive(false);

        // The coin check and deduction run only after this 0.2 second pause, one time for each
        // started coroutine.
        yield return new WaitForSeconds(0.2f);

        // The price is 5000 coins and the comparison is inclusive. With 6200 coins the player is
        // left with 1200. With exactly 5000 the player is left with 0. With 4999 the else branch
        // runs and nothing is deducted.
        if (CoinStuff.coinCount >= 5000)
        {
            CoinStuff.coinCount -= 5000;
            // The reduced balance is saved and the coin display refreshed before the unlock is
            // recorded, so the spend is stored even if later steps fail.
            CoinStuff.CoinStuffSave();
            coinTextRef.CoinTextUpdate(CoinStuff.coinCount);

            // PlayClipAtPoint makes a temporary audio source at the player's position, so the
            // sound does not depend on any AudioSource on this object.
            AudioSource.PlayClipAtPoint(cashInButtonPressSound, playerTransform.position);

            //Unlock item
            if (unicycleButtonNumber == 1)
            {
                // Button number 1 unlocks slot 1 of lockedUnicycleArray together with the wooden
                // unicycle key, and number 2 unlocks slot 2 together with the golden key. Setting
                // a slot to 1 marks it as unlocked.
                lockedUnicycleArray[1] = 1;
                PlayerPrefs.SetInt("TryItOutWoodenUni", 2);
            }
            if (unicycleButtonNumber == 2)
            {
                lockedUnicycleArray[2] = 1;
                PlayerPrefs.SetInt("TryItOutGoldenUni", 2);
            }

            // PlayerPrefs.Save writes the keys set above to storage now instead of waiting for the
            // application to quit.
            PlayerPrefs.Save();

            // Runs after lockedUnicycleArray has been updated, so the save includes the new entry.
            SerializeUnicycleSave();

            pressedCashInCoinsForUnicycleButton = false;

            // Clears the price or lock text on the unicycle info panel once the item has been paid
            // for.
            textUnicycleInfoPanel4.text = String.Empty;
        }
        else
        {
            // When coins are short, a native dialog explains how to get more. The balance is left
            // untouched, and the flag is cleared so the hidden buttons can come back.
            AndroidMessage.Create("Not Enough Coins", ("You need more coins to unlock that!" + "\n" + "You can get more coins by playing, watching ads, getting Greedy Pig, or purchasing coins from the + menu."));
            pressedCashInCoinsForUnicycleButton = false;
        }

        // Ends the coroutine one frame later. Nothing after this depends on that extra frame.
        yield return null;
    }
    public void BuyUnicycleButtonPress()
    {
        // Also started by string name, so this string has to match the coroutine method's name
        // exactly.
        StartCoroutine("BuyUnicycleButtonPressAndPause");
    }
    IEnumerator BuyUnicycleButtonPressAndPause()
    {
        // Hides the same three buttons as the coin path, but pressedCashInCoinsForUnicycleButton
        // is not set on this path.
        cashInCoinsForUnicycleButton.SetActive(false);
        buyUnicycleButton.gameObject.SetActive(false);
        unicycleInfoPanelCloseButton.SetActive(false);

        yield return new WaitForSeconds(0.2f);

        // The preloader is shown and hidden in the same frame, with no yield between the two calls
        // and the purchase call.
        AndroidNativeUtility.ShowPreloader("Working", "Please wait just a moment.");
        // Button number 1 requests the WoodenUni product and 2 requests GoldenUni. Any other value
        // requests nothing, but the preloader is still shown and hidden.
        switch (unicycleButtonNumber)
        {
            case 1:
                GameBillingManagerExamplePelranix.purchase(GameBillingManagerExamplePelranix.WoodenUni);
                break;
            case 2:
                GameBillingManagerExamplePelranix.purchase(GameBillingManagerExamplePelranix.GoldenUni);
                break;
        }
        AndroidNativeUtility.HidePreloader();

        yield return null;
    }
    public void BuyPigButtonnPress()
    {
        StartCoroutine("BuyPigButtonnPressAndPause");
    }
    IEnumerator BuyPigButtonnPressAndPause()
    {
        // No buttons are hidden on the pig path. Only the 0.2 second pause comes before the
        // purchase request.
        yield return new WaitForSeconds(0.2f);

        AndroidNativeUtility.ShowPreloader("Working", "Please wait just a moment.");
        // Requests the Pig product from the billing manager while the preloader is up.
        GameBillingManagerExamplePelranix.purchase(GameBillingManagerExamplePelranix.Pig);
        AndroidNativeUtility.HidePreloader();

        // The character save and the coin save run right after the purchase call returns, in the
        // same frame. They do not wait for any later purchase result.
        SerializeCharacterSave();
        CoinStuff.CoinStuffSave();

        yield return null;
    }
    /// <summary>
    /// Uses the same string-based start as the other buy buttons. The name has to match an
    /// IEnumerator method on this class, or the coroutine does not run.
    /// </summary>
    public void BuyStandardCharacterButtonPress()
    {
        StartCoroutine("BuyStandardCharacterButtonPressAndPause");
    }
}
