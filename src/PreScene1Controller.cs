/*
 * Splash scene that loads Tutorial or Scene1 in the background with activation held back, plays an
 * intro clip at 2 s, and from 5 s checks every 0.25 s to let the scene activate once that clip has
 * stopped. It also plays the effect clips once while muted and, after 1 s, sets the volume from
 * the Muted preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PreScene1Controller : MonoBehaviour
{

    public Transform camPosition;
    public AudioClip c3p1Clip;
    public AudioClip coinClip;
    public AudioClip pigCoinClip;
    public AudioClip explosionClip;
    public AudioClip mediumExplosionClip;
    public AudioClip softExplosionClip;
    public AudioClip bulletHitClip;

    string nextLevelName;
    AudioSource audiosource;

    private AsyncOperation async = null;

    void Start ()
    {
        audiosource = GetComponent<AudioSource>();

        StartCoroutine ("Load");
        StartCoroutine ("Intro");
        Invoke("AudioPlay", 0f);
        Invoke("VolumeSet", 1f);

    }

    IEnumerator Load ()
    {
        if (PlayerPrefs.GetInt("TutorialSeenAlready", 0) == 0)
        {
            nextLevelName = "Tutorial";
        }
        else
        {
            nextLevelName = "Scene1";
        }

        async = SceneManager.LoadSceneAsync(nextLevelName);
        // With activation off, the loaded scene waits and is not switched to until
        // SetSceneToActiveCheck sets this to true.
        async.allowSceneActivation = false;

        // This yield does not finish while activation is held back.
        yield return async;
    }

    IEnumerator Intro()
    {
        yield return new WaitForSeconds (2f);
        audiosource.clip = c3p1Clip;
        audiosource.Play();
        yield return new WaitForSeconds (3f);
        InvokeRepeating("SetSceneToActiveCheck", 0f, .25f);
    }

    void SetSceneToActiveCheck ()
    {
        // Polling only starts 3 s after Play, so the clip has already been started when this check
        // first runs.
        if (audiosource.isPlaying == false)
        {
            async.allowSceneActivation = true;
        }
    }

    void AudioPlay()
    {
        // Each effect clip is played once at zero listener volume, so none of them is heard.
        AudioListener.volume = 0;
        AudioSource.PlayClipAtPoint(coinClip, transform.position);
        AudioSource.PlayClipAtPoint(pigCoinClip, transform.position);
        AudioSource.PlayClipAtPoint(explosionClip, transform.position);
        AudioSource.PlayClipAtPoint(mediumExplosionClip, transform.position);
        AudioSource.PlayClipAtPoint(softExplosionClip, transform.position);
        AudioSource.PlayClipAtPoint(bulletHitClip, transform.position);
    }

    void VolumeSet()
    {
        // A stored 0 means silent; the default of 1, or any other value, gives full volume.
        if (PlayerPrefs.GetInt("Muted", 1) == 0)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
        }
    }
}
