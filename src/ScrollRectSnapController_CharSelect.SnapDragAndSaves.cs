/*
 * Runs the character and unicycle selector screen. Awake loads ownership flags and saved
 * selections from binary save files into static arrays and fields. OnEnable starts two
 * once-a-second timers: one re-shades the models by ownership, the other saves the coin count once
 * it has changed. While the selector is open, Update finds the button nearest each row's centre
 * object, eases the row toward it unless that row is being dragged, and shows play, buy or
 * question-mark buttons by ownership. Saves and loads share SaveToFile and LoadFromFile, and the
 * order of lockedArray follows LockedCharacterFields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

public partial class ScrollRectSnapController_CharSelect : MonoBehaviour {

	/// <summary>
	/// Sets up the screen's starting state. The steps run in a set order: the array lengths and
	/// distance buffers must exist before Update's loops use them, and the save loads must run
	/// before anything reads lockedArray or lockedUnicycleArray, because the load methods replace
	/// those arrays.
	/// </summary>
	void Awake() {

		// Both info panels start hidden, which is what lets Update's question-mark condition show
		// the question mark button at first.
		pigInfoPanel.SetActive (false);
		secretUnlockCharInfoPanel.SetActive (false);
		charCountText.gameObject.SetActive (false);

		// Update does no snapping or button work until this flag becomes true.
		charSelectorOpen = false;

		// The cached lengths bound every loop in Update and CheckIfLocked. The player, name and
		// unicycle model arrays are indexed with the same counts, so each needs at least as many
		// entries as its button array.
		buttonArrayLength = buttonArray.Length;
		buttonArrayLengthUnicycles = buttonArrayUnicycles.Length;

		// Each buffer holds one distance per button, refilled every frame while the selector is
		// open.
		distanceToCenterArray = new float[buttonArrayLength];
		distanceToCenterArrayUnicycles = new float[buttonArrayLengthUnicycles];

		lockedArrayLength = lockedArray.Length;

		// Spacing between the first two buttons' anchored x, truncated to an int; for example,
		// buttons at 0 and 350.7 give 350. This needs at least two buttons in buttonArray.
		buttonDistance = ((int)Mathf.Abs (buttonArray [1].GetComponent <RectTransform> ().anchoredPosition.x - buttonArray [0].GetComponent <RectTransform> ().anchoredPosition.x));

		// Replaces lockedArray with a fresh 88-entry array filled from the save file, so it must
		// come before the reads below.
		SerializeCharacterLoad ();

		SerializeUnicycleLoad ();

		//the first two characters are always available
		lockedArray [0] = 1;
		lockedArray [1] = 1;

		// Index 2 is the pig; any value other than 1 leaves pigOwned false.
		if (lockedArray [2] == 1) {
			pigOwned = true;
		} else {
			pigOwned = false;
		}

		//the first unicycle is always available
		lockedUnicycleArray [0] = 1;


		//for storing the default unicycle prefab selection
		currentUnicyclePrefabSelection = uniPrefab4;


		//for storing the default juggling object selection
		currentJugglingObjectSelection = 0;

		// These start at zero; the loads below overwrite them only when their save files exist,
		// because LoadSelection hands back the current value when no file is found.
		characterStatic = 0;
		jugglingObjectsStatic = 0;
		unicycleStatic = 0;

		SerializeCharacterStuffLoad ();
		SerializeUnicycleStuffLoad ();

		// With no unicycle selection file, previousUnicycleSelection keeps whatever value it
		// already held.
		SerializeUnicycleSelectionLoad ();

		//resets the TryItOut flags in the first game of the session when the unicycle isn't owned
		if (LoadingVariables.gameCounterThisSession == 0 && lockedUnicycleArray [1] == 0) { 
			// PlayerPrefs.Save writes to disk at once rather than waiting for the application to
			// quit.
			PlayerPrefs.SetInt ("TryItOutWoodenUni", 0);
			PlayerPrefs.Save ();
		}

		// The two unicycles are checked on their own, so each flag is reset only for a unicycle
		// that is still locked.
		if (LoadingVariables.gameCounterThisSession == 0 && lockedUnicycleArray [2] == 0) {
			PlayerPrefs.SetInt ("TryItOutGoldenUni", 0);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Reads each product's localized price string from the billing client's inventory into the
	/// fields that Update puts on the buy button. OnEnable calls it only while localPriceAlien is
	/// still null, so in practice it runs once, after which the strings stay cached.
	/// </summary>
	void FetchLocalPrices() {

		//fetch current prices from google play (so it will be in the device's local language and currency and stuff)
		localPriceAbe = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.abe").LocalizedPrice;
		// Each line uses one product id; the same ids appear in
		// BuyStandardCharacterButtonPressAndPause, and the two lists must stay in step so the
		// price shown matches the item bought.
		localPriceAlien = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.alien").LocalizedPrice;
		localPriceArmyDude = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.armydude1").LocalizedPrice;
		localPriceBaby = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.baby").LocalizedPrice;
		localPriceBasketball = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.basketball").LocalizedPrice;
		localPriceBot = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.bot").LocalizedPrice;
		localPriceCaveman = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.caveman").LocalizedPrice;
		localPriceChicken = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.chicken").LocalizedPrice;
		localPriceClown = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.clown").LocalizedPrice;
		localPriceConstruction = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.construction").LocalizedPrice;
		localPriceCook = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.cook").LocalizedPrice;
		localPriceCoyote = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.coyote").LocalizedPrice;
		localPriceCreepyClown = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.creepyclown").LocalizedPrice;
		localPriceDentist = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.dentist").LocalizedPrice;
		localPriceDetective = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.detective").LocalizedPrice;
		localPriceDisco = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.disco").LocalizedPrice;
		localPriceDog = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.dog").LocalizedPrice;
		localPriceElvis = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.superstar").LocalizedPrice;
		localPriceEskimo = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.eskimo").LocalizedPrice;
		localPriceFootballer = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.footballer").LocalizedPrice;
		localPriceGenghis = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.genghis").LocalizedPrice;
		localPriceGolfer = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.golfer").LocalizedPrice;
		localPriceHipster = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.hipster").LocalizedPrice;
		localPriceHockey = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.hockey").LocalizedPrice;
		localPriceHorse = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.horse").LocalizedPrice;
		localPriceJudge = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.judge").LocalizedPrice;
		localPriceKona = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.kona").LocalizedPrice;
		localPriceKyleTheLlama = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.kylethellama").LocalizedPrice;
		localPriceLibrarian = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.librarian").LocalizedPrice;
		localPriceLifeguard = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.lifeguard").LocalizedPrice;
		localPriceLuchador = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.luchador").LocalizedPrice;
		localPriceMagician = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.magician").LocalizedPrice;
		localPriceMammoth = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.mammoth").LocalizedPrice;
		localPriceMime = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.mime").LocalizedPrice;
		localPriceMonkey = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.monkey").LocalizedPrice;
		localPriceMountainMan = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.mountainman").LocalizedPrice;
		localPriceMuscles = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.muscles").LocalizedPrice;
		localPriceNapoleon = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.napoleon").LocalizedPrice;
		localPriceNinja = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.ninja").LocalizedPrice;
		localPricePenguin = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.penguin").LocalizedPrice;
		localPricePig = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.pig").LocalizedPrice;
		localPricePingPong = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.pingpong").LocalizedPrice;
		localPricePlumber = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.plumber").LocalizedPrice;
		localPricePugW = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.pugw").LocalizedPrice;
		localPriceRat = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.rat").LocalizedPrice;
		localPriceRobber = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.robbert").LocalizedPrice;
		localPriceRobinHood = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.robinhood").LocalizedPrice;
		localPriceSaber = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.saber").LocalizedPrice;
		localPriceSamurai = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.samurai").LocalizedPrice;
		localPriceSheep = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.sheep").LocalizedPrice;
		localPriceSnorkeler = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.snorkeler").LocalizedPrice;
		localPriceSoccer = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.soccer").LocalizedPrice;
		localPriceSombrero = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.sombrero").LocalizedPrice;
		localPriceSquirrel = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.squirrel").LocalizedPrice;
		localPriceSurfer = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.surfer").LocalizedPrice;
		localPriceTennis = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.tennis").LocalizedPrice;
		localPriceTrex = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.rex").LocalizedPrice;
		localPriceTricer = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.tricer").LocalizedPrice;
		localPriceUnicorn = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.unicorn").LocalizedPrice;
		localPriceWizard = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.wizard").LocalizedPrice;
		localPriceWolf = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.wolf").LocalizedPrice;
		localPriceYesMan = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.yesman").LocalizedPrice;

		// The two unicycle prices, read the same way as the character prices above.
		localPriceWoodenUni = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.woodenuni").LocalizedPrice;
		localPriceGoldenUni = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.goldenuni").LocalizedPrice;

		// A price holding both "0.99" and "$", such as "$0.99", is replaced by the fixed text
		// "2.99 $". The two unicycle prices below become "1.99 $" under the same test. Prices in
		// other currencies are left as fetched.
		if (localPricePig.Contains ("0.99") && localPricePig.Contains ("$")) {
			localPricePig = "2.99 $";
		}

		if (localPriceWoodenUni.Contains ("0.99") && localPriceWoodenUni.Contains ("$")) {
			localPriceWoodenUni = "1.99 $";
		}

		if (localPriceGoldenUni.Contains ("0.99") && localPriceGoldenUni.Contains ("$")) {
			localPriceGoldenUni = "1.99 $";
		}
	}

	/// <summary>
	/// Runs each time the screen is enabled: it looks up the shaders, starts the timers, fetches
	/// prices if none are cached, and resets the per-visit flags.
	/// </summary>
	void OnEnable() {
		
		// Shader.Find looks a shader up by name; SetLayerAndShaderRecursively uses the first two,
		// depending on whether an item is owned.
		mobileDiffuseShader = Shader.Find ("Mobile/Diffuse");
		unlitShader = Shader.Find ("Mobile/VertexLit");
		transparentShader = Shader.Find ("Legacy Shaders/Transparent/Bumped Diffuse");

		// The first call runs at once, then one runs every second, so the models are shaded
		// correctly on the first frame.
		InvokeRepeating ("CheckIfLocked", 0f, 1f);

		// The baseline that CoinCountSaver compares against; it is taken once per enable, not
		// after each save.
		beginningCoinCount = CoinStuff.coinCount;
		// Coins won or spent on this screen are saved every second, until OnDisable cancels it.
		InvokeRepeating ("CoinCountSaver", 0f, 1f);

		// A null price means the prices have not been fetched yet; once they are set, later
		// enables skip the fetch.
		if (localPriceAlien == null) {
			FetchLocalPrices();
		}
			
		// Clears the buy-press flag on every entry, so a press from an earlier visit does not
		// carry over.
		pressedBuyButton = false;

		scrollRectTurnedOn = true;
	}

	/// <summary>
	/// Stops both repeating calls, so neither timer runs while the screen is disabled.
	/// </summary>
	void OnDisable() {
		CancelInvoke ("CheckIfLocked");
		CancelInvoke ("CoinCountSaver");
	}

	/// <summary>
	/// Compares against the count taken in OnEnable, not against the last save. For example, if the
	/// count starts at 100 and reaches 105, it saves on every tick from then on until the screen is
	/// disabled, or until the count returns to 100.
	/// </summary>
	void CoinCountSaver() {
		currentCoinCount = CoinStuff.coinCount;
		if (currentCoinCount != beginningCoinCount) {
			CoinStuff.CoinStuffSave ();
		}
	}

	/// <summary>
	/// While the selector is open, each row snaps to the button nearest its centre object, as the
	/// prize machine's row does, and the centred character shows its name and play, or buy with its
	/// price when it is locked, or its question mark when it has an info panel instead. A locked
	/// unicycle shows its question mark; while its info panel is open, the panel's buttons follow
	/// the cash-in as UnicycleSalesPitchPanelController.ButtonsCheck keeps its twin's.
	/// </summary>
	void Update() {

		if (charSelectorOpen == true) { //Only check distance between buttons when menu is open.

			// Horizontal world-space distance from the row's centre object to each button; only x
			// matters because the rows scroll sideways.
			for (int i = 0; i < buttonArrayLength; i++) {
				distanceToCenterArray [i] = Mathf.Abs (centerObjectToCompare.position.x - buttonArray [i].GetComponent<RectTransform> ().position.x);
			}
			for (int i = 0; i < buttonArrayLengthUnicycles; i++) {
				distanceToCenterArrayUnicycles [i] = Mathf.Abs (centerObjectToCompareUnicycles.position.x - buttonArrayUnicycles [i].GetComponent<RectTransform> ().position.x);
			}

			// Mathf.Min gives the smallest distance, and the loops below find which index holds
			// it.
			minDistance = Mathf.Min (distanceToCenterArray);
			minDistanceUnicycles = Mathf.Min (distanceToCenterArrayUnicycles);

			// If two buttons are equally close, the loop keeps the higher index.
			for (int i = 0; i < buttonArrayLength; i++) {
				if (minDistance == distanceToCenterArray [i]) {
					minButtonNumber = i;
				}
			}
			for (int i = 0; i < buttonArrayLengthUnicycles; i++) {
				if (minDistanceUnicycles == distanceToCenterArrayUnicycles [i]) {
					unicycleButtonNumber = i;
				}
			}

			// The target is the negated anchored x of the nearest button, because shifting the
			// panel left by a button's offset centres that button. For example, a button at
			// anchored x 700 pulls the panel toward -700. While a drag is in progress the row
			// follows the drag instead.
			if (!dragging) {
				LerpToButton (-buttonArray [minButtonNumber].GetComponent<RectTransform> ().anchoredPosition.x);
			}
			if (!unicycleDragging) {
				LerpToUnicycleButton (-buttonArrayUnicycles [unicycleButtonNumber].GetComponent<RectTransform> ().anchoredPosition.x);
			}

			// Only the centred character's name is shown.
			for (int i = 0; i < buttonArrayLength; i++) {
				nameTextArray [i].enabled = (i == minButtonNumber);
			}

			// Stays false for owned characters, so the question mark shows only for a locked index
			// that has no price case.
			bool questionMark = false;
			// A value of 1 means owned; any other value is treated as locked.
			if (lockedArray [minButtonNumber] == 1) {
				playButton.gameObject.SetActive (true);
				buyButton.gameObject.SetActive (false);
			} else {
				playButton.gameObject.SetActive (false);
				// The same characters as BuyStandardCharacterButtonPressAndPause buys; the others
				// (the pig and the secret characters) have a case in CharSelectQuestionMarkButtonPress.
				switch (minButtonNumber) {
				case 3: charSelectBuyButtonPriceText.text = localPriceTrex; break;
				case 4: charSelectBuyButtonPriceText.text = localPriceKyleTheLlama; break;
				case 5: charSelectBuyButtonPriceText.text = localPriceSquirrel; break;
				case 6: charSelectBuyButtonPriceText.text = localPriceRobber; break;
				case 7: charSelectBuyButtonPriceText.text = localPriceArmyDude; break;
				case 8: charSelectBuyButtonPriceText.text = localPriceCaveman; break;
				case 9: charSelectBuyButtonPriceText.text = localPriceMime; break;
				case 10: charSelectBuyButtonPriceText.text = localPriceMountainMan; break;
				case 12: charSelectBuyButtonPriceText.text = localPriceNinja; break;
				case 13: charSelectBuyButtonPriceText.text = localPriceGolfer; break;
				case 14: charSelectBuyButtonPriceText.text = localPriceChicken; break;
				case 15: charSelectBuyButtonPriceText.text = localPriceCook; break;
				case 16: charSelectBuyButtonPriceText.text = localPriceGenghis; break;
				case 17: charSelectBuyButtonPriceText.text = localPriceBaby; break;
				case 18: charSelectBuyButtonPriceText.text = localPriceFootballer; break;
				case 19: charSelectBuyButtonPriceText.text = localPriceUnicorn; break;
				case 20: charSelectBuyButtonPriceText.text = localPriceAlien; break;
				case 21: charSelectBuyButtonPriceText.text = localPriceDog; break;
				case 22: charSelectBuyButtonPriceText.text = localPriceLuchador; break;
				case 23: charSelectBuyButtonPriceText.text = localPriceMagician; break;
				case 24: charSelectBuyButtonPriceText.text = localPriceClown; break;
				case 25: charSelectBuyButtonPriceText.text = localPriceCreepyClown; break;
				case 26: charSelectBuyButtonPriceText.text = localPriceBot; break;
				case 27: charSelectBuyButtonPriceText.text = localPriceRat; break;
				case 29: charSelectBuyButtonPriceText.text = localPriceConstruction; break;
				case 30: charSelectBuyButtonPriceText.text = localPriceDetective; break;
				case 31: charSelectBuyButtonPriceText.text = localPricePenguin; break;
				case 32: charSelectBuyButtonPriceText.text = localPriceDisco; break;
				case 33: charSelectBuyButtonPriceText.text = localPriceWolf; break;
				case 34: charSelectBuyButtonPriceText.text = localPriceYesMan; break;
				case 35: charSelectBuyButtonPriceText.text = localPriceWizard; break;
				case 36: charSelectBuyButtonPriceText.text = localPriceSamurai; break;
				case 37: charSelectBuyButtonPriceText.text = localPricePingPong; break;
				case 38: charSelectBuyButtonPriceText.text = localPriceElvis; break;
				case 39: charSelectBuyButtonPriceText.text = localPriceHockey; break;
				case 40: charSelectBuyButtonPriceText.text = localPriceSheep; break;
				case 41: charSelectBuyButtonPriceText.text = localPriceRobinHood; break;
				case 42: charSelectBuyButtonPriceText.text = localPriceSoccer; break;
				case 43: charSelectBuyButtonPriceText.text = localPriceCoyote; break;
				case 44: charSelectBuyButtonPriceText.text = localPriceJudge; break;
				case 45: charSelectBuyButtonPriceText.text = localPriceDentist; break;
				case 46: charSelectBuyButtonPriceText.text = localPriceBasketball; break;
				case 47: charSelectBuyButtonPriceText.text = localPriceEskimo; break;
				case 48: charSelectBuyButtonPriceText.text = localPriceHipster; break;
				case 49: charSelectBuyButtonPriceText.text = localPriceTennis; break;
				case 50: charSelectBuyButtonPriceText.text = localPricePlumber; break;
				case 66: charSelectBuyButtonPriceText.text = localPriceLifeguard; break;
				case 67: charSelectBuyButtonPriceText.text = localPriceKona; break;
				case 68: charSelectBuyButtonPriceText.text = localPriceMuscles; break;
				case 69: charSelectBuyButtonPriceText.text = localPriceSurfer; break;
				case 77: charSelectBuyButtonPriceText.text = localPriceSnorkeler; break;
				case 78: charSelectBuyButtonPriceText.text = localPriceTricer; break;
				case 79: charSelectBuyButtonPriceText.text = localPriceSombrero; break;
				case 80: charSelectBuyButtonPriceText.text = localPriceMonkey; break;
				case 81: charSelectBuyButtonPriceText.text = localPriceSaber; break;
				case 82: charSelectBuyButtonPriceText.text = localPriceAbe; break;
				case 83: charSelectBuyButtonPriceText.text = localPriceLibrarian; break;
				case 84: charSelectBuyButtonPriceText.text = localPriceNapoleon; break;
				case 85: charSelectBuyButtonPriceText.text = localPriceMammoth; break;
				case 86: charSelectBuyButtonPriceText.text = localPricePugW; break;
				case 87: charSelectBuyButtonPriceText.text = localPriceHorse; break;
				// Any locked index without a case, such as 2, 11 or 28, gets empty price text and
				// the question mark instead of the buy button.
				default: charSelectBuyButtonPriceText.text = ""; questionMark = true; break;
				}
				// The buy button shows only when a price was set above.
				buyButton.gameObject.SetActive (!questionMark);
			}
			// Each question mark shows again once the panel it opened is closed.
			questionMarkButton.gameObject.SetActive (questionMark && !pigInfoPanel.activeSelf && !secretUnlockCharInfoPanel.activeSelf);
			// The unicycle question mark shows only for a locked unicycle, and only until it has
			// been pressed.
			unicycleQuestionMarkButton.gameObject.SetActive (lockedUnicycleArray [unicycleButtonNumber] == 0 && !pressedUnicycleQuestionMarkButton);

			// The unicycle info panel: its buttons hide while a cash-in is pending and come back when it
			// ends; once the unicycle is owned only its close buttons are left.
			if (pressedUnicycleQuestionMarkButton) {
				bool owned = lockedUnicycleArray [unicycleButtonNumber] == 1;
				// The close button stays available when the unicycle is owned, or while no cash-in
				// is pending. The cash-in and buy buttons need both a locked unicycle and no
				// pending cash-in.
				unicycleInfoPanelCloseButton.SetActive (owned || !pressedCashInCoinsForUnicycleButton);
				unicycleUnlockedCloseButton.SetActive (owned);
				screenshotButtonUniInfoPanel.SetActive (owned);
				cashInCoinsForUnicycleButton.SetActive (!owned && !pressedCashInCoinsForUnicycleButton);
				buyUnicycleButton.gameObject.SetActive (!owned && !pressedCashInCoinsForUnicycleButton);
			}
		}
	}

	/// <summary>
	/// Eases the character row toward the target x with a factor of Time.deltaTime times 10. At 60
	/// frames per second that is about 0.17, so each frame covers roughly a sixth of the remaining
	/// gap; the row slows as it nears the target rather than stopping at a fixed speed. The y
	/// position is kept.
	/// </summary>
	void LerpToButton(float position) {
		newX = Mathf.Lerp (scrollPanel.anchoredPosition.x, position, Time.deltaTime * 10f);
		newPosition = new Vector2 (newX, scrollPanel.anchoredPosition.y);

		scrollPanel.anchoredPosition = newPosition;
	}

	/// <summary>
	/// Eases the unicycle row the same way as LerpToButton, with the same factor.
	/// </summary>
	void LerpToUnicycleButton(float position) {
		newUnicycleX = Mathf.Lerp (unicycleScrollPanel.anchoredPosition.x, position, Time.deltaTime * 10f);
		newUnicyclePosition = new Vector2 (newUnicycleX, unicycleScrollPanel.anchoredPosition.y);

		unicycleScrollPanel.anchoredPosition = newUnicyclePosition;
	}

	/// <summary>
	/// While dragging is true, Update stops easing the character row, so the drag alone moves it.
	/// </summary>
	public void StartDrag() {
		dragging = true;
	}

	/// <summary>
	/// Snapping resumes on the next frame, toward whichever button is nearest at that moment.
	/// </summary>
	public void EndDrag() {
		dragging = false;
	}

	/// <summary>
	/// Does for the unicycle row what StartDrag does for the character row; the two rows snap
	/// independently.
	/// </summary>
	public void UnicycleStartDrag() {
		unicycleDragging = true;
	}

	public void UnicycleEndDrag() {
		unicycleDragging = false;
	}


	/// <summary>
	/// Runs once a second from OnEnable. A value of 0 puts the model on layer 8 with the unlit
	/// shader, 1 puts it on layer 0 with the lit one, and any other value leaves the model as it
	/// is. Because purchases change the arrays, the change shows on the next tick.
	/// </summary>
	void CheckIfLocked() {

		//character selector:
		for (int i = 0; i < buttonArrayLength; i++) {
			if (lockedArray [i] == 0) {
				SetLayerAndShaderRecursively(playerArray [i], 8);
			} else if (lockedArray [i] == 1) {
				SetLayerAndShaderRecursively(playerArray [i], 0);
			} 
		}

		for (int w = 0; w < buttonArrayLengthUnicycles; w++) {
			if (lockedUnicycleArray [w] == 0) {
				SetLayerAndShaderRecursively(unicycleArray [w], 8);
			} else if (lockedUnicycleArray [w] == 1) {
				SetLayerAndShaderRecursively(unicycleArray [w], 0);
			} 
		}
	}

	/// <summary>
	/// Like SetLayerPMRecursively, and each renderer below takes the lit shader when owned (layer 0)
	/// or the unlit one when locked (layer 8).
	/// </summary>
	void SetLayerAndShaderRecursively(GameObject gameobj, int layerNumber) {
		// A missing model is skipped rather than throwing.
		if (gameobj == null)
			return;
		// Passing true includes inactive children; the result also includes the object itself, so
		// the root's layer is set too.
		foreach (Transform transform in gameobj.GetComponentsInChildren<Transform>(true)) {
			transform.gameObject.layer = layerNumber;
		}
		foreach (Renderer renderer in gameobj.GetComponentsInChildren<Renderer>(true)) {
			// Reading Renderer.material gives each renderer its own material instance, so the
			// shader change does not touch the shared material asset.
			renderer.material.shader = (layerNumber == 8) ? unlitShader : mobileDiffuseShader;
		}
	}

	/// <summary>
	/// lockedArray index to LockedCharacters field: the fields' own order up to 85, then the pug
	/// whisperer (86) and the horse (87), whose fields stand further down.
	/// </summary>
	static FieldInfo[] LockedCharacterFields() {
		// GetFields promises no order. Sorting by metadata token fixes one that stays the same
		// from run to run, so index i always maps to the same field on save and on load.
		List<FieldInfo> fields = new List<FieldInfo> (typeof(LockedCharacters).GetFields ());
		fields.Sort ((a, b) => a.MetadataToken.CompareTo (b.MetadataToken));
		// Keeps the first 86 fields, indexes 0 to 85, so LockedCharacters needs at least that many
		// public fields.
		fields = fields.GetRange (0, 86);
		fields.Add (typeof(LockedCharacters).GetField ("pugWUnlocked"));
		fields.Add (typeof(LockedCharacters).GetField ("horseUnlocked"));
		// The result has 88 entries, indexes 0 to 87, which matches the highest case in Update and
		// in the purchase switch.
		return fields.ToArray ();
	}

	/// <summary>
	/// fileName is appended straight to persistentDataPath, so it must begin with "/". File.Create
	/// replaces any file already there.
	/// </summary>
	static void SaveToFile(string fileName, object data) {
		BinaryFormatter bf = new BinaryFormatter ();
		FileStream saveFile = File.Create (Application.persistentDataPath + fileName);
		bf.Serialize (saveFile, data);
		saveFile.Close ();
	}

	/// <summary>
	/// Null when there is no save file yet.
	/// </summary>
	static T LoadFromFile<T>(string fileName) where T : class {
		// A missing file is the normal first-run case; the callers then fall back to their
		// defaults.
		if (!File.Exists (Application.persistentDataPath + fileName)) {
			return null;
		}
		BinaryFormatter bf = new BinaryFormatter ();
		// The binder accepts only T, so any other type in the file throws.
		bf.Binder = new LockedStuffBinder (typeof(T));
		FileStream saveFile = File.Open (Application.persistentDataPath + fileName, FileMode.Open);
		// The cast matches the binder, since only T can come out of Deserialize here.
		T data = (T)bf.Deserialize (saveFile);
		saveFile.Close ();
		return data;
	}

	/// <summary>
	/// Writes lockedArray[i] into the field mapped to index i. lockedArray needs at least 88
	/// entries, and every mapped field must be an int for SetValue to accept the value.
	/// </summary>
	public static void SerializeCharacterSave() {
		LockedCharacters data = new LockedCharacters ();
		FieldInfo[] fields = LockedCharacterFields ();
		for (int i = 0; i < fields.Length; i++) {
			fields [i].SetValue (data, lockedArray [i]);
		}
		SaveToFile ("/lockedCharacters.smc", data);
	}

	/// <summary>
	/// Rebuilds lockedArray at 88 entries, all zero (locked). With no save file, every character
	/// stays locked except the first two.
	/// </summary>
	public static void SerializeCharacterLoad() {
		FieldInfo[] fields = LockedCharacterFields ();
		lockedArray = new int[fields.Length];
		LockedCharacters data = LoadFromFile<LockedCharacters> ("/lockedCharacters.smc");
		for (int i = 0; data != null && i < fields.Length; i++) {
			// The cast to int requires each mapped field to be an int field.
			lockedArray [i] = (int)fields [i].GetValue (data);
		}
		// The first two characters are always available, whatever the save holds.
		lockedArray [0] = 1;
		lockedArray [1] = 1;
	}

	/// <summary>
	/// Slots 0, 1 and 2 map to the standard, golden and real-golden fields, in that order;
	/// SerializeUnicycleLoad reads them back in the same order.
	/// </summary>
	public static void SerializeUnicycleSave() {
		LockedUnicycles data = new LockedUnicycles ();
		data.standardUniUnlocked = lockedUnicycleArray [0];
		data.goldenUniUnlocked = lockedUnicycleArray [1];
		data.realGoldenUniUnlocked = lockedUnicycleArray [2];
		SaveToFile ("/lockedUnicycles.smc", data);
	}

	/// <summary>
	/// Always three slots. With no save file only slot 0 ends up owned.
	/// </summary>
	public static void SerializeUnicycleLoad() {
		lockedUnicycleArray = new int[3];
		LockedUnicycles data = LoadFromFile<LockedUnicycles> ("/lockedUnicycles.smc");
		if (data != null) {
			lockedUnicycleArray [0] = data.standardUniUnlocked;
			lockedUnicycleArray [1] = data.goldenUniUnlocked;
			lockedUnicycleArray [2] = data.realGoldenUniUnlocked;
		}
		// The first unicycle is always available, whatever the save holds.
		lockedUnicycleArray [0] = 1;
	}

	/// <summary>
	/// Wraps a single int so that each selection has its own small save file.
	/// </summary>
	static void SaveSelection(string fileName, int selection) {
		SavedSelection data = new SavedSelection ();
		data.selectionSerialized = selection;
		SaveToFile (fileName, data);
	}

	/// <summary>
	/// With no save file the value held stays.
	/// </summary>
	static int LoadSelection(string fileName, int current) {
		SavedSelection data = LoadFromFile<SavedSelection> (fileName);
		return (data != null) ? data.selectionSerialized : current;
	}

	/// <summary>
	/// Only the character index is stored in this file.
	/// </summary>
	public static void SerializeCharacterSelectionSave(int selection) {
		SaveSelection ("/characterSelection.smc", selection);
	}

	/// <summary>
	/// Fills previousCharacterSelection, and previousUnicycleSelection with it.
	/// </summary>
	public static void SerializeCharacterSelectionLoad() {
		previousCharacterSelection = LoadSelection ("/characterSelection.smc", previousCharacterSelection);
		SerializeUnicycleSelectionLoad ();
	}

	/// <summary>
	/// Stores the unicycle index in its own file, read back by SerializeUnicycleSelectionLoad.
	/// </summary>
	public static void SerializeUnicycleSelectionSave(int selection) {
		SaveSelection ("/unicycleSelection.smc", selection);
	}

	/// <summary>
	/// With no file, previousUnicycleSelection keeps its current value.
	/// </summary>
	public static void SerializeUnicycleSelectionLoad() {
		previousUnicycleSelection = LoadSelection ("/unicycleSelection.smc", previousUnicycleSelection);
	}

	/// <summary>
	/// The character's index is both its scoring character and its juggling objects, as the prize
	/// machine sets them.
	/// </summary>
	public static void SerializeCharacterStuffSave(int selection) {
		SaveSelection ("/characterStuff.smc", selection);
	}

	/// <summary>
	/// With no file, characterStatic keeps its value, and jugglingObjectsStatic is then set to the
	/// same number either way.
	/// </summary>
	public static void SerializeCharacterStuffLoad() {
		characterStatic = LoadSelection ("/characterStuff.smc", characterStatic);
		jugglingObjectsStatic = characterStatic;
	}

	/// <summary>
	/// Stored apart from the unicycle selection file.
	/// </summary>
	public static void SerializeUnicycleStuffSave(int selection) {
		SaveSelection ("/unicycleStuff.smc", selection);
	}

	/// <summary>
	/// With no file, unicycleStatic keeps its value.
	/// </summary>
	public static void SerializeUnicycleStuffLoad() {
		unicycleStatic = LoadSelection ("/unicycleStuff.smc", unicycleStatic);
	}

	/// <summary>
	/// Shows the preloader, starts the purchase of the product whose id matches the centred index,
	/// hides the preloader as soon as purchase returns, and then yields once. The cases cover the
	/// same indexes as Update's price switch; any other index starts no purchase, but the preloader
	/// is still shown and hidden.
	/// </summary>
	IEnumerator BuyStandardCharacterButtonPressAndPause() {
						AndroidNativeUtility.ShowPreloader("Working","Please wait just a moment.");

						switch (minButtonNumber) {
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

						// Runs right after the purchase call returns, before the single yield.
						AndroidNativeUtility.HidePreloader ();
						yield return null;
	}

}
