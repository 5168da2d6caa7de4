/*
 * Opening gate scene that shows a data privacy pop-up until the player accepts it, keeps that
 * acceptance in PlayerPrefs, and after that skips straight to PreScene1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PreScene0Controller : MonoBehaviour
{
    public GameObject privacyPopUpPanel;

    private void Start()
    {
        // A missing key reads as 0, meaning the pop-up has not been accepted.
        if (PlayerPrefs.GetInt("DataPrivacyPopUpSeenAlready_v3", 0) == 0)
        {
            privacyPopUpPanel.SetActive(true);
        }
        else
        {
            privacyPopUpPanel.SetActive(false);
            SceneManager.LoadScene("PreScene1");
        }
    }

    public void AcceptButtonPress()
    {
        privacyPopUpPanel.SetActive(false);
        PlayerPrefs.SetInt("DataPrivacyPopUpSeenAlready_v3", 1);
        // Writes the flag to disk at once, so the acceptance persists even if the app quits before
        // the next scene loads.
        PlayerPrefs.Save();
        // The 0.2 s delay lets the panel hide before the scene switch.
        Invoke("LoadPreScene1", .2f);
    }

    void LoadPreScene1()
    {
        SceneManager.LoadScene("PreScene1");
    }

    public void PrivacyPolicyURLButtonPress1()
    {
        Invoke("LoadPrivacyPolicyURL", .2f);
    }

    void LoadPrivacyPolicyURL()
    {
        Application.OpenURL("https://www.studio.example/privacy/");
    }
}
