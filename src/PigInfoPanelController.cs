/*
 * While enabled, checks every half second whether lockedArray slot 2 equals 1. It then shows
 * either the buy button or the close button, and stops checking when disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class PigInfoPanelController : MonoBehaviour {

	public GameObject buyPigButton;
	public GameObject pigUnlockedCloseButton;

	// Use this for initialization
	void OnEnable () {
		InvokeRepeating("UnlockedCheck", 0f, 0.5f);
	}
	
	void OnDisable () {
		CancelInvoke("UnlockedCheck");
	}

	void UnlockedCheck()
	{
		if ( ScrollRectSnapController_CharSelect.lockedArray [2] == 1) 
		{ //meaning unlocked
			buyPigButton.SetActive(false);
			pigUnlockedCloseButton.SetActive(true);
		} 
		else 
		{
			buyPigButton.SetActive(true);
			pigUnlockedCloseButton.SetActive(false);
		}
	}
}
