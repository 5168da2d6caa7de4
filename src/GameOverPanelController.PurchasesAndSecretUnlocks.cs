using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

#if UNITY_ADS
using UnityEngine.Advertisements;
#endif


public partial class GameOverPanelController : MonoBehaviour {

	private void AssignUnicycle (int unicycleSelected)
	{
		if (unicycleSelected == 1) {
			uniSelection4 = woodenUniPrefab4;
			characterNameText.text = "Try Old School!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
		} else if (unicycleSelected == 2) {
			uniSelection4 = goldenUniPrefab4;
			characterNameText.text = "Try Midas Touch!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
		}
		unicycle4 = Instantiate (uniSelection4);
		unicycle4.transform.SetParent (unicyclePH4GOChar.transform, false);
		SetLayerPMRecursively (unicyclePHObject, 10);
	}

	void PlayAudio ()
	{
		unlockedPlayerAudioSource.Play ();
	}

	void SetLayerPMRecursively(GameObject gameobj, int layerNumber){
		if (gameobj == null)
			return;
		foreach (Transform transform in gameobj.GetComponentsInChildren<Transform>(true)) {
			transform.gameObject.layer = layerNumber;
		}
	}

	public void TryItOutUnicycleButtonPress ()
	{
		tryItOutUnicycleButton.SetActive (false);
		if (tryItOutUnicycleSelection == 1) {
			PlayerPrefs.SetInt ("TryItOutWoodenUni", 1);
		} else if (tryItOutUnicycleSelection == 2) {
			PlayerPrefs.SetInt ("TryItOutGoldenUni", 1);
		}
		PlayerPrefs.Save ();
		restartButtonRef.RestartButtonPress ();
	}

	public void CharacterIAPButtonPress(){
		IAPButton.SetActive (false);
		StartCoroutine(CharacterIAP(characterSelectionVariable));
	}

	IEnumerator CharacterIAP(int selectedValue)
	{
		yield return new WaitForSeconds(0.01f);
		GameBillingManagerExamplePelranix.restartButtonRef = restartButtonRef;
		purchaseBegunOnGameOverPanel = true;
		Invoke ("TurnOnNavigation", 1.0f);
		switch (selectedValue) {
		case 2:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.pig");
			break;
		case 3:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.rex");
			break;
		case 4:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.kylethellama");
			break;
		case 5:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.squirrel");
			break;
		case 6:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.robbert");
			break;
		case 7:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.armydude1");
			break;
		case 8:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.caveman");
			break;
		case 9:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.mime");
			break;
		case 10:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.mountainman");
			break;
		case 12:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.ninja");
			break;
		case 13:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.golfer");
			break;
		case 14:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.chicken");
			break;
		case 15:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.cook");
			break;
		case 16:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.genghis");
			break;
		case 17:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.baby");
			break;
		case 18:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.footballer");
			break;
		case 19:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.unicorn");
			break;
		case 20:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.alien");
			break;
		case 21:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.dog");
			break;
		case 22:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.luchador");
			break;
		case 23:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.magician");
			break;
		case 24:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.clown");
			break;
		case 25:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.creepyclown");
			break;
		case 26:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.bot");
			break;
		case 27:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.rat");
			break;
		case 29:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.construction");
			break;
		case 30:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.detective");
			break;
		case 31:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.penguin");
			break;
		case 32:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.disco");
			break;
		case 33:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.wolf");
			break;
		case 34:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.yesman");
			break;
		case 35:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.wizard");
			break;
		case 36:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.samurai");
			break;
		case 37:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.pingpong");
			break;
		case 38:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.superstar");
			break;
		case 39:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.hockey");
			break;
		case 40:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.sheep");
			break;
		case 41:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.robinhood");
			break;
		case 42:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.soccer");
			break;
		case 43:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.coyote");
			break;
		case 44:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.judge");
			break;
		case 45:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.dentist");
			break;
		case 46:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.basketball");
			break;
		case 47:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.eskimo");
			break;
		case 48:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.hipster");
			break;
		case 49:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.tennis");
			break;
		case 50:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.plumber");
			break;
		case 66:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.lifeguard");
			break;
		case 67:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.kona");
			break;
		case 68:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.muscles");
			break;
		case 69:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.surfer");
			break;
		case 77:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.snorkeler");
			break;
		case 78:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.tricer");
			break;
		case 79:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.sombrero");
			break;
		case 80:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.monkey");
			break;
		case 81:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.saber");
			break;
		case 82:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.abe");
			break;
		case 83:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.librarian");
			break;
		case 84:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.napoleon");
			break;
		case 85:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.mammoth");
			break;
		case 86:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.pugw");
			break;
		case 87:
			GameBillingManagerExamplePelranix.purchase("com.quavoro.supermadcow.horse");
			break;
		}
		yield return null;
	}

	void CountCharacters ()
	{
		charCountCurrentlyUnlocked = 0;
		for (int i = 0; i < ScrollRectSnapController_CharSelect.lockedArray.Length; i++) { //count how many character are currently unlocked, and does not count character 0, which is never locked
			if (ScrollRectSnapController_CharSelect.lockedArray [i] == 1 && i > 0) {
				charCountCurrentlyUnlocked++;
			}
		}
		charCountTotal = ScrollRectSnapController_CharSelect.lockedArray.Length - 1; //minus 1 from the array length because character 0 is never locked
	}

	void NumberOfActionFigures1Text () //display the number of currently unlocked characters
	{
		CountCharacters ();

		numberOfActionFiguresText1.text = charCountCurrentlyUnlocked + "/" + charCountTotal + " action figures";//display the current character count
	}

	void NumberOfActionFigures2Text () //display the number of currently unlocked characters
	{
		CountCharacters ();

		numberOfActionFiguresText2.text = charCountCurrentlyUnlocked + "/" + charCountTotal + " action figures";//display the current character count
	}

	void NumberOfActionFigures1TextAllUnlocked() //display the number of currently unlocked characters
	{
		CountCharacters ();
		unlockedAllChars1Text.color = new Color(1.0f,0.0f, 0.0f);
		unlockedAllChars1Text.text = "You are a boss!";
		AudioSource.PlayClipAtPoint (youAreABossClip, player.position);
		numberOfActionFiguresText1.text = charCountCurrentlyUnlocked + "/" + charCountTotal + " action figures";//display the current character count
		StartCoroutine ("TextAnimationForRegularlyUpdate", newActionFiguresMonthlyText);
	}

	void NumberOfActionFigures2TextAllUnlocked() //display the number of currently unlocked characters
	{
		CountCharacters ();
		unlockedAllChars1Text.color = new Color(1.0f,0.0f, 0.0f);
		unlockedAllChars1Text.text = "You are a boss!";
		AudioSource.PlayClipAtPoint (youAreABossClip, player.position);
		numberOfActionFiguresText1.text = charCountCurrentlyUnlocked + "/" + charCountTotal + " action figures";//display the current character count
	}

	void NumberOfActionFigures3TextAllUnlocked() //display the number of currently unlocked characters
	{
		CountCharacters ();
		unlockedAllChars1Text.color = new Color(1.0f,0.0f, 0.0f);
		unlockedAllChars1Text.text = "You are a boss!";
		AudioSource.PlayClipAtPoint (youAreABossClip, player.position);
		numberOfActionFiguresText2.text = charCountCurrentlyUnlocked + "/" + charCountTotal + " action figures";//display the current character count
	}

	void NumberOfActionFigures1TextAllNotUnlocked() //display the number of currently unlocked characters
	{
		CountCharacters ();

		numberOfActionFiguresText1.text = charCountCurrentlyUnlocked + "/" + charCountTotal + " action figures";//display the current character count

		StartCoroutine ("TextAnimationForRegularlyUpdate", newActionFiguresMonthlyText);
	}

	public void SecretUnlockedCheck()
	{
		if (!ranGOCoinsTotalSinceDownloadCheck) {
			loaderRef.GOCoinsTotalSinceDownloadCheck ();
			ranGOCoinsTotalSinceDownloadCheck = true;
		}

		if (Loader.secretYetiUnlockedThisPlay == true || Loader.secretSheriffUnlockedThisPlay == true || Loader.secretGodfatherUnlockedThisPlay == true || Loader.secretLumberjackUnlockedThisPlay == true || Loader.secretRockstarUnlockedThisPlay == true || Loader.secretPilotUnlockedThisPlay == true || Loader.secretStewartUnlockedThisPlay == true
			|| Loader.secretPoliceUnlockedThisPlay == true || Loader.secretFireUnlockedThisPlay == true || Loader.secretVikingUnlockedThisPlay == true || Loader.secretMormonUnlockedThisPlay == true || Loader.secretHunterUnlockedThisPlay == true || Loader.secretSasqUnlockedThisPlay == true || Loader.secretGrimUnlockedThisPlay == true || Loader.secretJackUnlockedThisPlay == true
			|| Loader.secretQueenUnlockedThisPlay == true || Loader.secretKingUnlockedThisPlay == true || Loader.secretSharksuitUnlockedThisPlay == true || Loader.secretCouchUnlockedThisPlay == true || Loader.secretFlickUnlockedThisPlay == true || Loader.secretArmchairUnlockedThisPlay == true || Loader.secretBingeUnlockedThisPlay == true || Loader.secretCriticUnlockedThisPlay == true
			|| Loader.secretActressUnlockedThisPlay == true) {
			StopCoroutine ("TextAnimation");
			AudioSource.PlayClipAtPoint (unlockedPlayerClip, player.position);
			Invoke ("SecretUnlockedPanelShow", 1.2f);
		} else {
			if (secretCharWasUnlockedThisPlay) {
				if (ratedUsCounter == 0 || ratedUsCounter == 1 || ratedUsCounter == 2) {
					if (LoadingVariables.ratedUsCounterThisSession == 0 && PlayerPrefs.GetInt ("RatedUsYet", 0) == 0) {
						ShowRateUsPopUp ();
						return;
					}
				}
			}
			if (textAnimationRunning) {
				return;
			}
			TurnOnNavigation ();
			if (pressedWatchAdButton == false && pressedGiftButton == false) {
				Invoke ("GameOverRotation", 0f);
			} else if (pressedGiftButton == true && needToCheckPrizeMachine == true) {
				PrizeMachineCheck ();
			}
		}
	}

	void ShowRateUsPopUp()
	{
		AndroidNativeUtility.ShowPreloader ("Loading", "Please wait just a moment.");
		rateText = "Enjoying Super Mad Cow? Please take a moment to rate it. Your rating helps us to keep Super Mad Cow awesome!";
		rateURL = "market://details?id=com.quavoro.supermadcow";
		AndroidNativeUtility.HidePreloader ();
		AndroidRateUsPopUp popUp = AndroidRateUsPopUp.Create("Rate Us", rateText, rateURL);
		popUp.ActionComplete += OnRatePopUpClose;
		TurnOnNavigation ();
	}

	void OnRatePopUpClose(AndroidDialogResult result) 
	{
		switch(result) {
		case AndroidDialogResult.RATED:
			PlayerPrefs.SetInt ("RatedUsCounter",4);
			PlayerPrefs.Save ();
			break;
		case AndroidDialogResult.REMIND:
			if (PlayerPrefs.GetInt ("RatedUsCounter", 0) == 0) {
				PlayerPrefs.SetInt ("RatedUsCounter", 1);
			} else if (PlayerPrefs.GetInt ("RatedUsCounter", 0) == 1) {
				PlayerPrefs.SetInt ("RatedUsCounter", 2);
			} else if (PlayerPrefs.GetInt ("RatedUsCounter", 0) == 2) {
				PlayerPrefs.SetInt ("RatedUsCounter", 0);
			}
			PlayerPrefs.Save ();
			break;
		case AndroidDialogResult.DECLINED:
			PlayerPrefs.SetInt ("RatedUsCounter", 3);
			PlayerPrefs.Save ();
			break;
		}
	}

	public void CharSecretUnlockedCloseButtonPress () {

		if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 11) {
			YetiSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 28) {
			SheriffSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 51) {
			GodfatherSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 52) {
			LumberjackSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 53) {
			RockstarSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 54) {
			PilotSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 55) {
			StewartSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 56) {
			PoliceSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 57) {
			FireSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 58) {
			VikingSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 59) {
			MormonSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 60) {
			HunterSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 61) {
			SasqSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 62) {
			GrimSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 63) {
			JackSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 64) {
			QueenSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 65) {
			KingSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 70) {
			SharksuitSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 71) {
			CouchSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 72) {
			FlickSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 73) {
			ArmchairSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 74) {
			BingeSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 75) {
			CriticSecretUnlockedCloseButtonPress ();
		} else if (ScrollRectSnapController_CharSelect.previousCharacterSelection == 76) {
			ActressSecretUnlockedCloseButtonPress ();
		}
	}

	public void YetiSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretYetiUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void SheriffSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretSheriffUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}
		
	public void GodfatherSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretGodfatherUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void LumberjackSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretLumberjackUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void RockstarSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretRockstarUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void PilotSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretPilotUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void StewartSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretStewartUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void PoliceSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretPoliceUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}
		
	public void FireSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretFireUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void VikingSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretVikingUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void MormonSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretMormonUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}

	public void HunterSecretUnlockedCloseButtonPress () {
		secretUnlockCharInfoPanel.SetActive (false);
		secretUNLOCKEDCloseButton.SetActive (false);
		mainCameraDuplicate.gameObject.SetActive (false);
		charSelectCanvas.SetActive (false);
		charSelectCanvasCloseButton.SetActive (true);
		charSelectCanvas.GetComponent<GraphicRaycaster> ().enabled = false;
		charSelect.SetActive (true);
		canvas.SetActive (true);
		charSelectCharCount.SetActive (true);
		charSelectBackgroundImage.SetActive (false);
		screenshotButton.SetActive (false);
		ScrollRectSnapController_CharSelectRef.DestroySecretUnlockCharPanelObjects();
		Loader.secretHunterUnlockedThisPlay = false;
		SecretUnlockedCheck ();
	}
}
