/*
 * Opens the settings view: the press handler shows the settings panel and its close button, and
 * hides the game-over panel, screenshot button and restart button. SettingsPanelController's close
 * handler reverses each of these steps.
 */
using UnityEngine;

public class SettingsButton : MonoBehaviour 
{
	public GameObject settingsPanel;
	public GameObject closeSettingsPanelButton;
	public GameObject gameOverPanel;
	public GameObject screenshotButton;
	public GameObject restartButton;

	public void SettingsButtonPress()
	{
		settingsPanel.SetActive (true);
		closeSettingsPanelButton.gameObject.SetActive (true);
		gameOverPanel.SetActive (false);
		screenshotButton.SetActive(false);
		restartButton.SetActive(false);
	}
}
