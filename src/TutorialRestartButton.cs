/*
 * Restarts the tutorial: hides both buttons, stores TutorialSeenAlready, triggers the fade-out and
 * reloads the Tutorial scene one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialRestartButton : MonoBehaviour
{
    public Animator anim;

    public Button tutorialEndButton;
    public Button tutorialRestartButton;

    public void TutorialRestartButtonPress()
    {
        tutorialEndButton.gameObject.SetActive(false);
        tutorialRestartButton.gameObject.SetActive(false);

        PlayerPrefs.SetInt("TutorialSeenAlready", 1);
        PlayerPrefs.Save();

        anim.SetTrigger("TutorialFadeOut");
        StopAllCoroutines();

        // The one-second delay lets the fade-out play before LoadScene replaces the scene.
        Invoke("LoadLevel", 1f);       
    }

    void LoadLevel()
    {
        SceneManager.LoadScene("Tutorial");
    }
}
