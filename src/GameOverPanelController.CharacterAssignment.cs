/*
 * Builds the game-over panel's preview of one character from an integer selection. A switch
 * chooses, for each selection, a pin prefab, an unlock audio clip, eight character prefabs and the
 * eight shared unicycle prefabs. It also sets the name label and decides whether the purchase
 * button or the prize-machine hints are shown. For characters backed by the Android in-app
 * purchase inventory, it reads the store's localized price into the localPrice field and shows it
 * on the button, with a fixed fallback string when the store returns none. After the switch, three
 * pins, eight unicycles and eight characters are instantiated from the chosen prefabs and parented
 * under fixed placeholders, a layer routine runs on playerPHObject, and PlayAudio is scheduled.
 * All of these are fields of the partial class, so the switch must fill them before the
 * instantiation block reads them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public partial class GameOverPanelController : MonoBehaviour
{ 
	/// <summary>
	/// Turns a selection number into a built preview. Selections 2 through 87 each have a branch.
	/// Any other value matches no case and changes no field, so the instantiation below reuses
	/// whatever prefabs an earlier call left in the selection fields. Nothing here destroys the
	/// objects made by an earlier call: pin1, unicycle1, char1 and the rest are simply reassigned
	/// to the new copies. The method returns nothing. Its results are the panel's UI state, the new
	/// scene objects and one delayed method call.
	/// </summary>
	private void AssignCharacterAndFetchLocalPrice(int selection)
	{

		// There are two kinds of branch. Store-backed branches show the purchase button and look
		// up a price. Prize-only branches (11, 28, 51 to 65 and 70 to 76) hide the button and show
		// the question mark and the not-available-from-prize-machine text. Every branch sets all
		// four of those visibility flags, so none of them carries over from the previous
		// selection.
		switch (selection) {
		// Selection 2 is the one unusual store-backed branch. It moves the label and writes it
		// over two lines, turns on the coin multiplier and bonus coins text, and falls back to a
		// 2.99 price where the other store-backed branches use $0.99.
		case 2:
			// Each branch chooses a single pin prefab. The code after the switch instantiates it
			// three times, once per pin placeholder, so the three pins are always identical.
			pinSelection = coinForJugglingPrefab;
			// Assigning a clip to an AudioSource does not start playback. The clip stays on the
			// source until something plays it, and the only later audio-related step in this
			// method is the delayed PlayAudio call.
			unlockedPlayerAudioSource.clip = pigClip;
			// charSelection1 to charSelection8 map one-to-one onto charPlaceholder1 to
			// charPlaceholder8 after the switch. The numbering chosen here therefore decides which
			// placeholder shows which variant.
			charSelection1 = pig1Prefab;
			charSelection2 = pig2Prefab;
			charSelection3 = pig3Prefab;
			charSelection4 = pig4Prefab;
			charSelection5 = pig5Prefab;
			charSelection6 = pig6Prefab;
			charSelection7 = pig7Prefab;
			charSelection8 = pig8Prefab;
			// Every branch assigns the same eight unicycle prefabs in the same order. Only the
			// pin, clip, character prefabs and label differ between selections.
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			// Only this branch sets the label's position. The other branches change its text but
			// not its position.
			characterNameText.rectTransform.localPosition = new Vector2 (0, 164);
			// The embedded newline makes this the only two-line label among the branches.
			characterNameText.text = "Need more coins?\nGet Greedy Pig!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			// Selection 2 is the only branch that activates this text. Every other branch
			// deactivates it.
			coinMultiplierAndBonusCoinsText.SetActive (true);
			IAPButton.SetActive (true);
			localPrice = "2.99$";

                // Asks the store inventory for the pig product's details. localPrice ends up
                // holding the store's formatted price string, or null when LocalizedPrice is null.
                localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails("com.quavoro.supermadcow.pig").LocalizedPrice;
                // A non-null store string is shown exactly as returned, with its own currency
                // symbol and number format. A null one falls through to the fixed label in the
                // else branch.
                if (localPrice != null)
                {
                    IAPButtonPriceText.text = localPrice;
                }
                else
                {
                    // This fallback differs from the "$0.99" used elsewhere both in amount and in
                    // where the dollar sign sits.
                    IAPButtonPriceText.text = "2.99$";
                }

                if (localPrice != null && localPrice.Contains("0.99") && localPrice.Contains("$"))
                {
                    IAPButtonPriceText.text = "2.99 $";
                }

			break;

		// Selection 3 is the standard store-backed shape: an axe pin, the trex clip and prefabs,
		// label text only, purchase button on, multiplier text off, then a price lookup. The later
		// store-backed branches repeat this shape with their own prefabs, clip and product id.
		case 3:

			pinSelection = axePrefab;
			unlockedPlayerAudioSource.clip = trexClip;
			charSelection1 = trex1Prefab;
			charSelection2 = trex2Prefab;
			charSelection3 = trex3Prefab;
			charSelection4 = trex4Prefab;
			charSelection5 = trex5Prefab;
			charSelection6 = trex6Prefab;
			charSelection7 = trex7Prefab;
			charSelection8 = trex8Prefab;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8; 
			characterNameText.text = "Get Rex!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Looks up the product id ending in .rex. The result goes into the localPrice field,
			// not a local variable, so the value persists after the method returns.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.rex").LocalizedPrice;
			// Only a null price string triggers the fallback. Any non-null string is shown
			// unchanged, with no check of its currency or amount.
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}

			break;

		// Selection 4 uses the scissors pin with the kylethellama clip and its eight prefabs. The
		// scissors prefab here is a separate field from scissorsSheepPrefab, which selection 40
		// uses.
		case 4:
			pinSelection = scissorsPrefab;
			unlockedPlayerAudioSource.clip = kylethellamaClip;
			charSelection1 = kylethellama1Prefab;
			charSelection2 = kylethellama2Prefab;
			charSelection3 = kylethellama3Prefab;
			charSelection4 = kylethellama4Prefab;
			charSelection5 = kylethellama5Prefab;
			charSelection6 = kylethellama6Prefab;
			charSelection7 = kylethellama7Prefab;
			charSelection8 = kylethellama8Prefab;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8; 
			characterNameText.text = "Get Kyle the llama!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Trace: if the store returns "US$0.99", the button reads "US$0.99". If it returns
			// null, the button reads "$0.99". Unlike selection 2, no later check rewrites the
			// label.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.kylethellama").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 5 uses the acorn pin with the squirrel clip and squirrel1 to squirrel8
		// prefabs, sold under the product id ending in .squirrel.
		case 5:
			pinSelection = acornPrefab;
			unlockedPlayerAudioSource.clip = squirrelClip;
			charSelection1 = squirrel1Prefab;
			charSelection2 = squirrel2Prefab;
			charSelection3 = squirrel3Prefab;
			charSelection4 = squirrel4Prefab;
			charSelection5 = squirrel5Prefab;
			charSelection6 = squirrel6Prefab;
			charSelection7 = squirrel7Prefab;
			charSelection8 = squirrel8Prefab;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Nut job!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The fetched string goes to the button unchanged. A "$0.99" stays "$0.99" here,
			// whereas selection 2 would rewrite it.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.squirrel").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 6 uses the moneybag pin with the robber clip and prefabs. Its product id ends
		// in .robbert, not .robber; the lookup uses only the id string, never the field names.
		case 6:
			pinSelection = moneybagPrefab;
			unlockedPlayerAudioSource.clip = robberClip;
			charSelection1 = robber1Prefab;
			charSelection2 = robber2Prefab;
			charSelection3 = robber3Prefab;
			charSelection4 = robber4Prefab;
			charSelection5 = robber5Prefab;
			charSelection6 = robber6Prefab;
			charSelection7 = robber7Prefab;
			charSelection8 = robber8Prefab;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Robbert!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The spelling of the id must match the store's product exactly. Otherwise the lookup
			// has no matching product, and the result depends on what GetProductDetails does in
			// that case.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.robbert").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 7 uses the armyGun pin with the armyDude clip and armyDude1 to armyDude8
		// prefabs. Its product id ends in .armydude1, the only id in this method with a trailing
		// digit.
		case 7:
			pinSelection = armyGunPrefab;
			unlockedPlayerAudioSource.clip = armyDudeClip;
			charSelection1 = armyDude1Prefab;
			charSelection2 = armyDude2Prefab;
			charSelection3 = armyDude3Prefab;
			charSelection4 = armyDude4Prefab;
			charSelection5 = armyDude5Prefab;
			charSelection6 = armyDude6Prefab;
			charSelection7 = armyDude7Prefab;
			charSelection8 = armyDude8Prefab;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get The Sergeant!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup pattern. A null LocalizedPrice makes the button show "$0.99". Anything
			// else is shown as returned.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.armydude1").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 8 uses the cavemanClub pin with the caveman clip and caveman1 to caveman8
		// prefabs, sold under the id ending in .caveman.
		case 8:
			pinSelection = cavemanClubPrefab;
			unlockedPlayerAudioSource.clip = cavemanClip;
			charSelection1 = caveman1Prefab;
			charSelection2 = caveman2Prefab;
			charSelection3 = caveman3Prefab;
			charSelection4 = caveman4Prefab;
			charSelection5 = caveman5Prefab;
			charSelection6 = caveman6Prefab;
			charSelection7 = caveman7Prefab;
			charSelection8 = caveman8Prefab;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Caveman!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The localized string replaces any price left in localPrice by an earlier selection,
			// so the field always reflects the last store-backed branch that ran.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.caveman").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 9 uses mimeJugglingObjectPrefab as its pin with the mime clip and mimePrefab1
		// to mimePrefab8. Note the naming: the number comes after the word Prefab here, unlike the
		// trex-style names.
		case 9:
			pinSelection = mimeJugglingObjectPrefab;
			unlockedPlayerAudioSource.clip = mimeClip;
			charSelection1 = mimePrefab1;
			charSelection2 = mimePrefab2;
			charSelection3 = mimePrefab3;
			charSelection4 = mimePrefab4;
			charSelection5 = mimePrefab5;
			charSelection6 = mimePrefab6;
			charSelection7 = mimePrefab7;
			charSelection8 = mimePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Mime!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Looks up the id ending in .mime. As in the other standard branches, a null result
			// falls back to "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.mime").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 10 uses beaverHatPrefab as the pin with the mountainMan clip and prefabs, sold
		// under the id ending in .mountainman.
		case 10:
			pinSelection = beaverHatPrefab;
			unlockedPlayerAudioSource.clip = mountainManClip;
			charSelection1 = mountainManPrefab1;
			charSelection2 = mountainManPrefab2;
			charSelection3 = mountainManPrefab3;
			charSelection4 = mountainManPrefab4;
			charSelection5 = mountainManPrefab5;
			charSelection6 = mountainManPrefab6;
			charSelection7 = mountainManPrefab7;
			charSelection8 = mountainManPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Mountain Man!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// For a store string such as "0,99 €", the button shows exactly that. Only a null
			// string triggers the "$0.99" fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.mountainman").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 11 is the first prize-only branch: snowCone pin, yeti clip and prefabs,
		// question mark and prize-machine text shown, purchase button hidden, and no store lookup.
		case 11:
			pinSelection = snowConePrefab;
			unlockedPlayerAudioSource.clip = yetiClip;
			charSelection1 = yetiPrefab1;
			charSelection2 = yetiPrefab2;
			charSelection3 = yetiPrefab3;
			charSelection4 = yetiPrefab4;
			charSelection5 = yetiPrefab5;
			charSelection6 = yetiPrefab6;
			charSelection7 = yetiPrefab7;
			charSelection8 = yetiPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Snowcones!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Prize-only branches never touch IAPButtonPriceText or localPrice. Both keep whatever
			// the last store-backed selection wrote, and they are not visible here because the
			// button is hidden.
			IAPButton.SetActive (false);
			break;

		// Selection 12 uses the saiSword pin with the ninja clip and ninjaPrefab1 to ninjaPrefab8,
		// sold under the id ending in .ninja.
		case 12:

			pinSelection = saiSwordPrefab;
			unlockedPlayerAudioSource.clip = ninjaClip;
			charSelection1 = ninjaPrefab1;
			charSelection2 = ninjaPrefab2;
			charSelection3 = ninjaPrefab3;
			charSelection4 = ninjaPrefab4;
			charSelection5 = ninjaPrefab5;
			charSelection6 = ninjaPrefab6;
			charSelection7 = ninjaPrefab7;
			charSelection8 = ninjaPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Ninja!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback as the other standard branches. The store's own formatting
			// is kept for any non-null value.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.ninja").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 13 uses the golfClub pin with the golfer clip and prefabs, sold under the id
		// ending in .golfer.
		case 13:

			pinSelection = golfClubPrefab;
			unlockedPlayerAudioSource.clip = golferClip;
			charSelection1 = golferPrefab1;
			charSelection2 = golferPrefab2;
			charSelection3 = golferPrefab3;
			charSelection4 = golferPrefab4;
			charSelection5 = golferPrefab5;
			charSelection6 = golferPrefab6;
			charSelection7 = golferPrefab7;
			charSelection8 = golferPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Golfer!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Reading the price here does not buy anything. It only fetches the display string for
			// the purchase button this branch just made visible.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.golfer").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 14 uses the egg pin with the chicken clip and chickenPrefab1 to
		// chickenPrefab8, sold under the id ending in .chicken.
		case 14:

			pinSelection = eggPrefab;
			unlockedPlayerAudioSource.clip = chickenClip;
			charSelection1 = chickenPrefab1;
			charSelection2 = chickenPrefab2;
			charSelection3 = chickenPrefab3;
			charSelection4 = chickenPrefab4;
			charSelection5 = chickenPrefab5;
			charSelection6 = chickenPrefab6;
			charSelection7 = chickenPrefab7;
			charSelection8 = chickenPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Chicken!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The returned string becomes the button label. With null, the label becomes "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.chicken").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 15 uses the pan pin with the cook clip and cookPrefab1 to cookPrefab8, sold
		// under the id ending in .cook.
		case 15:

			pinSelection = panPrefab;
			unlockedPlayerAudioSource.clip = cookClip;
			charSelection1 = cookPrefab1;
			charSelection2 = cookPrefab2;
			charSelection3 = cookPrefab3;
			charSelection4 = cookPrefab4;
			charSelection5 = cookPrefab5;
			charSelection6 = cookPrefab6;
			charSelection7 = cookPrefab7;
			charSelection8 = cookPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Le Chef!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup and fallback as selection 14, differing only in the product id.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.cook").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 16 uses the baseballBat pin with the genghis clip and genghisPrefab1 to
		// genghisPrefab8, sold under the id ending in .genghis.
		case 16:

			pinSelection = baseballBatPrefab;
			unlockedPlayerAudioSource.clip = genghisClip;
			charSelection1 = genghisPrefab1;
			charSelection2 = genghisPrefab2;
			charSelection3 = genghisPrefab3;
			charSelection4 = genghisPrefab4;
			charSelection5 = genghisPrefab5;
			charSelection6 = genghisPrefab6;
			charSelection7 = genghisPrefab7;
			charSelection8 = genghisPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Genghis Khan!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// A non-null result is shown verbatim. A null one leads to the "$0.99" label in the
			// else branch.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.genghis").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 17 uses the bottle pin with the baby clip and babyPrefab1 to babyPrefab8, sold
		// under the id ending in .baby.
		case 17:

			pinSelection = bottlePrefab;
			unlockedPlayerAudioSource.clip = babyClip;
			charSelection1 = babyPrefab1;
			charSelection2 = babyPrefab2;
			charSelection3 = babyPrefab3;
			charSelection4 = babyPrefab4;
			charSelection5 = babyPrefab5;
			charSelection6 = babyPrefab6;
			charSelection7 = babyPrefab7;
			charSelection8 = babyPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Destructive Baby!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard null-only fallback. The price string is not parsed or compared, so any
			// currency the store returns is displayed as is.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.baby").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 18 uses the football pin with the footballer clip and prefabs, sold under the
		// id ending in .footballer.
		case 18:

			pinSelection = footballPrefab;
			unlockedPlayerAudioSource.clip = footballerClip;
			charSelection1 = footballerPrefab1;
			charSelection2 = footballerPrefab2;
			charSelection3 = footballerPrefab3;
			charSelection4 = footballerPrefab4;
			charSelection5 = footballerPrefab5;
			charSelection6 = footballerPrefab6;
			charSelection7 = footballerPrefab7;
			charSelection8 = footballerPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Footballer!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same pattern: the store string if present, otherwise "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.footballer").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 19 uses the rainbow pin with the unicorn clip and unicornPrefab1 to
		// unicornPrefab8. These character prefabs are separate from the uniPrefab unicycle fields
		// assigned just below.
		case 19:

			pinSelection = rainbowPrefab;
			unlockedPlayerAudioSource.clip = unicornClip;
			charSelection1 = unicornPrefab1;
			charSelection2 = unicornPrefab2;
			charSelection3 = unicornPrefab3;
			charSelection4 = unicornPrefab4;
			charSelection5 = unicornPrefab5;
			charSelection6 = unicornPrefab6;
			charSelection7 = unicornPrefab7;
			charSelection8 = unicornPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Mr. Rainbow!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Looks up the id ending in .unicorn. A null price falls back to "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.unicorn").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 20 uses the alienGun pin with the alien clip and alienPrefab1 to alienPrefab8,
		// sold under the id ending in .alien.
		case 20:

			pinSelection = alienGunPrefab;
			unlockedPlayerAudioSource.clip = alienClip;
			charSelection1 = alienPrefab1;
			charSelection2 = alienPrefab2;
			charSelection3 = alienPrefab3;
			charSelection4 = alienPrefab4;
			charSelection5 = alienPrefab5;
			charSelection6 = alienPrefab6;
			charSelection7 = alienPrefab7;
			charSelection8 = alienPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Zax!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard store lookup with the "$0.99" fallback on null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.alien").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 21 uses the bone pin with the dog clip and dogPrefab1 to dogPrefab8, sold
		// under the id ending in .dog.
		case 21:

			pinSelection = bonePrefab;
			unlockedPlayerAudioSource.clip = dogClip;
			charSelection1 = dogPrefab1;
			charSelection2 = dogPrefab2;
			charSelection3 = dogPrefab3;
			charSelection4 = dogPrefab4;
			charSelection5 = dogPrefab5;
			charSelection6 = dogPrefab6;
			charSelection7 = dogPrefab7;
			charSelection8 = dogPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Mutt!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The button shows the localized string when there is one, and "$0.99" otherwise.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.dog").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 22 uses the taco pin with the luchador clip and prefabs, sold under the id
		// ending in .luchador.
		case 22:

			pinSelection = tacoPrefab;
			unlockedPlayerAudioSource.clip = luchadorClip;
			charSelection1 = luchadorPrefab1;
			charSelection2 = luchadorPrefab2;
			charSelection3 = luchadorPrefab3;
			charSelection4 = luchadorPrefab4;
			charSelection5 = luchadorPrefab5;
			charSelection6 = luchadorPrefab6;
			charSelection7 = luchadorPrefab7;
			charSelection8 = luchadorPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Luchador!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback. A non-null value from an earlier selection is always
			// overwritten here before it is shown.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.luchador").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 23 uses the rabbit pin with the magician clip and magicianPrefab1 to
		// magicianPrefab8, sold under the id ending in .magician.
		case 23:

			pinSelection = rabbitPrefab;
			unlockedPlayerAudioSource.clip = magicianClip;
			charSelection1 = magicianPrefab1;
			charSelection2 = magicianPrefab2;
			charSelection3 = magicianPrefab3;
			charSelection4 = magicianPrefab4;
			charSelection5 = magicianPrefab5;
			charSelection6 = magicianPrefab6;
			charSelection7 = magicianPrefab7;
			charSelection8 = magicianPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Nervous Magician!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The store string or, on null, "$0.99" becomes the label.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.magician").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 24 uses the redBall pin with the clown clip and clownPrefab1 to clownPrefab8,
		// sold under the id ending in .clown.
		case 24:

			pinSelection = redBallPrefab;
			unlockedPlayerAudioSource.clip = clownClip;
			charSelection1 = clownPrefab1;
			charSelection2 = clownPrefab2;
			charSelection3 = clownPrefab3;
			charSelection4 = clownPrefab4;
			charSelection5 = clownPrefab5;
			charSelection6 = clownPrefab6;
			charSelection7 = clownPrefab7;
			charSelection8 = clownPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Clown!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup as the other standard branches. Selection 25 uses a different id, so the
			// two clown variants are priced independently.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.clown").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 25 uses the saw pin with the creepyClown clip and prefabs, sold under the id
		// ending in .creepyclown.
		case 25:

			pinSelection = sawPrefab;
			unlockedPlayerAudioSource.clip = creepyClownClip;
			charSelection1 = creepyClownPrefab1;
			charSelection2 = creepyClownPrefab2;
			charSelection3 = creepyClownPrefab3;
			charSelection4 = creepyClownPrefab4;
			charSelection5 = creepyClownPrefab5;
			charSelection6 = creepyClownPrefab6;
			charSelection7 = creepyClownPrefab7;
			charSelection8 = creepyClownPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Creepy Clown!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The null-only fallback applies here too, giving "$0.99" when the store has no
			// localized price.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.creepyclown").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 26 uses the lightSword pin with the bot clip and botPrefab1 to botPrefab8,
		// sold under the id ending in .bot.
		case 26:

			pinSelection = lightSwordPrefab;
			unlockedPlayerAudioSource.clip = botClip;
			charSelection1 = botPrefab1;
			charSelection2 = botPrefab2;
			charSelection3 = botPrefab3;
			charSelection4 = botPrefab4;
			charSelection5 = botPrefab5;
			charSelection6 = botPrefab6;
			charSelection7 = botPrefab7;
			charSelection8 = botPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get MILALIX Bot!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup. The button text is the store string, or "$0.99" when it is null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.bot").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 27 uses the cheese pin with the rat clip and ratPrefab1 to ratPrefab8, sold
		// under the id ending in .rat.
		case 27:

			pinSelection = cheesePrefab;
			unlockedPlayerAudioSource.clip = ratClip;
			charSelection1 = ratPrefab1;
			charSelection2 = ratPrefab2;
			charSelection3 = ratPrefab3;
			charSelection4 = ratPrefab4;
			charSelection5 = ratPrefab5;
			charSelection6 = ratPrefab6;
			charSelection7 = ratPrefab7;
			charSelection8 = ratPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Rat!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same store lookup and fallback pattern as the branches above.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.rat").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 28 is prize-only: pistol pin, sheriff clip and prefabs. The purchase button is
		// hidden, the hint texts are shown, and there is no price lookup.
		case 28:

			pinSelection = pistolPrefab;
			unlockedPlayerAudioSource.clip = sheriffClip;
			charSelection1 = sheriffPrefab1;
			charSelection2 = sheriffPrefab2;
			charSelection3 = sheriffPrefab3;
			charSelection4 = sheriffPrefab4;
			charSelection5 = sheriffPrefab5;
			charSelection6 = sheriffPrefab6;
			charSelection7 = sheriffPrefab7;
			charSelection8 = sheriffPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Sheriff Joe!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Because the button is hidden rather than emptied, its price label still holds the
			// text from the last store-backed selection.
			IAPButton.SetActive (false);
			break;

		// Selection 29 uses the hammer pin with the construction clip and prefabs, sold under the
		// id ending in .construction.
		case 29:

			pinSelection = hammerPrefab;
			unlockedPlayerAudioSource.clip = constructionClip;
			charSelection1 = constructionPrefab1;
			charSelection2 = constructionPrefab2;
			charSelection3 = constructionPrefab3;
			charSelection4 = constructionPrefab4;
			charSelection5 = constructionPrefab5;
			charSelection6 = constructionPrefab6;
			charSelection7 = constructionPrefab7;
			charSelection8 = constructionPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Bill Ding!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The localized string, or "$0.99" when it is null, becomes the button label.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.construction").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 30 uses the magnifyingGlass pin with the detective clip and prefabs, sold
		// under the id ending in .detective.
		case 30:

			pinSelection = magnifyingGlassPrefab;
			unlockedPlayerAudioSource.clip = detectiveClip;
			charSelection1 = detectivePrefab1;
			charSelection2 = detectivePrefab2;
			charSelection3 = detectivePrefab3;
			charSelection4 = detectivePrefab4;
			charSelection5 = detectivePrefab5;
			charSelection6 = detectivePrefab6;
			charSelection7 = detectivePrefab7;
			charSelection8 = detectivePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Detective!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup and fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.detective").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 31 uses the fish pin with the penguin clip and penguinPrefab1 to
		// penguinPrefab8, sold under the id ending in .penguin.
		case 31:

			pinSelection = fishPrefab;
			unlockedPlayerAudioSource.clip = penguinClip;
			charSelection1 = penguinPrefab1;
			charSelection2 = penguinPrefab2;
			charSelection3 = penguinPrefab3;
			charSelection4 = penguinPrefab4;
			charSelection5 = penguinPrefab5;
			charSelection6 = penguinPrefab6;
			charSelection7 = penguinPrefab7;
			charSelection8 = penguinPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Penguin!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// A null price gives "$0.99". Any other string is shown exactly as the store formatted
			// it.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.penguin").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 32 uses the discoBall pin with the disco clip and discoPrefab1 to
		// discoPrefab8, sold under the id ending in .disco.
		case 32:

			pinSelection = discoBallPrefab;
			unlockedPlayerAudioSource.clip = discoClip;
			charSelection1 = discoPrefab1;
			charSelection2 = discoPrefab2;
			charSelection3 = discoPrefab3;
			charSelection4 = discoPrefab4;
			charSelection5 = discoPrefab5;
			charSelection6 = discoPrefab6;
			charSelection7 = discoPrefab7;
			charSelection8 = discoPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Disco Jack!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback as the other store-backed branches.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.disco").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 33 uses the drumstick pin with the wolf clip and wolfPrefab1 to wolfPrefab8,
		// sold under the id ending in .wolf.
		case 33:

			pinSelection = drumstickPrefab;
			unlockedPlayerAudioSource.clip = wolfClip;
			charSelection1 = wolfPrefab1;
			charSelection2 = wolfPrefab2;
			charSelection3 = wolfPrefab3;
			charSelection4 = wolfPrefab4;
			charSelection5 = wolfPrefab5;
			charSelection6 = wolfPrefab6;
			charSelection7 = wolfPrefab7;
			charSelection8 = wolfPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Big Bad Wolf!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The button label comes from the store, or is "$0.99" on null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.wolf").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 34 uses the tablet pin with yesManClip and yesmanPrefab1 to yesmanPrefab8. The
		// capitalisation differs between the clip field and the prefab fields, so a new field must
		// match whichever spelling it pairs with.
		case 34:

			pinSelection = tabletPrefab;
			unlockedPlayerAudioSource.clip = yesManClip;
			charSelection1 = yesmanPrefab1;
			charSelection2 = yesmanPrefab2;
			charSelection3 = yesmanPrefab3;
			charSelection4 = yesmanPrefab4;
			charSelection5 = yesmanPrefab5;
			charSelection6 = yesmanPrefab6;
			charSelection7 = yesmanPrefab7;
			charSelection8 = yesmanPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Yes Man!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Looks up the id ending in .yesman. A null price falls back to "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.yesman").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 35 uses the wand pin with the wizard clip and wizardPrefab1 to wizardPrefab8,
		// sold under the id ending in .wizard.
		case 35:

			pinSelection = wandPrefab;
			unlockedPlayerAudioSource.clip = wizardClip;
			charSelection1 = wizardPrefab1;
			charSelection2 = wizardPrefab2;
			charSelection3 = wizardPrefab3;
			charSelection4 = wizardPrefab4;
			charSelection5 = wizardPrefab5;
			charSelection6 = wizardPrefab6;
			charSelection7 = wizardPrefab7;
			charSelection8 = wizardPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Wizard!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup with the "$0.99" fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.wizard").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 36 uses the samuraiSword pin with the samurai clip and prefabs, sold under the
		// id ending in .samurai.
		case 36:

			pinSelection = samuraiSwordPrefab;
			unlockedPlayerAudioSource.clip = samuraiClip;
			charSelection1 = samuraiPrefab1;
			charSelection2 = samuraiPrefab2;
			charSelection3 = samuraiPrefab3;
			charSelection4 = samuraiPrefab4;
			charSelection5 = samuraiPrefab5;
			charSelection6 = samuraiPrefab6;
			charSelection7 = samuraiPrefab7;
			charSelection8 = samuraiPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Samurai!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup pattern. The string is displayed without any rewrite.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.samurai").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 37 uses the pingpongPaddle pin with the pingpong clip and pingpongPrefab1 to
		// pingpongPrefab8, sold under the id ending in .pingpong.
		case 37:
			pinSelection = pingpongPaddlePrefab;
			unlockedPlayerAudioSource.clip = pingpongClip;
			charSelection1 = pingpongPrefab1;
			charSelection2 = pingpongPrefab2;
			charSelection3 = pingpongPrefab3;
			charSelection4 = pingpongPrefab4;
			charSelection5 = pingpongPrefab5;
			charSelection6 = pingpongPrefab6;
			charSelection7 = pingpongPrefab7;
			charSelection8 = pingpongPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Ping Pong Hero!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The store string, or "$0.99" on null, becomes the label.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.pingpong").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 38 uses the microphone pin with the elvis clip and prefabs. Its product id
		// ends in .superstar rather than a name matching the fields, so the id string alone ties
		// this branch to its store product.
		case 38:
			pinSelection = microphonePrefab;
			unlockedPlayerAudioSource.clip = elvisClip;
			charSelection1 = elvisPrefab1;
			charSelection2 = elvisPrefab2;
			charSelection3 = elvisPrefab3;
			charSelection4 = elvisPrefab4;
			charSelection5 = elvisPrefab5;
			charSelection6 = elvisPrefab6;
			charSelection7 = elvisPrefab7;
			charSelection8 = elvisPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Superstar!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard null-only fallback to "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.superstar").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 39 uses the hockeyStick pin with the hockey clip and hockeyPrefab1 to
		// hockeyPrefab8, sold under the id ending in .hockey.
		case 39:
			pinSelection = hockeyStickPrefab;
			unlockedPlayerAudioSource.clip = hockeyClip;
			charSelection1 = hockeyPrefab1;
			charSelection2 = hockeyPrefab2;
			charSelection3 = hockeyPrefab3;
			charSelection4 = hockeyPrefab4;
			charSelection5 = hockeyPrefab5;
			charSelection6 = hockeyPrefab6;
			charSelection7 = hockeyPrefab7;
			charSelection8 = hockeyPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Toothless!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup and fallback as the branches above.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.hockey").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 40 uses scissorsSheepPrefab, a pin field separate from the scissorsPrefab of
		// selection 4, with the sheep clip and prefabs, sold under the id ending in .sheep.
		case 40:
			pinSelection = scissorsSheepPrefab;
			unlockedPlayerAudioSource.clip = sheepClip;
			charSelection1 = sheepPrefab1;
			charSelection2 = sheepPrefab2;
			charSelection3 = sheepPrefab3;
			charSelection4 = sheepPrefab4;
			charSelection5 = sheepPrefab5;
			charSelection6 = sheepPrefab6;
			charSelection7 = sheepPrefab7;
			charSelection8 = sheepPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Big Mad Sheep!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The button shows the localized price, or "$0.99" when it is null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.sheep").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 41 uses the arrow pin with the robinhood clip and robinhoodPrefab1 to
		// robinhoodPrefab8, sold under the id ending in .robinhood.
		case 41:
			pinSelection = arrowPrefab;
			unlockedPlayerAudioSource.clip = robinhoodClip;
			charSelection1 = robinhoodPrefab1;
			charSelection2 = robinhoodPrefab2;
			charSelection3 = robinhoodPrefab3;
			charSelection4 = robinhoodPrefab4;
			charSelection5 = robinhoodPrefab5;
			charSelection6 = robinhoodPrefab6;
			charSelection7 = robinhoodPrefab7;
			charSelection8 = robinhoodPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Robin Hood!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard store lookup with the "$0.99" fallback on null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.robinhood").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 42 uses the soccerBall pin with the soccer clip and soccerPrefab1 to
		// soccerPrefab8, sold under the id ending in .soccer.
		case 42:
			pinSelection = soccerBallPrefab;
			unlockedPlayerAudioSource.clip = soccerClip;
			charSelection1 = soccerPrefab1;
			charSelection2 = soccerPrefab2;
			charSelection3 = soccerPrefab3;
			charSelection4 = soccerPrefab4;
			charSelection5 = soccerPrefab5;
			charSelection6 = soccerPrefab6;
			charSelection7 = soccerPrefab7;
			charSelection8 = soccerPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Kicks!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback pattern.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.soccer").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 43 uses catPrefab as the pin with the coyote clip and coyotePrefab1 to
		// coyotePrefab8, sold under the id ending in .coyote.
		case 43:
			pinSelection = catPrefab;
			unlockedPlayerAudioSource.clip = coyoteClip;
			charSelection1 = coyotePrefab1;
			charSelection2 = coyotePrefab2;
			charSelection3 = coyotePrefab3;
			charSelection4 = coyotePrefab4;
			charSelection5 = coyotePrefab5;
			charSelection6 = coyotePrefab6;
			charSelection7 = coyotePrefab7;
			charSelection8 = coyotePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Coyote!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The localized string, or "$0.99" on null, becomes the button label.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.coyote").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 44 uses the gavel pin with the judge clip and judgePrefab1 to judgePrefab8,
		// sold under the id ending in .judge.
		case 44:
			pinSelection = gavelPrefab;
			unlockedPlayerAudioSource.clip = judgeClip;
			charSelection1 = judgePrefab1;
			charSelection2 = judgePrefab2;
			charSelection3 = judgePrefab3;
			charSelection4 = judgePrefab4;
			charSelection5 = judgePrefab5;
			charSelection6 = judgePrefab6;
			charSelection7 = judgePrefab7;
			charSelection8 = judgePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get The Law!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup and fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.judge").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 45 uses the toothbrush pin with the dentist clip and dentistPrefab1 to
		// dentistPrefab8, sold under the id ending in .dentist.
		case 45:
			pinSelection = toothbrushPrefab;
			unlockedPlayerAudioSource.clip = dentistClip;
			charSelection1 = dentistPrefab1;
			charSelection2 = dentistPrefab2;
			charSelection3 = dentistPrefab3;
			charSelection4 = dentistPrefab4;
			charSelection5 = dentistPrefab5;
			charSelection6 = dentistPrefab6;
			charSelection7 = dentistPrefab7;
			charSelection8 = dentistPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Violent Dentist!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same pattern: the store string, or "$0.99" when it is null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.dentist").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 46 uses basketballPrefab, with no number, as the pin and basketballPrefab1 to
		// basketballPrefab8 as the characters. These fields differ only by the trailing digit, so
		// mixing them up would put the wrong object in the pin slots.
		case 46:
			pinSelection = basketballPrefab;
			unlockedPlayerAudioSource.clip = basketballClip;
			charSelection1 = basketballPrefab1;
			charSelection2 = basketballPrefab2;
			charSelection3 = basketballPrefab3;
			charSelection4 = basketballPrefab4;
			charSelection5 = basketballPrefab5;
			charSelection6 = basketballPrefab6;
			charSelection7 = basketballPrefab7;
			charSelection8 = basketballPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Hoops!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Looks up the id ending in .basketball. A null price gives "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.basketball").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 47 uses the snowBall pin with the eskimo clip and eskimoPrefab1 to
		// eskimoPrefab8, sold under the id ending in .eskimo.
		case 47:
			pinSelection = snowBallPrefab;
			unlockedPlayerAudioSource.clip = eskimoClip;
			charSelection1 = eskimoPrefab1;
			charSelection2 = eskimoPrefab2;
			charSelection3 = eskimoPrefab3;
			charSelection4 = eskimoPrefab4;
			charSelection5 = eskimoPrefab5;
			charSelection6 = eskimoPrefab6;
			charSelection7 = eskimoPrefab7;
			charSelection8 = eskimoPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Eskimo!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard null-only fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.eskimo").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 48 uses the hipsterCoffee pin with the hipster clip and hipsterPrefab1 to
		// hipsterPrefab8, sold under the id ending in .hipster.
		case 48:
			pinSelection = hipsterCoffeePrefab;
			unlockedPlayerAudioSource.clip = hipsterClip;
			charSelection1 = hipsterPrefab1;
			charSelection2 = hipsterPrefab2;
			charSelection3 = hipsterPrefab3;
			charSelection4 = hipsterPrefab4;
			charSelection5 = hipsterPrefab5;
			charSelection6 = hipsterPrefab6;
			charSelection7 = hipsterPrefab7;
			charSelection8 = hipsterPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Hipster!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The button shows the store's localized string, or "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.hipster").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 49 uses the tennisRacket pin with the tennis clip and tennisPrefab1 to
		// tennisPrefab8, sold under the id ending in .tennis.
		case 49:
			pinSelection = tennisRacketPrefab;
			unlockedPlayerAudioSource.clip = tennisClip;
			charSelection1 = tennisPrefab1;
			charSelection2 = tennisPrefab2;
			charSelection3 = tennisPrefab3;
			charSelection4 = tennisPrefab4;
			charSelection5 = tennisPrefab5;
			charSelection6 = tennisPrefab6;
			charSelection7 = tennisPrefab7;
			charSelection8 = tennisPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Tennis Dennis!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup and fallback as the other standard branches.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.tennis").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 50 uses the plunger pin with the plumber clip and plumberPrefab1 to
		// plumberPrefab8, sold under the id ending in .plumber. It is the last store-backed branch
		// before the prize-only run that starts at 51.
		case 50:

			pinSelection = plungerPrefab;
			unlockedPlayerAudioSource.clip = plumberClip;
			charSelection1 = plumberPrefab1;
			charSelection2 = plumberPrefab2;
			charSelection3 = plumberPrefab3;
			charSelection4 = plumberPrefab4;
			charSelection5 = plumberPrefab5;
			charSelection6 = plumberPrefab6;
			charSelection7 = plumberPrefab7;
			charSelection8 = plumberPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Plumber!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup with the "$0.99" fallback on null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.plumber").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 51 starts a run of prize-only branches that continues through 65. Each shows
		// the question mark and prize-machine text, hides the purchase button and skips the store.
		// This one uses the godfatherGun pin with the godfather clip and prefabs.
		case 51:

			pinSelection = godfatherGunPrefab;
			unlockedPlayerAudioSource.clip = godfatherClip;
			charSelection1 = godfatherPrefab1;
			charSelection2 = godfatherPrefab2;
			charSelection3 = godfatherPrefab3;
			charSelection4 = godfatherPrefab4;
			charSelection5 = godfatherPrefab5;
			charSelection6 = godfatherPrefab6;
			charSelection7 = godfatherPrefab7;
			charSelection8 = godfatherPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Mobster!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// No price is fetched, so localPrice keeps its previous value after this branch.
			IAPButton.SetActive (false);
			break;

		// Selection 52 is prize-only: chainsaw pin, lumberjack clip and lumberjackPrefab1 to
		// lumberjackPrefab8.
		case 52:

			pinSelection = chainsawPrefab;
			unlockedPlayerAudioSource.clip = lumberjackClip;
			charSelection1 = lumberjackPrefab1;
			charSelection2 = lumberjackPrefab2;
			charSelection3 = lumberjackPrefab3;
			charSelection4 = lumberjackPrefab4;
			charSelection5 = lumberjackPrefab5;
			charSelection6 = lumberjackPrefab6;
			charSelection7 = lumberjackPrefab7;
			charSelection8 = lumberjackPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Lumberjack!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Hidden purchase button. The price label is left as it was.
			IAPButton.SetActive (false);
			break;

		// Selection 53 is prize-only: guitar pin, rockstar clip and rockstarPrefab1 to
		// rockstarPrefab8.
		case 53:

			pinSelection = guitarPrefab;
			unlockedPlayerAudioSource.clip = rockstarClip;
			charSelection1 = rockstarPrefab1;
			charSelection2 = rockstarPrefab2;
			charSelection3 = rockstarPrefab3;
			charSelection4 = rockstarPrefab4;
			charSelection5 = rockstarPrefab5;
			charSelection6 = rockstarPrefab6;
			charSelection7 = rockstarPrefab7;
			charSelection8 = rockstarPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Rockstar!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// As in the other prize-only branches, there is no store call and the button stays
			// hidden.
			IAPButton.SetActive (false);
			break;

		// Selection 54 is prize-only: airplane pin, pilot clip and pilotPrefab1 to pilotPrefab8.
		case 54:

			pinSelection = airplanePrefab;
			unlockedPlayerAudioSource.clip = pilotClip;
			charSelection1 = pilotPrefab1;
			charSelection2 = pilotPrefab2;
			charSelection3 = pilotPrefab3;
			charSelection4 = pilotPrefab4;
			charSelection5 = pilotPrefab5;
			charSelection6 = pilotPrefab6;
			charSelection7 = pilotPrefab7;
			charSelection8 = pilotPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Pilot!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Button hidden. The hint texts activated just above tell the player this character is
			// not on sale here.
			IAPButton.SetActive (false);
			break;

		// Selection 55 is prize-only: wineGlass pin, stewart clip and stewartPrefab1 to
		// stewartPrefab8.
		case 55:

			pinSelection = wineGlassPrefab;
			unlockedPlayerAudioSource.clip = stewartClip;
			charSelection1 = stewartPrefab1;
			charSelection2 = stewartPrefab2;
			charSelection3 = stewartPrefab3;
			charSelection4 = stewartPrefab4;
			charSelection5 = stewartPrefab5;
			charSelection6 = stewartPrefab6;
			charSelection7 = stewartPrefab7;
			charSelection8 = stewartPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Flight Attendant!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Prize-only: the button is hidden and no price lookup is made.
			IAPButton.SetActive (false);
			break;

		// Selection 56 is prize-only: nightstick pin, police clip and policePrefab1 to
		// policePrefab8.
		case 56:

			pinSelection = nightstickPrefab;
			unlockedPlayerAudioSource.clip = policeClip;
			charSelection1 = policePrefab1;
			charSelection2 = policePrefab2;
			charSelection3 = policePrefab3;
			charSelection4 = policePrefab4;
			charSelection5 = policePrefab5;
			charSelection6 = policePrefab6;
			charSelection7 = policePrefab7;
			charSelection8 = policePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Captain Traffic!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Hidden button, no store call. localPrice is unchanged.
			IAPButton.SetActive (false);
			break;

		// Selection 57 is prize-only: fireExtinguisher pin, fire clip and firePrefab1 to
		// firePrefab8.
		case 57:

			pinSelection = fireExtinguisherPrefab;
			unlockedPlayerAudioSource.clip = fireClip;
			charSelection1 = firePrefab1;
			charSelection2 = firePrefab2;
			charSelection3 = firePrefab3;
			charSelection4 = firePrefab4;
			charSelection5 = firePrefab5;
			charSelection6 = firePrefab6;
			charSelection7 = firePrefab7;
			charSelection8 = firePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Wheezy!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Same prize-only ending as the branches above.
			IAPButton.SetActive (false);
			break;

		// Selection 58 is prize-only: vikingAxe pin, viking clip and vikingPrefab1 to
		// vikingPrefab8.
		case 58:

			pinSelection = vikingAxePrefab;
			unlockedPlayerAudioSource.clip = vikingClip;
			charSelection1 = vikingPrefab1;
			charSelection2 = vikingPrefab2;
			charSelection3 = vikingPrefab3;
			charSelection4 = vikingPrefab4;
			charSelection5 = vikingPrefab5;
			charSelection6 = vikingPrefab6;
			charSelection7 = vikingPrefab7;
			charSelection8 = vikingPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Leif!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Button hidden. There is no price to fetch.
			IAPButton.SetActive (false);
			break;

		// Selection 59 is prize-only: bluebook pin, mormon clip and mormonPrefab1 to
		// mormonPrefab8.
		case 59:

			pinSelection = bluebookPrefab;
			unlockedPlayerAudioSource.clip = mormonClip;
			charSelection1 = mormonPrefab1;
			charSelection2 = mormonPrefab2;
			charSelection3 = mormonPrefab3;
			charSelection4 = mormonPrefab4;
			charSelection5 = mormonPrefab5;
			charSelection6 = mormonPrefab6;
			charSelection7 = mormonPrefab7;
			charSelection8 = mormonPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Salesman!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Prize-only ending: no store lookup, button hidden.
			IAPButton.SetActive (false);
			break;

		// Selection 60 is prize-only: hunterGun pin, hunter clip and hunterPrefab1 to
		// hunterPrefab8.
		case 60:

			pinSelection = hunterGunPrefab;
			unlockedPlayerAudioSource.clip = hunterClip;
			charSelection1 = hunterPrefab1;
			charSelection2 = hunterPrefab2;
			charSelection3 = hunterPrefab3;
			charSelection4 = hunterPrefab4;
			charSelection5 = hunterPrefab5;
			charSelection6 = hunterPrefab6;
			charSelection7 = hunterPrefab7;
			charSelection8 = hunterPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Hunter!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Hidden button. The price label keeps its last value.
			IAPButton.SetActive (false);
			break;

		// Selection 61 is prize-only: camera pin, sasq clip and sasqPrefab1 to sasqPrefab8.
		case 61:

			pinSelection = cameraPrefab;
			unlockedPlayerAudioSource.clip = sasqClip;
			charSelection1 = sasqPrefab1;
			charSelection2 = sasqPrefab2;
			charSelection3 = sasqPrefab3;
			charSelection4 = sasqPrefab4;
			charSelection5 = sasqPrefab5;
			charSelection6 = sasqPrefab6;
			charSelection7 = sasqPrefab7;
			charSelection8 = sasqPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Sasquatch!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Same prize-only ending.
			IAPButton.SetActive (false);
			break;

		// Selection 62 is prize-only: scythe pin, grim clip and grimPrefab1 to grimPrefab8.
		case 62:

			pinSelection = scythePrefab;
			unlockedPlayerAudioSource.clip = grimClip;
			charSelection1 = grimPrefab1;
			charSelection2 = grimPrefab2;
			charSelection3 = grimPrefab3;
			charSelection4 = grimPrefab4;
			charSelection5 = grimPrefab5;
			charSelection6 = grimPrefab6;
			charSelection7 = grimPrefab7;
			charSelection8 = grimPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Grim Reaper!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Button hidden. No store call is made.
			IAPButton.SetActive (false);
			break;

		// Selection 63 is prize-only: scepter pin, jack clip and jackPrefab1 to jackPrefab8.
		// Selection 64 uses a separate scepterQueen pin.
		case 63:

			pinSelection = scepterPrefab;
			unlockedPlayerAudioSource.clip = jackClip;
			charSelection1 = jackPrefab1;
			charSelection2 = jackPrefab2;
			charSelection3 = jackPrefab3;
			charSelection4 = jackPrefab4;
			charSelection5 = jackPrefab5;
			charSelection6 = jackPrefab6;
			charSelection7 = jackPrefab7;
			charSelection8 = jackPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Jack!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Prize-only ending, as in the branches above.
			IAPButton.SetActive (false);
			break;

		// Selection 64 is prize-only: scepterQueen pin, queen clip and queenPrefab1 to
		// queenPrefab8.
		case 64:

			pinSelection = scepterQueenPrefab;
			unlockedPlayerAudioSource.clip = queenClip;
			charSelection1 = queenPrefab1;
			charSelection2 = queenPrefab2;
			charSelection3 = queenPrefab3;
			charSelection4 = queenPrefab4;
			charSelection5 = queenPrefab5;
			charSelection6 = queenPrefab6;
			charSelection7 = queenPrefab7;
			charSelection8 = queenPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Queen!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Hidden button, no price lookup.
			IAPButton.SetActive (false);
			break;

		// Selection 65 is the last of the 51 to 65 prize-only run: kingSword pin, king clip and
		// kingPrefab1 to kingPrefab8.
		case 65:

			pinSelection = kingSwordPrefab;
			unlockedPlayerAudioSource.clip = kingClip;
			charSelection1 = kingPrefab1;
			charSelection2 = kingPrefab2;
			charSelection3 = kingPrefab3;
			charSelection4 = kingPrefab4;
			charSelection5 = kingPrefab5;
			charSelection6 = kingPrefab6;
			charSelection7 = kingPrefab7;
			charSelection8 = kingPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get King!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Button hidden. Selection 66 returns to the store-backed pattern.
			IAPButton.SetActive (false);
			break;

		// Selection 66 is store-backed again: lifeguardFloat pin, lifeguard clip and prefabs, sold
		// under the id ending in .lifeguard, so the button and price lookup return.
		case 66:
			pinSelection = lifeguardFloatPrefab;
			unlockedPlayerAudioSource.clip = lifeguardClip;
			charSelection1 = lifeguardPrefab1;
			charSelection2 = lifeguardPrefab2;
			charSelection3 = lifeguardPrefab3;
			charSelection4 = lifeguardPrefab4;
			charSelection5 = lifeguardPrefab5;
			charSelection6 = lifeguardPrefab6;
			charSelection7 = lifeguardPrefab7;
			charSelection8 = lifeguardPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Hot Lifeguard!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup. This overwrites whatever localPrice held before the prize-only run.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.lifeguard").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 67 pairs ukulelePrefab and ukuleleClip with konaPrefab1 to konaPrefab8. The
		// product id ends in .kona, matching the prefab fields rather than the clip.
		case 67:
			pinSelection = ukulelePrefab;
			unlockedPlayerAudioSource.clip = ukuleleClip;
			charSelection1 = konaPrefab1;
			charSelection2 = konaPrefab2;
			charSelection3 = konaPrefab3;
			charSelection4 = konaPrefab4;
			charSelection5 = konaPrefab5;
			charSelection6 = konaPrefab6;
			charSelection7 = konaPrefab7;
			charSelection8 = konaPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Bruddah!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// A null price gives "$0.99". Otherwise the store string is shown.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.kona").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 68 uses the dumbbell pin with fuggetaboutitClip and musclesPrefab1 to
		// musclesPrefab8, sold under the id ending in .muscles.
		case 68:
			pinSelection = dumbbellPrefab;
			unlockedPlayerAudioSource.clip = fuggetaboutitClip;
			charSelection1 = musclesPrefab1;
			charSelection2 = musclesPrefab2;
			charSelection3 = musclesPrefab3;
			charSelection4 = musclesPrefab4;
			charSelection5 = musclesPrefab5;
			charSelection6 = musclesPrefab6;
			charSelection7 = musclesPrefab7;
			charSelection8 = musclesPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Italian Stallion!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.muscles").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 69 uses the trophy pin with the surfer clip and surferPrefab1 to
		// surferPrefab8, sold under the id ending in .surfer.
		case 69:
			pinSelection = trophyPrefab;
			unlockedPlayerAudioSource.clip = surferClip;
			charSelection1 = surferPrefab1;
			charSelection2 = surferPrefab2;
			charSelection3 = surferPrefab3;
			charSelection4 = surferPrefab4;
			charSelection5 = surferPrefab5;
			charSelection6 = surferPrefab6;
			charSelection7 = surferPrefab7;
			charSelection8 = surferPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get G.O.A.T.!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup with the "$0.99" fallback. Selection 70 begins another prize-only
			// run.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.surfer").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 70 starts the 70 to 76 prize-only run: leg pin, jawsClip and sharksuitPrefab1
		// to sharksuitPrefab8. The hint texts are shown and the button is hidden.
		case 70:
			pinSelection = legPrefab;
			unlockedPlayerAudioSource.clip = jawsClip;
			charSelection1 = sharksuitPrefab1;
			charSelection2 = sharksuitPrefab2;
			charSelection3 = sharksuitPrefab3;
			charSelection4 = sharksuitPrefab4;
			charSelection5 = sharksuitPrefab5;
			charSelection6 = sharksuitPrefab6;
			charSelection7 = sharksuitPrefab7;
			charSelection8 = sharksuitPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Shark Man!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// No store call. The price label keeps the text from selection 69 or whichever
			// store-backed branch ran last.
			IAPButton.SetActive (false);
			break;

		// Selection 71 is prize-only: beerCan pin, couch clip and couchPrefab1 to couchPrefab8.
		case 71:
			pinSelection = beerCanPrefab;
			unlockedPlayerAudioSource.clip = couchClip;
			charSelection1 = couchPrefab1;
			charSelection2 = couchPrefab2;
			charSelection3 = couchPrefab3;
			charSelection4 = couchPrefab4;
			charSelection5 = couchPrefab5;
			charSelection6 = couchPrefab6;
			charSelection7 = couchPrefab7;
			charSelection8 = couchPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Couch Potato!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Prize-only ending: button hidden, no price lookup.
			IAPButton.SetActive (false);
			break;

		// Selection 72 is prize-only: flower pin, oldWomanClip and flickPrefab1 to flickPrefab8.
		case 72:
			pinSelection = flowerPrefab;
			unlockedPlayerAudioSource.clip = oldWomanClip;
			charSelection1 = flickPrefab1;
			charSelection2 = flickPrefab2;
			charSelection3 = flickPrefab3;
			charSelection4 = flickPrefab4;
			charSelection5 = flickPrefab5;
			charSelection6 = flickPrefab6;
			charSelection7 = flickPrefab7;
			charSelection8 = flickPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Chick Flix!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Hidden button, no store call.
			IAPButton.SetActive (false);
			break;

		// Selection 73 is prize-only: bighand pin, armchair clip and armchairPrefab1 to
		// armchairPrefab8.
		case 73:
			pinSelection = bighandPrefab;
			unlockedPlayerAudioSource.clip = armchairClip;
			charSelection1 = armchairPrefab1;
			charSelection2 = armchairPrefab2;
			charSelection3 = armchairPrefab3;
			charSelection4 = armchairPrefab4;
			charSelection5 = armchairPrefab5;
			charSelection6 = armchairPrefab6;
			charSelection7 = armchairPrefab7;
			charSelection8 = armchairPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Armchair QB!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Same prize-only ending.
			IAPButton.SetActive (false);
			break;

		// Selection 74 is prize-only: remote pin, binge clip and bingePrefab1 to bingePrefab8.
		case 74:
			pinSelection = remotePrefab;
			unlockedPlayerAudioSource.clip = bingeClip;
			charSelection1 = bingePrefab1;
			charSelection2 = bingePrefab2;
			charSelection3 = bingePrefab3;
			charSelection4 = bingePrefab4;
			charSelection5 = bingePrefab5;
			charSelection6 = bingePrefab6;
			charSelection7 = bingePrefab7;
			charSelection8 = bingePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Binge Watcher!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Button hidden. localPrice is unchanged.
			IAPButton.SetActive (false);
			break;

		// Selection 75 is prize-only: popcorn pin, critic clip and criticPrefab1 to criticPrefab8.
		case 75:
			pinSelection = popcornPrefab;
			unlockedPlayerAudioSource.clip = criticClip;
			charSelection1 = criticPrefab1;
			charSelection2 = criticPrefab2;
			charSelection3 = criticPrefab3;
			charSelection4 = criticPrefab4;
			charSelection5 = criticPrefab5;
			charSelection6 = criticPrefab6;
			charSelection7 = criticPrefab7;
			charSelection8 = criticPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Film Critic!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Prize-only ending, as above.
			IAPButton.SetActive (false);
			break;

		// Selection 76 closes the prize-only run: oscar pin, actress clip and actressPrefab1 to
		// actressPrefab8.
		case 76:
			pinSelection = oscarPrefab;
			unlockedPlayerAudioSource.clip = actressClip;
			charSelection1 = actressPrefab1;
			charSelection2 = actressPrefab2;
			charSelection3 = actressPrefab3;
			charSelection4 = actressPrefab4;
			charSelection5 = actressPrefab5;
			charSelection6 = actressPrefab6;
			charSelection7 = actressPrefab7;
			charSelection8 = actressPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Best Actress!";
			questionMarkText.gameObject.SetActive (true);
			notAvailableFromPrizeMachineText.SetActive (true);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			// Hidden button, no price lookup. Selections 77 to 87 are all store-backed.
			IAPButton.SetActive (false);
			break;

		// Selection 77 uses the speargun pin with the snork clip and snorkPrefab1 to snorkPrefab8.
		// Its product id ends in .snorkeler, longer than the field prefix.
		case 77:
			pinSelection = speargunPrefab;
			unlockedPlayerAudioSource.clip = snorkClip;
			charSelection1 = snorkPrefab1;
			charSelection2 = snorkPrefab2;
			charSelection3 = snorkPrefab3;
			charSelection4 = snorkPrefab4;
			charSelection5 = snorkPrefab5;
			charSelection6 = snorkPrefab6;
			charSelection7 = snorkPrefab7;
			charSelection8 = snorkPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Snorkie!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup. A null price falls back to "$0.99".
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.snorkeler").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 78 uses the pick pin with the tricer clip and tricerPrefab1 to tricerPrefab8,
		// sold under the id ending in .tricer.
		case 78:
			pinSelection = pickPrefab;
			unlockedPlayerAudioSource.clip = tricerClip;
			charSelection1 = tricerPrefab1;
			charSelection2 = tricerPrefab2;
			charSelection3 = tricerPrefab3;
			charSelection4 = tricerPrefab4;
			charSelection5 = tricerPrefab5;
			charSelection6 = tricerPrefab6;
			charSelection7 = tricerPrefab7;
			charSelection8 = tricerPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Tops!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.tricer").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 79 uses the maraca pin with the sombrero clip and sombreroPrefab1 to
		// sombreroPrefab8, sold under the id ending in .sombrero.
		case 79:
			pinSelection = maracaPrefab;
			unlockedPlayerAudioSource.clip = sombreroClip;
			charSelection1 = sombreroPrefab1;
			charSelection2 = sombreroPrefab2;
			charSelection3 = sombreroPrefab3;
			charSelection4 = sombreroPrefab4;
			charSelection5 = sombreroPrefab5;
			charSelection6 = sombreroPrefab6;
			charSelection7 = sombreroPrefab7;
			charSelection8 = sombreroPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get El Jefe!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The store string, or "$0.99" on null, becomes the button label.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.sombrero").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 80 uses the banana pin with the monkey clip and monkeyPrefab1 to
		// monkeyPrefab8, sold under the id ending in .monkey.
		case 80:
			pinSelection = bananaPrefab;
			unlockedPlayerAudioSource.clip = monkeyClip;
			charSelection1 = monkeyPrefab1;
			charSelection2 = monkeyPrefab2;
			charSelection3 = monkeyPrefab3;
			charSelection4 = monkeyPrefab4;
			charSelection5 = monkeyPrefab5;
			charSelection6 = monkeyPrefab6;
			charSelection7 = monkeyPrefab7;
			charSelection8 = monkeyPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Monkey!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup and fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.monkey").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 81 uses the spear pin with the saber clip and saberPrefab1 to saberPrefab8,
		// sold under the id ending in .saber.
		case 81:
			pinSelection = spearPrefab;
			unlockedPlayerAudioSource.clip = saberClip;
			charSelection1 = saberPrefab1;
			charSelection2 = saberPrefab2;
			charSelection3 = saberPrefab3;
			charSelection4 = saberPrefab4;
			charSelection5 = saberPrefab5;
			charSelection6 = saberPrefab6;
			charSelection7 = saberPrefab7;
			charSelection8 = saberPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Saber Kitty!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup pattern as the branches above.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.saber").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 82 uses the flag pin with the abe clip and abePrefab1 to abePrefab8, sold
		// under the id ending in .abe.
		case 82:
			pinSelection = flagPrefab;
			unlockedPlayerAudioSource.clip = abeClip;
			charSelection1 = abePrefab1;
			charSelection2 = abePrefab2;
			charSelection3 = abePrefab3;
			charSelection4 = abePrefab4;
			charSelection5 = abePrefab5;
			charSelection6 = abePrefab6;
			charSelection7 = abePrefab7;
			charSelection8 = abePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Honest Abe!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// A null price gives "$0.99". Any other string is shown unchanged.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.abe").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 83 uses the book pin with the lib clip and libPrefab1 to libPrefab8. Its
		// product id ends in .librarian, longer than the lib field prefix.
		case 83:
			pinSelection = bookPrefab;
			unlockedPlayerAudioSource.clip = libClip;
			charSelection1 = libPrefab1;
			charSelection2 = libPrefab2;
			charSelection3 = libPrefab3;
			charSelection4 = libPrefab4;
			charSelection5 = libPrefab5;
			charSelection6 = libPrefab6;
			charSelection7 = libPrefab7;
			charSelection8 = libPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Librarian!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard null-only fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.librarian").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 84 uses the dagger pin with the nap clip and napPrefab1 to napPrefab8. Its
		// product id is a longer word than the nap prefix, so the two cannot be derived from each
		// other.
		case 84:
			pinSelection = daggerPrefab;
			unlockedPlayerAudioSource.clip = napClip;
			charSelection1 = napPrefab1;
			charSelection2 = napPrefab2;
			charSelection3 = napPrefab3;
			charSelection4 = napPrefab4;
			charSelection5 = napPrefab5;
			charSelection6 = napPrefab6;
			charSelection7 = napPrefab7;
			charSelection8 = napPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Napoleon!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same lookup and fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.napoleon").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 85 uses the mace pin with the mammoth clip and mammothPrefab1 to
		// mammothPrefab8, sold under the id ending in .mammoth.
		case 85:
			pinSelection = macePrefab;
			unlockedPlayerAudioSource.clip = mammothClip;
			charSelection1 = mammothPrefab1;
			charSelection2 = mammothPrefab2;
			charSelection3 = mammothPrefab3;
			charSelection4 = mammothPrefab4;
			charSelection5 = mammothPrefab5;
			charSelection6 = mammothPrefab6;
			charSelection7 = mammothPrefab7;
			charSelection8 = mammothPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Mammoth!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// The store's localized string, or "$0.99" on null.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.mammoth").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 86 uses the pugTreat pin with pugWClip and pugWPrefab1 to pugWPrefab8. The
		// product id uses the lowercase form ending in .pugw.
		case 86:
			pinSelection = pugTreatPrefab;
			unlockedPlayerAudioSource.clip = pugWClip;
			charSelection1 = pugWPrefab1;
			charSelection2 = pugWPrefab2;
			charSelection3 = pugWPrefab3;
			charSelection4 = pugWPrefab4;
			charSelection5 = pugWPrefab5;
			charSelection6 = pugWPrefab6;
			charSelection7 = pugWPrefab7;
			charSelection8 = pugWPrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Pug Whisperer!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Standard lookup with the "$0.99" fallback.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.pugw").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;

		// Selection 87 is the highest handled value. It uses the paintbrush pin with the horse
		// clip and horsePrefab1 to horsePrefab8, sold under the id ending in .horse. Values above
		// 87 match no case.
		case 87:
			pinSelection = paintbrushPrefab;
			unlockedPlayerAudioSource.clip = horseClip;
			charSelection1 = horsePrefab1;
			charSelection2 = horsePrefab2;
			charSelection3 = horsePrefab3;
			charSelection4 = horsePrefab4;
			charSelection5 = horsePrefab5;
			charSelection6 = horsePrefab6;
			charSelection7 = horsePrefab7;
			charSelection8 = horsePrefab8;
			uniSelection1 = uniPrefab1;
			uniSelection2 = uniPrefab2;
			uniSelection3 = uniPrefab3;
			uniSelection4 = uniPrefab4;
			uniSelection5 = uniPrefab5;
			uniSelection6 = uniPrefab6;
			uniSelection7 = uniPrefab7;
			uniSelection8 = uniPrefab8;
			characterNameText.text = "Get Condescending Horse!";
			questionMarkText.gameObject.SetActive (false);
			notAvailableFromPrizeMachineText.SetActive (false);
			coinMultiplierAndBonusCoinsText.SetActive (false);
			IAPButton.SetActive (true);
			// Same null-only fallback as the other standard branches.
			localPrice = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.horse").LocalizedPrice;
			if (localPrice != null) {
				IAPButtonPriceText.text = localPrice;
			} else {
				IAPButtonPriceText.text = "$0.99";
			}
			break;
		}

		// From here on, the fields filled by the switch are turned into scene objects. The three
		// pins are independent copies of the same prefab, so changing one at runtime does not
		// affect the other two.
		pin1 = Instantiate (pinSelection);
		pin2 = Instantiate (pinSelection);
		pin3 = Instantiate (pinSelection);
		// With worldPositionStays false, each copy keeps the local position, rotation and scale
		// stored in the prefab, now measured from its placeholder. Where a pin ends up is
		// therefore set by pin1Placeholder to pin3Placeholder and the prefab's own local values,
		// not by where Instantiate first put it in world space.
		pin1.transform.SetParent (pin1Placeholder.transform, false);
		pin2.transform.SetParent (pin2Placeholder.transform, false);
		pin3.transform.SetParent (pin3Placeholder.transform, false);

		// Every branch puts the same uniPrefab1 to uniPrefab8 into these slots, so the unicycles
		// are the same whichever selection was made. The copies are still new objects on each
		// call.
		unicycle1 = Instantiate (uniSelection1);
		unicycle2 = Instantiate (uniSelection2);
		unicycle3 = Instantiate (uniSelection3);
		unicycle4 = Instantiate (uniSelection4);
		unicycle5 = Instantiate (uniSelection5);
		unicycle6 = Instantiate (uniSelection6);
		unicycle7 = Instantiate (uniSelection7);
		unicycle8 = Instantiate (uniSelection8);
		// Slot N goes under uniNPlaceholder, again keeping prefab-local transforms. The unicycle
		// order must line up with the character order below if the placeholders are meant to pair
		// up.
		unicycle1.transform.SetParent (uni1Placeholder.transform, false);
		unicycle2.transform.SetParent (uni2Placeholder.transform, false);
		unicycle3.transform.SetParent (uni3Placeholder.transform, false);
		unicycle4.transform.SetParent (uni4Placeholder.transform, false);
		unicycle5.transform.SetParent (uni5Placeholder.transform, false);
		unicycle6.transform.SetParent (uni6Placeholder.transform, false);
		unicycle7.transform.SetParent (uni7Placeholder.transform, false);
		unicycle8.transform.SetParent (uni8Placeholder.transform, false);

		// Eight character copies, one per variant prefab picked by the switch. If the selection
		// matched no case, these are copies of the previous call's prefabs.
		char1 = Instantiate (charSelection1);
		char2 = Instantiate (charSelection2);
		char3 = Instantiate (charSelection3);
		char4 = Instantiate (charSelection4);
		char5 = Instantiate (charSelection5);
		char6 = Instantiate (charSelection6);
		char7 = Instantiate (charSelection7);
		char8 = Instantiate (charSelection8);
		// charSelectionN goes under charPlaceholderN with local transforms kept. Reordering the
		// switch assignments or these lines changes which variant appears in which placeholder.
		char1.transform.SetParent (charPlaceholder1.transform, false);
		char2.transform.SetParent (charPlaceholder2.transform, false);
		char3.transform.SetParent (charPlaceholder3.transform, false);
		char4.transform.SetParent (charPlaceholder4.transform, false);
		char5.transform.SetParent (charPlaceholder5.transform, false);
		char6.transform.SetParent (charPlaceholder6.transform, false);
		char7.transform.SetParent (charPlaceholder7.transform, false);
		char8.transform.SetParent (charPlaceholder8.transform, false);

		// Runs after all 19 new objects (3 pins, 8 unicycles, 8 characters) have been created and
		// parented. It is passed playerPHObject and the layer number 10 as given.
		SetLayerPMRecursively (playerPHObject, 10);

		// Unity's Invoke calls the method named PlayAudio on this component after 0.3 seconds. The
		// name is a string, so renaming that method breaks this call without a compile error. Each
		// call to this method schedules its own invocation, so two calls within 0.3 seconds lead
		// to two PlayAudio calls.
		Invoke ("PlayAudio", .3f);
	}
}
