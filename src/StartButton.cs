/*
 * Starts play from the title screen. The start button is hidden on Start. Its press handler
 * triggers the logo move, hides the menu buttons, turns off raycasts on the overlay canvas and
 * sets the static start flags. It then schedules the loading canvas to close 3 s later and
 * destroys the start button.
 */
using UnityEngine;

public class StartButton : MonoBehaviour
{	
	public GameObject startButton;
	public GameObject charSelectButton;
	public GameObject plusButton;
	public GameObject canvasLoading;

	public GameObject canvasOverlay;

	//startButton pressed?
	public static bool pressedStartButton;

	// canvasLoadingController reference
	public CanvasLoadingController canvasLoadingControllerRef;
	
	void Start()
	{
		startButton.gameObject.SetActive (false);
	}

	public void StartButtonPress()
	{
		canvasLoadingControllerRef.LogoMoveDown ();

		startButton.gameObject.SetActive (false);
		charSelectButton.gameObject.SetActive (false);
		plusButton.gameObject.SetActive (false);
		canvasOverlay.GetComponent<UnityEngine.UI.GraphicRaycaster>().enabled = false;
		pressedStartButton = true;
		PlayerController.startedPlaying = true;

		Invoke ("CloseCanvasLoading", 3f);

		Destroy (startButton);
	}

	void CloseCanvasLoading()
	{
		canvasLoading.SetActive (false);
	}
}
