/*
 * Drives the settings panel. On start it restores each toggle's look from PlayerPrefs, and its
 * handlers switch mute, frame rate and quality level while saving the new choice. The two
 * battery-saver toggles share four quality levels looked up by name. Both stored at 1 gives
 * Default, only the first at 0 gives BatterySaver1, only the second at 0 gives BatterySaver2, and
 * both at 0 gives BatterySaver3. Each toggle handler reads the other toggle's stored value to pick
 * the combined level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingsPanelController : MonoBehaviour 
{
	//sound
	//mute
	public GameObject muteButton;
	public GameObject unmuteButton;

	//battery saver settings
	public GameObject batterySaver2ButtonDown;
	public GameObject batterySaver2ButtonUp;
	public GameObject BatterySaver1ButtonDown;
	public GameObject BatterySaver1ButtonUp;

	public GameObject closeSettingsPanelButton;

	//opened and closed by button and SettingsPanelController
	public GameObject settingsPanel;

	public GameObject gameOverPanel;

	public GameObject screenshotButton;

	public GameObject restartButton;
	public GameObject restoreFeature;
	public GameObject tutorialFeature;
	public GameObject dataPrivacyFeature;
	public GameObject privacyPolicyFeature;

	//mute publicGameObjects
	public GameObject muteText;
	public GameObject unmuteText;

	//battery saver
	public GameObject batterySaver1Text;
	public GameObject superSmoothText;

	public GameObject batterySaver2Text;
	public GameObject shadowsOnText;

	//AudioListener
	public AudioListener playerAudioListener;

	//RestorePurchasesButtonPressed
	public static bool restorePurchasesButtonPressed;

	public CoinText coinTextRef;
	
	void Start()
	{
		// Statics keep their value across scene loads, so the flag is cleared on each start.
		// Without this, a press from an earlier scene would keep the menu entries hidden.
		restorePurchasesButtonPressed = false;
		// Runs from the first frame and then every 0.3 s. OnDisable cancels it, so the panel
		// follows the flag only while this component is enabled.
		InvokeRepeating("RestorePurchasesCheck", 0.0f, 0.3f);

		// A stored 1, which is also the default when the key is unset, shows the Down button with
		// the battery-saver text. A stored 0 shows the Up button with the smooth text.
		// BatterySaver2Button uses the same 1/0 meaning.
		int BatterySaver1ButtonIntValue = PlayerPrefs.GetInt("BatterySaver1Button", 1);
		if(BatterySaver1ButtonIntValue == 1)
		{
			BatterySaver1ButtonDown.SetActive (true);
			BatterySaver1ButtonUp.SetActive (false);
			batterySaver1Text.SetActive (true);
			superSmoothText.SetActive (false);
		}
		else //(batterySaver1ButtonIntValue == 0)
		{
			BatterySaver1ButtonDown.SetActive (false);
			BatterySaver1ButtonUp.SetActive (true);
			batterySaver1Text.SetActive (false);
			superSmoothText.SetActive (true);
		}

		closeSettingsPanelButton.SetActive (true);

		int batterySaver2ButtonIntValue = PlayerPrefs.GetInt("BatterySaver2Button", 1);
		if(batterySaver2ButtonIntValue == 0)
		{
			batterySaver2ButtonDown.SetActive (false);
			batterySaver2ButtonUp.SetActive (true);
			batterySaver2Text.SetActive (false);
			shadowsOnText.SetActive (true);
		}
		else //(batterySaver2ButtonIntValue == 1)
		{
			batterySaver2ButtonDown.SetActive (true);
			batterySaver2ButtonUp.SetActive (false);
			batterySaver2Text.SetActive (true);
			shadowsOnText.SetActive (false);
		}

		// A stored 0 means sound is off, because MuteButtonPress writes 0. In that case the unmute
		// button and its text are shown.
		int mutedInt = PlayerPrefs.GetInt("Muted", 1 );
		if (mutedInt == 0)
		{
			muteButton.SetActive (false);
			unmuteButton.SetActive (true);
			unmuteText.SetActive (true);
			muteText.SetActive (false);
		}
		else //(mutedInt == 1)
		{
			muteButton.SetActive (true);
			unmuteButton.SetActive (false);
			unmuteText.SetActive (false);
			muteText.SetActive (true);
		}
	}

	void RestorePurchasesCheck()
	{
		// While the flag is true, the close button and the restore, tutorial, data-privacy and
		// privacy-policy entries stay hidden. Each 0.3 s tick applies whichever state the flag
		// holds at that moment.
		if (restorePurchasesButtonPressed == true)
		{
			closeSettingsPanelButton.SetActive (false);
			restoreFeature.SetActive (false);
			tutorialFeature.SetActive(false);
			dataPrivacyFeature.SetActive(false);
			privacyPolicyFeature.SetActive(false);
		}
		else
		{
			closeSettingsPanelButton.SetActive (true);
			restoreFeature.SetActive (true);
			tutorialFeature.SetActive(true);
			dataPrivacyFeature.SetActive(true);
			privacyPolicyFeature.SetActive(true);
		}
	}

	void OnDisable()
	{
		CancelInvoke ("RestorePurchasesCheck");
	}

	public void MuteButtonPress()
	{
		// AudioListener.volume is static and global, so this silences all audio, not just
		// playerAudioListener.
		AudioListener.volume = 0;
		muteButton.SetActive (false);
		unmuteButton.SetActive (true);
		muteText.SetActive (false);
		unmuteText.SetActive (true);
		PlayerPrefs.SetInt("Muted", 0);
		PlayerPrefs.Save();
	}

	public void UnmuteButtonPress()
	{
		AudioListener.volume = 1;
		muteButton.SetActive (true);
		unmuteButton.SetActive (false);
		PlayerPrefs.SetInt ("Muted", 1);
		PlayerPrefs.Save ();
		muteText.SetActive (true);
		unmuteText.SetActive (false);
	}

	public void BatterySaver2ButtonPressDown()
	{
		// With BatterySaver1Button at 1 this picks BatterySaver2, and at 0 it picks BatterySaver3.
		// Example: both toggles at 1, press here, and the level becomes BatterySaver2 while
		// BatterySaver2Button becomes 0.
		int batterySaver1ButtonIntValue = PlayerPrefs.GetInt("BatterySaver1Button", 1);

		string[] qualityNames = QualitySettings.names;
		// Levels are matched by name, not index. The false argument to SetQualityLevel skips
		// expensive changes such as anti-aliasing.
		for (int i = 0; i < qualityNames.Length; i++) 
		{
			if(batterySaver1ButtonIntValue == 1)
			{
				if (qualityNames [i] == "BatterySaver2") 
				{
					QualitySettings.SetQualityLevel (i, false);
					// The new value is saved only when a level with the expected name exists.
					// Otherwise the stored value keeps its old state while the buttons below still
					// flip.
					PlayerPrefs.SetInt("BatterySaver2Button", 0);
					PlayerPrefs.Save();
				}
			}
			else //(batterySaver1ButtonIntValue == 0)
			{
				if (qualityNames [i] == "BatterySaver3") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver2Button", 0);
					PlayerPrefs.Save();
				}
			}
		}

		//battery saver off
		batterySaver2ButtonDown.SetActive (false);
		batterySaver2ButtonUp.SetActive (true);
		shadowsOnText.SetActive (true);
		batterySaver2Text.SetActive (false);
	}

	public void BatterySaver2ButtonPressUp()
	{
		// Reverse of PressDown: BatterySaver1Button at 1 returns to Default, and at 0 to
		// BatterySaver1.
		int batterySaver1ButtonIntValue = PlayerPrefs.GetInt("BatterySaver1Button", 1);

		string[] qualityNames = QualitySettings.names;
		for (int i = 0; i < qualityNames.Length; i++) 
		{
			if(batterySaver1ButtonIntValue == 1)
			{
				if (qualityNames [i] == "Default") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver2Button", 1);
					PlayerPrefs.Save();
				}
			}
			else //(batterySaver1ButtonIntValue == 0)
			{
				if (qualityNames [i] == "BatterySaver1") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver2Button", 1);
					PlayerPrefs.Save();
				}
			}
		}

		//battery saver on
		batterySaver2ButtonDown.SetActive (true);
		batterySaver2ButtonUp.SetActive (false);
		shadowsOnText.SetActive (false);
		batterySaver2Text.SetActive (true);
	}

	public void BatterySaver1ButtonPressDown()
	{
		// Mirrors the second toggle with roles swapped: BatterySaver2Button at 1 picks
		// BatterySaver1, and at 0 picks BatterySaver3. The frame rate then drops to 30, the same
		// value TargetFramerate60 applies on Awake for a stored 0.
		int batterySaver2Buttonintvalue = PlayerPrefs.GetInt("BatterySaver2Button", 1);

		string[] qualityNames = QualitySettings.names;
		for (int i = 0; i < qualityNames.Length; i++) 
		{
			if(batterySaver2Buttonintvalue == 1)
			{
				if (qualityNames [i] == "BatterySaver1") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver1Button", 0);
					PlayerPrefs.Save();
				}
			}
			else //(batterySaver2Buttonintvalue == 0)
			{
				if (qualityNames [i] == "BatterySaver3") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver1Button", 0);
					PlayerPrefs.Save();
				}
			}
		}

		//set FPS to 30
		Application.targetFrameRate = 30;


		//battery saver off
		BatterySaver1ButtonDown.SetActive (false);
		BatterySaver1ButtonUp.SetActive (true);
		batterySaver1Text.SetActive (false);
		superSmoothText.SetActive (true);
	}

	public void BatterySaver1ButtonPressUp()
	{
		// Setting this toggle back to 1 picks Default when BatterySaver2Button is 1, otherwise
		// BatterySaver2, and restores 60 fps.
		int batterySaver2Buttonintvalue = PlayerPrefs.GetInt("BatterySaver2Button", 1);

		string[] qualityNames = QualitySettings.names;
		for (int i = 0; i < qualityNames.Length; i++) 
		{
			if(batterySaver2Buttonintvalue == 1)
			{
				if (qualityNames [i] == "Default") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver1Button", 1);
					PlayerPrefs.Save();
				}
			}
			else //(batterySaver2Buttonintvalue == 0)
			{
				if (qualityNames [i] == "BatterySaver2") 
				{
					QualitySettings.SetQualityLevel (i, false);
					PlayerPrefs.SetInt("BatterySaver1Button", 1);
					PlayerPrefs.Save();
				}
			}
		}

		//set FPS to 60
		Application.targetFrameRate = 60;

		//battery saver on
		BatterySaver1ButtonDown.SetActive (true);
		BatterySaver1ButtonUp.SetActive (false);
		batterySaver1Text.SetActive (true);
		superSmoothText.SetActive (false);
	}

	public void TutorialButtonPress()
	{
		// Loads the Tutorial scene by name, replacing the current scene. The name must be listed
		// in the build settings.
		SceneManager.LoadScene ("Tutorial");
	}

	public void PrivacyPolicyURLButtonPress()
	{
		Application.OpenURL ("https://www.studio.example/privacy/");
	}

	public void CloseSettingsPanelButtonPress()
	{
		// Shows again the views SettingsButton hid, then redraws the coin label from the static
		// CoinStuff.coinCount.
		settingsPanel.SetActive (false);
		closeSettingsPanelButton.SetActive (false);
		gameOverPanel.SetActive (true);
		screenshotButton.SetActive (true);
		restartButton.SetActive(true);

		//coinText
		coinTextRef.CoinTextUpdate(CoinStuff.coinCount);
	}
}
