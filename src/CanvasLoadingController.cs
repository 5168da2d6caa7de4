/*
 * Reveals the main-menu controls once the loading animation has finished. Start clears the static
 * loadingAnimationEnded flag and polls every 0.2 seconds. When SetLoadingAnimationEndedTrue has
 * set the flag and play has not started, the poll shows the start button and the coin and score
 * displays. It also shows the character-select and plus buttons unless a try-it-out flag is
 * stored, then clears the flag and stops polling.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasLoadingController : MonoBehaviour
{
    /// <summary>
    /// Static, so its value outlives a scene load; Start resets it to false.
    /// </summary>
    public static bool loadingAnimationEnded;

    public Button startButton;
    public Button charSelectButton;
    public Button plusButton;

    public GameObject coinText;
    public GameObject coinImagePH;
    public GameObject coinImage;
    public GameObject scoreText;
    public GameObject coinText1;
    public GameObject scoreText1;

    Animator anim;

    private void Start()
    {
        loadingAnimationEnded = false;

        InvokeRepeating("CheckIfAnimEnded", .2f, .2f);
        anim = GetComponent<Animator>();
        coinImagePH.SetActive(false);
    }

    void CheckIfAnimEnded()
    {
        if ((loadingAnimationEnded == true) && (PlayerController.startedPlaying == false)) {

            startButton.gameObject.SetActive(true);

            coinText.SetActive(true);
            coinImagePH.SetActive(true);
            coinImage.SetActive(true);
            scoreText.SetActive(true);
            coinText1.SetActive(true);
            scoreText1.SetActive(true);

            // Either PlayerPrefs key set to 1 keeps the two buttons hidden; a missing key reads as
            // 0.
            if ((PlayerPrefs.GetInt("TryItOutWoodenUni", 0) != 1) && (PlayerPrefs.GetInt("TryItOutGoldenUni", 0) != 1)) {
                charSelectButton.gameObject.SetActive(true);
                plusButton.gameObject.SetActive(true);
            }

            // The flag is cleared and the poll is cancelled, so the reveal happens at most once
            // per Start.
            loadingAnimationEnded = false;
            CancelInvoke("CheckIfAnimEnded");
        }
    }

    void SetLoadingAnimationEndedTrue()
    {
        loadingAnimationEnded = true;
    }

    public void LogoMoveDown()
    {
        anim.SetTrigger("LogoMoveDownTrigger");
    }
}//class
