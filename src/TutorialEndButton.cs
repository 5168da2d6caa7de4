/*
 * Ends the tutorial. A press hides the button, stores TutorialSeenAlready, starts loading Scene1
 * in the background with activation held back, triggers the fade-out and releases activation one
 * second later. The async field is shared by LoadNextScene and SetSceneToActive, so the load must
 * have started before the delayed call runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialEndButton : MonoBehaviour
{

    public Animator anim;

    public Button tutorialEndButton;

    public AsyncOperation async;

    bool loadedNextScene;

    public void TutorialEndButtonPress()
    {
        tutorialEndButton.gameObject.SetActive(false);

        PlayerPrefs.SetInt("TutorialSeenAlready", 1);
        PlayerPrefs.Save();

        // loadedNextScene stops a second press from starting another load of the same scene.
        if (loadedNextScene == false)
        { 
            StartCoroutine("LoadNextScene");
        }
            
        // Activation is released after one second, while the fade-out animation is under way.
        Invoke("SetSceneToActive", 1f);

        anim.SetTrigger("TutorialFadeOut");
        // StartCoroutine runs LoadNextScene up to its yield before returning, so the load has
        // already begun. Stopping coroutines ends only the wait, not the AsyncOperation.
        StopAllCoroutines();
    }

    void RequestNotificationPermission()
    {
        SA.Common.Pattern.Singleton<ISN_LocalNotificationsController>.Instance.RequestNotificationPermissions();
    }

    void SetSceneToActive()
    {
        async.allowSceneActivation = true;
    }

    IEnumerator LoadNextScene()
    {
        async = SceneManager.LoadSceneAsync("Scene1");
        // With activation off, Scene1 loads but does not replace the tutorial until
        // SetSceneToActive sets the flag.
        async.allowSceneActivation = false;

        loadedNextScene = true;

        yield return async;

    }

}
