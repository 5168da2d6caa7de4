/*
 * Starts a restore of in-app purchases by flagging the settings panel and connecting the Android
 * billing client.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RestorePurchasesButton : MonoBehaviour 
{
	public void RestorePurchasesButtonPress()
	{
		SettingsPanelController.restorePurchasesButtonPressed = true;
		StartCoroutine ("RestoreFunction");
	}

	IEnumerator RestoreFunction()
	{
		// The handler is attached before Connect is called, so it is already in place when setup
		// finishes.
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += GameBillingManagerExamplePelranix.OnBillingConnected;
		AndroidInAppPurchaseManager.Client.Connect ();
		yield return null;
	}
}
