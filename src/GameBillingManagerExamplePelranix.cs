/*
 * Connects the game to the Android in-app billing client and turns billing results into unlocked
 * characters, unicycles and coins. init subscribes the static handlers once and opens the
 * connection; a successful setup makes OnBillingConnected request product details, and when they
 * arrive UpdateStoreData merges the store inventory into the saved unlock arrays and sets
 * isInited. purchase and consume only pass a product id to the client, and their results come back
 * later through OnProductPurchased and OnProductConsumed. Every field here is static, and the
 * handlers change ScrollRectSnapController_CharSelect, CoinStuff, PlayerPrefs and the panel flags
 * directly, then save them.
 */
using UnityEngine;

public class GameBillingManagerExamplePelranix : MonoBehaviour {

	/// <summary>
	/// Set to true only in OnRetrieveProductsFinised after a successful product retrieval, and
	/// never reset, so it stays false for the whole session if either the connection or the
	/// retrieval fails.
	/// </summary>
	private static bool _isInited = false;
	/// <summary>
	/// Store product ids used both to start purchases and to match results; the handlers compare
	/// against these strings, so renaming a constant is harmless but changing its string changes
	/// which store product it matches (several constant names differ from their id suffix, such as
	/// Trex and Robber).
	/// </summary>
	public const string Abe = "com.quavoro.supermadcow.abe";
	public const string Alien = "com.quavoro.supermadcow.alien";
	public const string ArmyDude = "com.quavoro.supermadcow.armydude1";
	public const string Baby = "com.quavoro.supermadcow.baby";
	public const string Basketball = "com.quavoro.supermadcow.basketball";
	public const string Bot = "com.quavoro.supermadcow.bot";
	public const string Caveman = "com.quavoro.supermadcow.caveman";
	public const string Chicken = "com.quavoro.supermadcow.chicken";
	public const string Clown = "com.quavoro.supermadcow.clown";
	public const string Construction = "com.quavoro.supermadcow.construction";
	public const string Cook = "com.quavoro.supermadcow.cook";
	public const string Coyote = "com.quavoro.supermadcow.coyote";
	public const string CreepyClown = "com.quavoro.supermadcow.creepyclown";
	public const string Dentist = "com.quavoro.supermadcow.dentist";
	public const string Detective = "com.quavoro.supermadcow.detective";
	public const string Disco = "com.quavoro.supermadcow.disco";
	public const string Dog = "com.quavoro.supermadcow.dog";
	public const string Eskimo = "com.quavoro.supermadcow.eskimo";
	public const string Footballer = "com.quavoro.supermadcow.footballer";
	public const string Genghis = "com.quavoro.supermadcow.genghis";
	public const string Golfer = "com.quavoro.supermadcow.golfer";
	public const string Hipster = "com.quavoro.supermadcow.hipster";
	public const string Hockey = "com.quavoro.supermadcow.hockey";
	public const string Horse = "com.quavoro.supermadcow.horse";
	public const string Judge = "com.quavoro.supermadcow.judge";
	public const string Kona = "com.quavoro.supermadcow.kona";
	public const string KyleTheLlama = "com.quavoro.supermadcow.kylethellama";
	public const string Librarian = "com.quavoro.supermadcow.librarian";
	public const string Lifeguard = "com.quavoro.supermadcow.lifeguard";
	public const string Luchador = "com.quavoro.supermadcow.luchador";
	public const string Magician = "com.quavoro.supermadcow.magician";
	public const string Mammoth = "com.quavoro.supermadcow.mammoth";
	public const string Mime = "com.quavoro.supermadcow.mime";
	public const string Monkey = "com.quavoro.supermadcow.monkey";
	public const string MountainMan = "com.quavoro.supermadcow.mountainman";
	public const string Muscles = "com.quavoro.supermadcow.muscles";
	public const string Napoleon = "com.quavoro.supermadcow.napoleon";
	public const string Ninja = "com.quavoro.supermadcow.ninja";
	public const string Penguin = "com.quavoro.supermadcow.penguin";
	public const string Pig = "com.quavoro.supermadcow.pig";
	public const string PingPong = "com.quavoro.supermadcow.pingpong";
	public const string Plumber = "com.quavoro.supermadcow.plumber";
	public const string PugW = "com.quavoro.supermadcow.pugw";
	public const string Rat = "com.quavoro.supermadcow.rat";
	public const string Trex = "com.quavoro.supermadcow.rex";
	public const string Robber = "com.quavoro.supermadcow.robbert";
	public const string RobinHood = "com.quavoro.supermadcow.robinhood";
	public const string Saber = "com.quavoro.supermadcow.saber";
	public const string Samurai = "com.quavoro.supermadcow.samurai";
	public const string Sheep = "com.quavoro.supermadcow.sheep";
	public const string Snorkeler = "com.quavoro.supermadcow.snorkeler";
	public const string Soccer = "com.quavoro.supermadcow.soccer";
	public const string Sombrero = "com.quavoro.supermadcow.sombrero";
	public const string Squirrel = "com.quavoro.supermadcow.squirrel";
	public const string Surfer = "com.quavoro.supermadcow.surfer";
	public const string Elvis = "com.quavoro.supermadcow.superstar";
	public const string Tennis = "com.quavoro.supermadcow.tennis";
	public const string Tricer = "com.quavoro.supermadcow.tricer";
	public const string Unicorn = "com.quavoro.supermadcow.unicorn";
	public const string Wizard = "com.quavoro.supermadcow.wizard";
	public const string Wolf = "com.quavoro.supermadcow.wolf";
	public const string YesMan = "com.quavoro.supermadcow.yesman";
	/// <summary>
	/// The only consumable id here: its purchase is consumed right away, and coins are credited
	/// only when that consume succeeds.
	/// </summary>
	public const string Coins2500 = "com.quavoro.supermadcow.2500coins";
	public const string WoodenUni = "com.quavoro.supermadcow.woodenuni";
	public const string GoldenUni = "com.quavoro.supermadcow.goldenuni";
	/// <summary>
	/// Guards init so the billing events get one subscription each; without it every repeated init
	/// would add another handler and each purchase would be processed several times.
	/// </summary>
	private static bool ListnersAdded = false;

	/// <summary>
	/// Dereferenced in OnProcessingPurchasedProduct when a non-unicycle purchase started on the
	/// game-over panel, so it has to be assigned before such a purchase completes or a
	/// NullReferenceException is thrown.
	/// </summary>
	public static RestartButton restartButtonRef;
	public static Loader loaderRef;

	/// <summary>
	/// Wires the handlers and connects once per process; a second call returns at once, even if the
	/// first connection failed, so it cannot be used to retry.
	/// </summary>
	public static void init() {
		if(ListnersAdded) { return; }
		// Handlers are subscribed before Connect so that no result raised by the client can arrive
		// with nobody listening.
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;
		// OnBillingConnected removes itself after its first call, so only the first setup result
		// starts the product retrieval.
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;
		AndroidInAppPurchaseManager.Client.Connect ();
		ListnersAdded = true;
	}

	/// <summary>
	/// Starts a purchase of the given id; nothing is granted here, the outcome arrives
	/// asynchronously through OnProductPurchased.
	/// </summary>
	public static void purchase(string SKU) {
		Debug.Log ("--------------------->>>>>>>>>>>>> purchase(string SKU) ----- " + SKU);
		AndroidInAppPurchaseManager.Client.Purchase(SKU);
	}

	/// <summary>
	/// Requests consumption of an owned product; coins are added only later in
	/// OnProcessingConsumeProduct, once the client reports success.
	/// </summary>
	public static void consume(string SKU) {
		Debug.Log ("--------------------->>>>>>>>>>>>> consume(string SKU) ----- " + SKU);
		AndroidInAppPurchaseManager.Client.Consume(SKU);
	}

	/// <summary>
	/// Read-only view of _isInited so callers can check that inventory has been loaded before
	/// relying on the unlock arrays.
	/// </summary>
	public static bool isInited {
		get {
			return _isInited;
		}
	}

	/// <summary>
	/// Applies one successful purchase: a character id sets its slot in lockedArray, a unicycle id
	/// sets its slot in lockedUnicycleArray, the coin id is sent on to consume, and the Pig id also
	/// grants 5000 coins. The arrays are then saved, and a purchase started on the game-over panel
	/// also selects the new item and restarts play. An id matching no branch changes no array but
	/// the saves still run.
	/// </summary>
	private static void OnProcessingPurchasedProduct (GooglePurchaseTemplate purchase) {

		Debug.Log ("--------------->>>>>>>>>>>>>>>> OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase)----" + purchase.SKU);

		// i and w are the character and unicycle slots handed to the selection saves; each branch
		// sets only one of them, so a character purchase passes w = 0 and a unicycle purchase
		// passes i = 1.
		int i = 1;
		int w = 0;

		// Branch order does not matter because ids are distinct, but each index here must match
		// the index used for the same id in UpdateStoreData, or a bought item would unlock in one
		// slot and be restored into another.
		if (purchase.SKU == Pig) {
			ScrollRectSnapController_CharSelect.lockedArray [2] = 1;
			i = 2;
			//one-time Pig purchase bonus
			CoinStuff.coinCount += 5000; CoinStuff.coinsTotalSinceDownload += 5000; CoinStuff.CoinStuffSave ();
			// Marks the Pig bonus as given so that UpdateStoreData, which checks this key for 0,
			// does not grant the 5000 coins a second time when the same purchase is later found in
			// the inventory.
			PlayerPrefs.SetInt ("RestoredAlready", 1);
			PlayerPrefs.Save ();
		} else if (purchase.SKU == Coins2500) {
			// No coins are added here; the consume result reaches OnProcessingConsumeProduct,
			// which credits 2500, so a consume that fails leaves the product owned and
			// UpdateStoreData retries it on the next startup.
			consume(Coins2500);
		} else if (purchase.SKU == Trex) {
			ScrollRectSnapController_CharSelect.lockedArray [3] = 1;
			i = 3;
		} else if (purchase.SKU == KyleTheLlama) {
			ScrollRectSnapController_CharSelect.lockedArray [4] = 1;
			i = 4;
		} else if (purchase.SKU == Squirrel) {
			ScrollRectSnapController_CharSelect.lockedArray [5] = 1;
			i = 5;
		} else if (purchase.SKU == Robber) {
			ScrollRectSnapController_CharSelect.lockedArray [6] = 1;
			i = 6;
		} else if (purchase.SKU == ArmyDude) {
			ScrollRectSnapController_CharSelect.lockedArray [7] = 1;
			i = 7;
		} else if (purchase.SKU == Caveman) {
			ScrollRectSnapController_CharSelect.lockedArray [8] = 1;
			i = 8;
		} else if (purchase.SKU == Mime) {
			ScrollRectSnapController_CharSelect.lockedArray [9] = 1;
			i = 9;
		} else if (purchase.SKU == MountainMan) {
			ScrollRectSnapController_CharSelect.lockedArray [10] = 1;
			i = 10;
		} else if (purchase.SKU == Ninja) {
			// Character slots are not contiguous: index 11 is skipped here, and later jumps (27 to
			// 29, 50 to 66, 69 to 77) leave other slots that no product id unlocks.
			ScrollRectSnapController_CharSelect.lockedArray [12] = 1;
			i = 12;
		} else if (purchase.SKU == Golfer) {
			ScrollRectSnapController_CharSelect.lockedArray [13] = 1;
			i = 13;
		} else if (purchase.SKU == Chicken) {
			ScrollRectSnapController_CharSelect.lockedArray [14] = 1;
			i = 14;
		} else if (purchase.SKU == Cook) {
			ScrollRectSnapController_CharSelect.lockedArray [15] = 1;
			i = 15;
		} else if (purchase.SKU == Genghis) {
			ScrollRectSnapController_CharSelect.lockedArray [16] = 1;
			i = 16;
		} else if (purchase.SKU == Baby) {
			ScrollRectSnapController_CharSelect.lockedArray [17] = 1;
			i = 17;
		} else if (purchase.SKU == Footballer) {
			ScrollRectSnapController_CharSelect.lockedArray [18] = 1;
			i = 18;
		} else if (purchase.SKU == Unicorn) {
			ScrollRectSnapController_CharSelect.lockedArray [19] = 1;
			i = 19;
		} else if (purchase.SKU == Alien) {
			ScrollRectSnapController_CharSelect.lockedArray [20] = 1;
			i = 20;
		} else if (purchase.SKU == Dog) {
			ScrollRectSnapController_CharSelect.lockedArray [21] = 1;
			i = 21;
		} else if (purchase.SKU == Luchador) {
			ScrollRectSnapController_CharSelect.lockedArray [22] = 1;
			i = 22;
		} else if (purchase.SKU == Magician) {
			ScrollRectSnapController_CharSelect.lockedArray [23] = 1;
			i = 23;
		} else if (purchase.SKU == Clown) {
			ScrollRectSnapController_CharSelect.lockedArray [24] = 1;
			i = 24;
		} else if (purchase.SKU == CreepyClown) {
			ScrollRectSnapController_CharSelect.lockedArray [25] = 1;
			i = 25;
		} else if (purchase.SKU == Bot) {
			ScrollRectSnapController_CharSelect.lockedArray [26] = 1;
			i = 26;
		} else if (purchase.SKU == Rat) {
			ScrollRectSnapController_CharSelect.lockedArray [27] = 1;
			i = 27;
		} else if (purchase.SKU == Construction) {
			ScrollRectSnapController_CharSelect.lockedArray [29] = 1;
			i = 29;
		} else if (purchase.SKU == Detective) {
			ScrollRectSnapController_CharSelect.lockedArray [30] = 1;
			i = 30;
		} else if (purchase.SKU == Penguin) {
			ScrollRectSnapController_CharSelect.lockedArray [31] = 1;
			i = 31;
		} else if (purchase.SKU == Disco) {
			ScrollRectSnapController_CharSelect.lockedArray [32] = 1;
			i = 32;
		} else if (purchase.SKU == Wolf) {
			ScrollRectSnapController_CharSelect.lockedArray [33] = 1;
			i = 33;
		} else if (purchase.SKU == YesMan) {
			ScrollRectSnapController_CharSelect.lockedArray [34] = 1;
			i = 34;
		} else if (purchase.SKU == Wizard) {
			ScrollRectSnapController_CharSelect.lockedArray [35] = 1;
			i = 35;
		} else if (purchase.SKU == Samurai) {
			ScrollRectSnapController_CharSelect.lockedArray [36] = 1;
			i = 36;
		} else if (purchase.SKU == PingPong) {
			ScrollRectSnapController_CharSelect.lockedArray [37] = 1;
			i = 37;
		} else if (purchase.SKU == Elvis) {
			ScrollRectSnapController_CharSelect.lockedArray [38] = 1;
			i = 38;
		} else if (purchase.SKU == Hockey) {
			ScrollRectSnapController_CharSelect.lockedArray [39] = 1;
			i = 39;
		} else if (purchase.SKU == Sheep) {
			ScrollRectSnapController_CharSelect.lockedArray [40] = 1;
			i = 40;
		} else if (purchase.SKU == RobinHood) {
			ScrollRectSnapController_CharSelect.lockedArray [41] = 1;
			i = 41;
		} else if (purchase.SKU == Soccer) {
			ScrollRectSnapController_CharSelect.lockedArray [42] = 1;
			i = 42;
		} else if (purchase.SKU == Coyote) {
			ScrollRectSnapController_CharSelect.lockedArray [43] = 1;
			i = 43;
		} else if (purchase.SKU == Judge) {
			ScrollRectSnapController_CharSelect.lockedArray [44] = 1;
			i = 44;
		} else if (purchase.SKU == Dentist) {
			ScrollRectSnapController_CharSelect.lockedArray [45] = 1;
			i = 45;
		} else if (purchase.SKU == Basketball) {
			ScrollRectSnapController_CharSelect.lockedArray [46] = 1;
			i = 46;
		} else if (purchase.SKU == Eskimo) {
			ScrollRectSnapController_CharSelect.lockedArray [47] = 1;
			i = 47;
		} else if (purchase.SKU == Hipster) {
			ScrollRectSnapController_CharSelect.lockedArray [48] = 1;
			i = 48;
		} else if (purchase.SKU == Tennis) {
			ScrollRectSnapController_CharSelect.lockedArray [49] = 1;
			i = 49;
		} else if (purchase.SKU == Plumber) {
			ScrollRectSnapController_CharSelect.lockedArray [50] = 1;
			i = 50;
		} else if (purchase.SKU == Lifeguard) {
			ScrollRectSnapController_CharSelect.lockedArray [66] = 1;
			i = 66;
		} else if (purchase.SKU == Kona) {
			ScrollRectSnapController_CharSelect.lockedArray [67] = 1;
			i = 67;
		} else if (purchase.SKU == Muscles) {
			ScrollRectSnapController_CharSelect.lockedArray [68] = 1;
			i = 68;
		} else if (purchase.SKU == Surfer) {
			ScrollRectSnapController_CharSelect.lockedArray [69] = 1;
			i = 69;
		} else if (purchase.SKU == Snorkeler) {
			ScrollRectSnapController_CharSelect.lockedArray [77] = 1;
			i = 77;
		} else if (purchase.SKU == Tricer) {
			ScrollRectSnapController_CharSelect.lockedArray [78] = 1;
			i = 78;
		} else if (purchase.SKU == Sombrero) {
			ScrollRectSnapController_CharSelect.lockedArray [79] = 1;
			i = 79;
		} else if (purchase.SKU == Monkey) {
			ScrollRectSnapController_CharSelect.lockedArray [80] = 1;
			i = 80;
		} else if (purchase.SKU == Saber) {
			ScrollRectSnapController_CharSelect.lockedArray [81] = 1;
			i = 81;
		} else if (purchase.SKU == Abe) {
			ScrollRectSnapController_CharSelect.lockedArray [82] = 1;
			i = 82;
		} else if (purchase.SKU == Librarian) {
			ScrollRectSnapController_CharSelect.lockedArray [83] = 1;
			i = 83;
		} else if (purchase.SKU == Napoleon) {
			ScrollRectSnapController_CharSelect.lockedArray [84] = 1;
			i = 84;
		} else if (purchase.SKU == Mammoth) {
			ScrollRectSnapController_CharSelect.lockedArray [85] = 1;
			i = 85;
		} else if (purchase.SKU == PugW) {
			ScrollRectSnapController_CharSelect.lockedArray [86] = 1;
			i = 86;
		} else if (purchase.SKU == Horse) {
			ScrollRectSnapController_CharSelect.lockedArray [87] = 1;
			i = 87;
		} else if (purchase.SKU == WoodenUni) {
			// Unicycles use a separate array indexed from 1; a unicycle purchase leaves i at 1.
			ScrollRectSnapController_CharSelect.lockedUnicycleArray [1] = 1;
			w = 1;
			// Storing 2 under the try-it-out key happens both here and in UpdateStoreData for the
			// same unicycle, so a purchase and a restore leave the same saved value.
			PlayerPrefs.SetInt ("TryItOutWoodenUni", 2);
			PlayerPrefs.Save ();
		} else if (purchase.SKU == GoldenUni) {
			ScrollRectSnapController_CharSelect.lockedUnicycleArray [2] = 1;
			w = 2;
			PlayerPrefs.SetInt ("TryItOutGoldenUni", 2);
			PlayerPrefs.Save ();
		}

		// Only when the purchase began on the game-over panel are the bought character and
		// unicycle also stored as the current selection; for a character purchase w is 0 and for a
		// unicycle purchase i is 1, so both selection saves run with those defaults.
		if(GameOverPanelController.purchaseBegunOnGameOverPanel) {
			ScrollRectSnapController_CharSelect.SerializeCharacterSelectionSave (i);
			ScrollRectSnapController_CharSelect.SerializeCharacterStuffSave (i);
			ScrollRectSnapController_CharSelect.SerializeUnicycleSelectionSave (w);
			ScrollRectSnapController_CharSelect.SerializeUnicycleStuffSave (w);
		}
			
		// Always persists both unlock arrays, whatever branch ran, so the new flag survives a
		// restart.
		ScrollRectSnapController_CharSelect.SerializeCharacterSave ();
		ScrollRectSnapController_CharSelect.SerializeUnicycleSave ();

		// Restarts play after a game-over purchase unless the item was a unicycle; the coin pack
		// takes this path as well, since only the two unicycle ids are excluded.
		if(GameOverPanelController.purchaseBegunOnGameOverPanel && purchase.SKU != WoodenUni
		   && purchase.SKU != GoldenUni) {
			restartButtonRef.RestartButtonPress();
		}
	}

	/// <summary>
	/// Second half of the coin flow: reached from OnProductConsumed after a successful consume, and
	/// it credits 2500 coins only for the coin pack id, ignoring any other consumed id.
	/// </summary>
	private static void OnProcessingConsumeProduct (GooglePurchaseTemplate purchase) {
		
		if(purchase.SKU == Coins2500) {
			// Both the spendable count and the lifetime total rise by 2500 and are saved at once,
			// so one successful consume credits exactly once.
			CoinStuff.coinCount += 2500; CoinStuff.coinsTotalSinceDownload += 2500; CoinStuff.CoinStuffSave ();
		}
	}

	/// <summary>
	/// Entry point for purchase results: success hands the purchase to
	/// OnProcessingPurchasedProduct, and any failure, including one the user caused, only shows a
	/// native dialog and grants nothing.
	/// </summary>
	private static void OnProductPurchased(BillingResult result) {
		if (result.IsSuccess) {
			OnProcessingPurchasedProduct(result.Purchase);
		} else {
			AndroidMessage.Create ("Purchase Unsuccessful", "Please check your internet connection and billing details and try again. You may need to re-launch the app to make purchases.");
		}
	}

	/// <summary>
	/// Failed consumes are dropped without a message; the product stays owned, so the
	/// UpdateStoreData check on the next successful load consumes it again.
	/// </summary>
	private static void OnProductConsumed(BillingResult result) {
		if (result.IsSuccess) {
			OnProcessingConsumeProduct (result.Purchase);
		}
	}

	//--------------------------------------
	// Events
	//--------------------------------------

	public static void OnBillingConnected(BillingResult result)  {
		// Unsubscribing first means a later setup event cannot start a second product retrieval or
		// add OnRetrieveProductsFinised twice.
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;
		
		if(result.IsSuccess) {
			// The handler is added just before the request so it is attached for this retrieval
			// only; it removes itself when called. On a failed setup nothing is requested and
			// isInited stays false.
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
			AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
		}
	}

	/// <summary>
	/// Finishes the start-up chain: on success it loads the inventory into the game state and marks
	/// billing ready; on failure it only reports when a restore was requested from the settings
	/// panel.
	/// </summary>
	private static void OnRetrieveProductsFinised(BillingResult result) {
		
		// Removed at once so each RetrieveProducDetails call is handled a single time.
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;
		
		if(result.IsSuccess) {
			UpdateStoreData();
			_isInited = true;
		}
		else if(SettingsPanelController.restorePurchasesButtonPressed) {
			// The preloader shown for a restore is hidden before the message, and the restore flag
			// is cleared so a later automatic load does not show restore dialogs.
			AndroidNativeUtility.HidePreloader ();
			AndroidMessage.Create("Restore Failed", "Please check your internet connection and billing details and try again.");
			SettingsPanelController.restorePurchasesButtonPressed = false;
		}
	}

	/// <summary>
	/// Rebuilds unlocks from the store inventory. It first consumes a still-owned coin pack,
	/// reloads the saved arrays, then sets every slot whose product is owned and saves again. Slots
	/// are only ever set to 1, never cleared, so items unlocked some other way are kept. Called
	/// after each successful product retrieval, which also runs for a restore.
	/// </summary>
	public static void UpdateStoreData() { 
		// A coin pack still in the inventory is one whose consume never succeeded; consuming it
		// now lets OnProcessingConsumeProduct credit the 2500 coins.
		if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Coins2500)) {
			consume (Coins2500);
		}

		// The saved arrays are loaded before the inventory flags are applied; with the order
		// reversed the load would overwrite the restored unlocks with the older saved state.
		ScrollRectSnapController_CharSelect.SerializeCharacterLoad (); ScrollRectSnapController_CharSelect.SerializeUnicycleLoad ();

		// Each check must use the same index as the matching branch in
		// OnProcessingPurchasedProduct; for example Abe is 82 in both.
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Abe))
		{
			ScrollRectSnapController_CharSelect.lockedArray [82] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Alien))
		{
			ScrollRectSnapController_CharSelect.lockedArray [20] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(ArmyDude))
		{
			ScrollRectSnapController_CharSelect.lockedArray [7] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Baby))
		{
			ScrollRectSnapController_CharSelect.lockedArray [17] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Basketball))
		{
			ScrollRectSnapController_CharSelect.lockedArray [46] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Bot))
		{
			ScrollRectSnapController_CharSelect.lockedArray [26] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Caveman))
		{
			ScrollRectSnapController_CharSelect.lockedArray [8] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Chicken))
		{
			ScrollRectSnapController_CharSelect.lockedArray [14] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Clown))
		{
			ScrollRectSnapController_CharSelect.lockedArray [24] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Construction))
		{
			ScrollRectSnapController_CharSelect.lockedArray [29] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Cook))
		{
			ScrollRectSnapController_CharSelect.lockedArray [15] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Coyote))
		{
			ScrollRectSnapController_CharSelect.lockedArray [43] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(CreepyClown))
		{
			ScrollRectSnapController_CharSelect.lockedArray [25] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Dentist))
		{
			ScrollRectSnapController_CharSelect.lockedArray [45] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Detective))
		{
			ScrollRectSnapController_CharSelect.lockedArray [30] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Disco))
		{
			ScrollRectSnapController_CharSelect.lockedArray [32] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Dog))
		{
			ScrollRectSnapController_CharSelect.lockedArray [21] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Eskimo))
		{
			ScrollRectSnapController_CharSelect.lockedArray [47] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Footballer))
		{
			ScrollRectSnapController_CharSelect.lockedArray [18] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Genghis))
		{
			ScrollRectSnapController_CharSelect.lockedArray [16] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Golfer))
		{
			ScrollRectSnapController_CharSelect.lockedArray [13] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Hipster))
		{
			ScrollRectSnapController_CharSelect.lockedArray [48] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Hockey))
		{ 
			ScrollRectSnapController_CharSelect.lockedArray [39] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Horse))
		{
			ScrollRectSnapController_CharSelect.lockedArray [87] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Judge))
		{
			ScrollRectSnapController_CharSelect.lockedArray [44] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Kona))
		{
			ScrollRectSnapController_CharSelect.lockedArray [67] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(KyleTheLlama))
		{
			ScrollRectSnapController_CharSelect.lockedArray [4] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Librarian))
		{
			ScrollRectSnapController_CharSelect.lockedArray [83] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Lifeguard))
		{
			ScrollRectSnapController_CharSelect.lockedArray [66] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Luchador))
		{
			ScrollRectSnapController_CharSelect.lockedArray [22] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Magician))
		{
			ScrollRectSnapController_CharSelect.lockedArray [23] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Mammoth))
		{
			ScrollRectSnapController_CharSelect.lockedArray [85] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Mime))
		{
			ScrollRectSnapController_CharSelect.lockedArray [9] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Monkey))
		{
			ScrollRectSnapController_CharSelect.lockedArray [80] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(MountainMan))
		{
			ScrollRectSnapController_CharSelect.lockedArray [10] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Muscles))
		{
			ScrollRectSnapController_CharSelect.lockedArray [68] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Napoleon))
		{
			ScrollRectSnapController_CharSelect.lockedArray [84] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Ninja))
		{
			ScrollRectSnapController_CharSelect.lockedArray [12] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Penguin))
		{
			ScrollRectSnapController_CharSelect.lockedArray [31] = 1;
		}
		// Pig is the only restored character that also gives coins, and only once per install,
		// guarded by the RestoredAlready key.
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Pig)) {
			ScrollRectSnapController_CharSelect.lockedArray [2] = 1;
			// Example: first restore with the key at 0 adds 5000 coins and sets the key to 1;
			// every later load finds 1 and adds nothing. A direct Pig purchase also sets the key,
			// so a following restore adds nothing either.
			if(PlayerPrefs.GetInt ("RestoredAlready", 0) == 0) { //one-time Pig purchase bonus
				CoinStuff.coinCount += 5000; CoinStuff.coinsTotalSinceDownload += 5000; CoinStuff.CoinStuffSave ();
				PlayerPrefs.SetInt ("RestoredAlready", 1);
				PlayerPrefs.Save ();
			}
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(PingPong))
		{
			ScrollRectSnapController_CharSelect.lockedArray [37] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Plumber))
		{
			ScrollRectSnapController_CharSelect.lockedArray [50] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(PugW))
		{
			ScrollRectSnapController_CharSelect.lockedArray [86] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Rat))
		{
			ScrollRectSnapController_CharSelect.lockedArray [27] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Trex))
		{
			ScrollRectSnapController_CharSelect.lockedArray [3] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Robber))
		{
			ScrollRectSnapController_CharSelect.lockedArray [6] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(RobinHood))
		{
			ScrollRectSnapController_CharSelect.lockedArray [41] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Saber))
		{
			ScrollRectSnapController_CharSelect.lockedArray [81] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Samurai))
		{
			ScrollRectSnapController_CharSelect.lockedArray [36] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Sheep))
		{
			ScrollRectSnapController_CharSelect.lockedArray [40] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Snorkeler))
		{
			ScrollRectSnapController_CharSelect.lockedArray [77] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Soccer))
		{
			ScrollRectSnapController_CharSelect.lockedArray [42] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Sombrero))
		{
			ScrollRectSnapController_CharSelect.lockedArray [79] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Squirrel))
		{
			ScrollRectSnapController_CharSelect.lockedArray [5] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Surfer))
		{
			ScrollRectSnapController_CharSelect.lockedArray [69] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Elvis))
		{
			ScrollRectSnapController_CharSelect.lockedArray [38] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Tennis))
		{
			ScrollRectSnapController_CharSelect.lockedArray [49] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Tricer))
		{
			ScrollRectSnapController_CharSelect.lockedArray [78] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Unicorn))
		{
			ScrollRectSnapController_CharSelect.lockedArray [19] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Wizard))
		{
			ScrollRectSnapController_CharSelect.lockedArray [35] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(Wolf))
		{
			ScrollRectSnapController_CharSelect.lockedArray [33] = 1;
		}
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(YesMan))
		{
			ScrollRectSnapController_CharSelect.lockedArray [34] = 1;
		}

		//uni
		if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased (WoodenUni)) {
			// Both unicycle checks are independent ifs, so owning both unlocks both slots.
			ScrollRectSnapController_CharSelect.lockedUnicycleArray [1] = 1;
			PlayerPrefs.SetInt ("TryItOutWoodenUni", 2);
		} if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased (GoldenUni)) {
			ScrollRectSnapController_CharSelect.lockedUnicycleArray [2] = 1;
			PlayerPrefs.SetInt ("TryItOutGoldenUni", 2);
		}


		// One save point for the whole merge: both unlock arrays and all PlayerPrefs keys set
		// above are written together.
		ScrollRectSnapController_CharSelect.SerializeCharacterSave (); ScrollRectSnapController_CharSelect.SerializeUnicycleSave (); PlayerPrefs.Save ();


		// The success dialog and preloader hiding apply only when a restore was requested; a
		// normal start-up load runs the same merge silently.
		if(SettingsPanelController.restorePurchasesButtonPressed) {
			AndroidNativeUtility.HidePreloader ();
			AndroidMessage.Create("Restore Complete", "Purchases restored successfully.");
		}
		// Cleared on every completed merge, so a restore request affects only the next retrieval
		// that finishes.
		SettingsPanelController.restorePurchasesButtonPressed = false;
	}
}
