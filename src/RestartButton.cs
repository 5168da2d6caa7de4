/*
 * Handles the restart button on the game-over screen. Pressing it sets a static flag, triggers the
 * Animator's "Restart" trigger, saves coins through CoinStuff and hides every game-over control
 * and label. One second later it reloads "Scene1". Start clears the static flag, so it reads true
 * only between a press and the next scene's Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RestartButton : MonoBehaviour 
{
	public Button restartButton;
	public Button tryItOutUnicycleButton;
	public Button prizeMachineButton;
	public Button screenshotButton;
	public Button leaderboardButton;
	public Button reloadPrizeMachineButton;
	public GameObject prizeMachineNameText;
	public GameObject prizeMachineTryAgainOrNewText;
	public GameObject coinText;
	public GameObject coinImage;
	public GameObject scoreText;
	public GameObject bestScoreText;
	public GameObject coinText1;
	public GameObject scoreText1;
	public GameObject bestScoreText1;
	public GameObject settingsButton;
	public GameObject gameOverPanel;
	public GameObject IAPButton;
	/// <summary>
	/// Static, so the value survives the scene reload and other scripts can read it without a
	/// reference to this component.
	/// </summary>
	public static bool restartButtonPressed;

	private Animator anim;

	void Start()
	{
		anim = GetComponent<Animator> ();
		// Clears any true value left over from the previous scene's press.
		restartButtonPressed = false;
	}

	public void RestartButtonPress()
	{
		restartButtonPressed = true;
		anim.SetTrigger ("Restart");
		// Coins are saved before the scene is replaced, since a scene load discards this scene's
		// objects.
		CoinStuff.CoinStuffSave ();
		restartButton.gameObject.SetActive (false);
		tryItOutUnicycleButton.gameObject.SetActive (false);
		prizeMachineButton.gameObject.SetActive (false);
		prizeMachineNameText.SetActive (false);
		prizeMachineTryAgainOrNewText.SetActive (false);
		coinText.SetActive (false);
		coinImage.SetActive (false);
		scoreText.SetActive (false);
		bestScoreText.SetActive (false);
		coinText1.SetActive (false);
		scoreText1.SetActive (false);
		bestScoreText1.SetActive (false);
		settingsButton.SetActive (false);
		screenshotButton.gameObject.SetActive (false);
		leaderboardButton.gameObject.SetActive (false);
		reloadPrizeMachineButton.gameObject.SetActive (false);
		IAPButton.SetActive (false);
		gameOverPanel.SetActive (false);
		// The one-second delay lets the hidden UI and the Restart animation show before "Scene1"
		// loads.
		Invoke ("LoadNextScene",1f);
	}

	void LoadNextScene()
	{
		SceneManager.LoadScene ("Scene1");
	}
}
