/*
 * Shows a one-time offer for a unicycle the player has tried but not unlocked, letting them unlock
 * it for 5000 coins or buy it, then hands back to the score view. Start picks the unicycle from
 * the TryItOut PlayerPrefs keys and the shared lockedUnicycleArray, where 0 means locked and 1
 * unlocked. If neither applies, Start deactivates the panel at once and calls DeathStuff2. A 0.5 s
 * repeating ButtonsCheck shows or hides the buttons from the shared purchase flags and lock state.
 * Cashing in or closing writes 2 to the TryItOut key, so Start's check for 1 no longer matches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UnicycleSalesPitchPanelController : MonoBehaviour 
{
	//stuff for closing unicycleTryItSalesPitch panel
	public GameObject unicycleTryItSalesPitch;

	public GameObject scoreText;
	public GameObject scoreText1;
	public GameObject bestScoreText;
	public GameObject bestScoreText1;
	public GameObject canvasOverlay;
	public GameObject canvasWorldSpaceGOChar;
	public GameObject unicyclesTriItSalesPitch;
	public GameObject mainCamGOCharacters;

	//unicycleInfoPanel Stuff
	public GameObject unicycleUnlockedCloseButton;
	public GameObject screenshotButtonUniInfoPanel;
	public GameObject unicycleInfoPanelPHUni4;
	public GameObject cashInCoinsForUnicycleButton;
	public GameObject buyUnicycleButton;
	public GameObject unicycleInfoPanelCloseButton;

	public GameObject woodenUniPrefab4;
	public GameObject goldenUniPrefab4;

	public Text buyUnicyclePriceText;
	public Text textUnicycleInfoPanel1;
	public Text textUnicycleInfoPanel2;
	public Text textUnicycleInfoPanel3;
	public Text textUnicycleInfoPanel4;
	public Text nameTextUnicycleInfoPanel;

	//Spend Coins
	public CoinText coinTextRef;
	public AudioClip cashInButtonPressSound;
	public Transform playerTransform;

	//unicycleStuff
	private int whichUnicycle;

	/// <summary>
	/// Localized price text from the store inventory, filled by FetchLocalPrices before the panel
	/// text is chosen.
	/// </summary>
	private string localPriceWoodenUni;
	private string localPriceGoldenUni;

	private GameObject unicycleInfoPanelUni4;

	/// <summary>
	/// True from a coin cash-in press until that attempt finishes either way. ButtonsCheck treats
	/// it like the shared buy flag and keeps the controls hidden while it is set.
	/// </summary>
	private bool pressedCashInCoinsForUnicycleButton;

	public PlayerController playerControllerRef;
	
	//first stuff
	void Start()
	{
		// StartButton turns raycasts off on this canvas, so they are turned back on here for the
		// panel's buttons to take input.
		canvasOverlay.GetComponent<UnityEngine.UI.GraphicRaycaster> ().enabled = true;

		scoreText.SetActive (false);
		scoreText1.SetActive (false);
		bestScoreText.SetActive (false);
		bestScoreText1.SetActive (false);
		mainCamGOCharacters.SetActive (true);
		canvasWorldSpaceGOChar.SetActive(true);
	
		unicyclesTriItSalesPitch.SetActive (true);
		screenshotButtonUniInfoPanel.SetActive (false);

		FetchLocalPrices ();

		InvokeRepeating ("ButtonsCheck", 0.5f, 0.5f);

		// The wooden offer, index 1, is checked first and wins when both keys are 1. The golden
		// offer, index 2, is shown only when the wooden one does not apply.
		if (PlayerPrefs.GetInt ("TryItOutWoodenUni", 0) == 1 && ScrollRectSnapController_CharSelect.lockedUnicycleArray[1] == 0) 
		{
			whichUnicycle = 1;

			nameTextUnicycleInfoPanel.text = "Old School";
			textUnicycleInfoPanel1.text = "Turn back time";
			textUnicycleInfoPanel2.text = "Things moved slower";
			textUnicycleInfoPanel3.text = "Life was easier";
			textUnicycleInfoPanel4.text = "Get with 5000 coins or purchase";

			//slotPrefab 4
			unicycleInfoPanelUni4 = Instantiate (woodenUniPrefab4);
			// Passing false keeps the prefab's local placement inside the placeholder instead of
			// its world position.
			unicycleInfoPanelUni4.transform.SetParent (unicycleInfoPanelPHUni4.transform, false);
		}
		else if (PlayerPrefs.GetInt ("TryItOutGoldenUni", 0) == 1 && ScrollRectSnapController_CharSelect.lockedUnicycleArray[2] == 0) 
		{
			whichUnicycle = 2;

			nameTextUnicycleInfoPanel.text = "Midas Touch";
			textUnicycleInfoPanel1.text = "Get that golden touch";
			textUnicycleInfoPanel2.text = "Everything you juggle";
			textUnicycleInfoPanel3.text = "Turns to gold";
			textUnicycleInfoPanel4.text = "Get with 5000 coins or purchase";

			//slotPrefab 4
			unicycleInfoPanelUni4 = Instantiate (goldenUniPrefab4);
			unicycleInfoPanelUni4.transform.SetParent (unicycleInfoPanelPHUni4.transform, false);
		}
		else 
		{
			// No offer applies: the panel hides itself and restores the score view the same way
			// the close handler does, but writes nothing to PlayerPrefs. whichUnicycle stays 0 and
			// no model is spawned.
			this.gameObject.SetActive (false);

			scoreText.SetActive (true);
			scoreText1.SetActive (true);
			bestScoreText.SetActive (true);
			bestScoreText1.SetActive (true);
			mainCamGOCharacters.SetActive (false);
			canvasWorldSpaceGOChar.SetActive(false);
			playerControllerRef.DeathStuff2 ();
		}

		// Puts the spawned model and all its children on layer 10. In the fallback branch the
		// model is null and the helper returns at once.
		SetLayerPMRecursively (unicycleInfoPanelUni4, 10);

		//setting local prices
		if (whichUnicycle == 1) 
		{
			// Uses the fetched localized price when there is one, otherwise a fixed $1.99 label.
			if (localPriceWoodenUni != null) 
			{
				buyUnicyclePriceText.text = localPriceWoodenUni;
			} 
			else 
			{
				buyUnicyclePriceText.text = "$1.99";
			}

			if (localPriceWoodenUni.Contains ("0.99") && localPriceWoodenUni.Contains ("$")) 
			{
				localPriceWoodenUni = "1.99 $";
			}
		}
		else if (whichUnicycle == 2)
		{
			if (localPriceGoldenUni != null) 
			{
				buyUnicyclePriceText.text = localPriceGoldenUni;

			} 
			else 
			{
				buyUnicyclePriceText.text = "$1.99";
			}

			if (localPriceGoldenUni.Contains ("0.99") && localPriceGoldenUni.Contains ("$")) 
			{
				localPriceGoldenUni = "1.99 $";
			}
		}
	}

	void SetLayerPMRecursively(GameObject gameobj, int layerNumber)
	{
		if(gameobj == null) return;
		// Passing true includes inactive children as well as the root's own Transform, so every
		// object in the hierarchy gets the layer.
		foreach(Transform trans in gameobj.GetComponentsInChildren<Transform>(true))
		{
			trans.gameObject.layer = layerNumber;
		}
	}

	void ButtonsCheck ()
	{
		// Three cases for the current unicycle. If a purchase or cash-in is pending while it is
		// locked, every control hides. If nothing is pending and it is still locked, the controls
		// show. Once it is unlocked (1), the buy options hide and the close, unlocked-close and
		// screenshot buttons show.
		if ((ScrollRectSnapController_CharSelect.pressedBuyButton == true || pressedCashInCoinsForUnicycleButton == true) && ScrollRectSnapController_CharSelect.lockedUnicycleArray [whichUnicycle] == 0) 
		{
			unicycleInfoPanelCloseButton.SetActive (false);
			cashInCoinsForUnicycleButton.SetActive (false);
			buyUnicycleButton.SetActive (false);
			textUnicycleInfoPanel4.gameObject.SetActive (false);
		} 
		else if (ScrollRectSnapController_CharSelect.pressedBuyButton == false && pressedCashInCoinsForUnicycleButton == false && ScrollRectSnapController_CharSelect.lockedUnicycleArray[whichUnicycle] == 0) 
		{
			unicycleInfoPanelCloseButton.SetActive (true);
			cashInCoinsForUnicycleButton.SetActive (true);
			buyUnicycleButton.SetActive (true);
			textUnicycleInfoPanel4.gameObject.SetActive (true);
		} 
		else if (ScrollRectSnapController_CharSelect.lockedUnicycleArray[whichUnicycle] == 1) 
		{
			unicycleInfoPanelCloseButton.SetActive (true);
			screenshotButtonUniInfoPanel.SetActive(true);
			unicycleUnlockedCloseButton.SetActive (true);
			cashInCoinsForUnicycleButton.SetActive (false);
			buyUnicycleButton.SetActive (false);
			textUnicycleInfoPanel4.gameObject.SetActive (false);
		}
	}

	public void BuyUnicycleButtonPress()
	{
		// Started by string name. The work runs in a coroutine so it can wait 0.2 s before the
		// store call.
		StartCoroutine ("BuyUnicycleButtonPressAndPause");

	}

	IEnumerator BuyUnicycleButtonPressAndPause()
	{
		// The buttons hide first, so another press cannot start a second purchase during the wait.
		cashInCoinsForUnicycleButton.SetActive (false);
		buyUnicycleButton.SetActive (false);
		unicycleInfoPanelCloseButton.SetActive (false);

		yield return new WaitForSeconds (0.2f);
		AndroidNativeUtility.ShowPreloader ("Working", "Please wait just a moment.");

		// Only whichUnicycle 1 and 2 map to a product; any other value makes no purchase call.
		switch (whichUnicycle) {
		case 1:
			GameBillingManagerExamplePelranix.purchase ("com.quavoro.supermadcow.woodenuni");
			break;
		
		case 2:
			GameBillingManagerExamplePelranix.purchase ("com.quavoro.supermadcow.goldenuni");
			break;
		}

		AndroidNativeUtility.HidePreloader ();

		yield return null;
	}

	public void CashInCoinsForUnicycleButtonPress()
	{
		StartCoroutine ("CashInCoinsForUnicycle");
	}

	IEnumerator CashInCoinsForUnicycle()
	{
		// Set before the wait, so ButtonsCheck keeps the controls hidden through the delay and the
		// coin check.
		pressedCashInCoinsForUnicycleButton = true;
		cashInCoinsForUnicycleButton.SetActive (false);
		buyUnicycleButton.SetActive (false);
		unicycleInfoPanelCloseButton.SetActive (false);

		yield return new WaitForSeconds (0.2f);
		
		// The price is fixed at 5000 coins. Example: 7200 coins leaves 2200, which is saved and
		// redrawn on the coin label. At 4999 nothing is deducted and a message is shown instead.
		if (CoinStuff.coinCount >= 5000) 
		{
			CoinStuff.coinCount -= 5000;
			CoinStuff.CoinStuffSave ();
			coinTextRef.CoinTextUpdate (CoinStuff.coinCount);
			AudioSource.PlayClipAtPoint (cashInButtonPressSound, playerTransform.position);

			//open unicycle
			if (whichUnicycle == 1) 
			{
				// Marking the slot 1 makes ButtonsCheck switch to the unlocked layout on its next
				// tick. Writing 2 to the TryItOut key stops Start from offering this unicycle
				// again.
				ScrollRectSnapController_CharSelect.lockedUnicycleArray[1] = 1;
			    PlayerPrefs.SetInt ("TryItOutWoodenUni", 2);
			}

			if (whichUnicycle == 2) 
			{
				ScrollRectSnapController_CharSelect.lockedUnicycleArray[2] = 1;
			    PlayerPrefs.SetInt ("TryItOutGoldenUni", 2);
			}

			PlayerPrefs.Save ();

			// Persists the updated shared array through the char-select controller's save routine.
			ScrollRectSnapController_CharSelect.SerializeUnicycleSave ();

			pressedCashInCoinsForUnicycleButton = false;
			textUnicycleInfoPanel4.text = "";
		} 
		else 
		{
			AndroidMessage.Create("Not Enough Coins", "You need more coins to unlock that!\nYou can get more coins by playing, watching ads, getting Greedy Pig, or purchasing coins from the + menu.");
			// Clearing the flag lets the next ButtonsCheck tick show the buttons again, when no
			// purchase is pending, so the player can retry.
			pressedCashInCoinsForUnicycleButton = false;
		}
		yield return null;
	}

	public void UnicycleSalesPitchPanelCloseButtonPress()
	{
		StartCoroutine ("UnicycleSalesPitchPanelClose");
	}

	IEnumerator UnicycleSalesPitchPanelClose()
	{
		// After 0.2 s, marks the offer as seen and returns to the score view with the same steps
		// as Start's fallback branch.
		yield return new WaitForSeconds (0.2f);

		//try it out locks
		if (whichUnicycle == 1) 
		{
			// Closing without unlocking also writes 2, so each unicycle's offer appears only once.
			PlayerPrefs.SetInt ("TryItOutWoodenUni", 2);
		}

		if (whichUnicycle == 2) 
		{
			PlayerPrefs.SetInt ("TryItOutGoldenUni", 2);
		}

		PlayerPrefs.Save ();

		this.gameObject.SetActive (false);

		unicycleTryItSalesPitch.gameObject.SetActive (false);

		scoreText.SetActive (true);
		scoreText1.SetActive (true);
		bestScoreText.SetActive (true);
		bestScoreText1.SetActive (true);
		mainCamGOCharacters.SetActive (false);
		canvasWorldSpaceGOChar.SetActive(false);
		playerControllerRef.DeathStuff2 ();

		yield return null;
	}

	void FetchLocalPrices()
	{
		// Both products are looked up in the store client's inventory, and their LocalizedPrice
		// strings become the price labels.
		var wooden = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.woodenuni");
		string prefixWooden = wooden.LocalizedPrice;

		var golden = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails ("com.quavoro.supermadcow.goldenuni");
		string prefixGolden = golden.LocalizedPrice;

		localPriceWoodenUni = prefixWooden;
		localPriceGoldenUni = prefixGolden;

		if (localPriceWoodenUni.Contains ("0.99") && localPriceWoodenUni.Contains ("$")) 
		{
			localPriceWoodenUni = "1.99 $";
		}

		if (localPriceGoldenUni.Contains ("0.99") && localPriceGoldenUni.Contains ("$")) 
		{
			localPriceGoldenUni = "1.99 $";
		}
	}
}
