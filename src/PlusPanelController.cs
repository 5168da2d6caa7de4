/*
 * Runs the coin top-up panel, which hides the main menu buttons while open and offers a rewarded
 * video ad or a 2500-coin purchase. For the ad, the panel's exits are hidden and all audio is
 * silenced; the ad's result callback then restores audio and navigation and, on a finished view,
 * credits coinReward, saves and starts a blinking reward message. For the purchase, a coroutine
 * makes the purchase call and then polls CoinStuff.coinCount every second. When the count changes,
 * the poll plays a coin sound, updates the coin text and stops itself. oldCoinCount and
 * currentCoinCount are shared between the purchase coroutine and that poll.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class PlusPanelController : MonoBehaviour
{
    public GameObject plusPanel;
    public GameObject plusButton;
    public GameObject charSelectButton;
    public GameObject startButton;
    public GameObject watchAdButtonParent;
    public GameObject watchAdButton;
    public GameObject buy2500CoinsButton;
    public GameObject shopButton;
    public GameObject closePlusPanelButton;
    public CoinText coinTextRef;
    public Text freeCoinsText;
    public AudioClip coinClip;
    public Transform player;

    public Loader loaderRef;
    public AudioSource soundtrackGO;

    /// <summary>
    /// Added to both coinCount and coinsTotalSinceDownload on a finished ad; the "100 coins"
    /// wording in SuccessWatchingAd is a separate literal and does not follow this value.
    /// </summary>
    private int coinReward = 100;
    
    /// <summary>
    /// Baseline the purchase poll compares each new reading against; it is reset when a purchase
    /// starts so only a later change counts.
    /// </summary>
    private int oldCoinCount;
    private int currentCoinCount;

    private bool pressedWatchAdButton;

    private void Start ()
    {
        oldCoinCount = CoinStuff.coinCount;
        currentCoinCount = oldCoinCount;

        #pragma warning disable 0618
        // Ad availability is checked only once here; after that, the ad button is shown again only
        // by SuccessWatchingAd.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            watchAdButtonParent.SetActive(true);
        }
        #pragma warning restore 0618
        else
        {
            watchAdButtonParent.SetActive(false);
        }
    }

    public void buy2500CoinsButtonPress()
    {
        StartCoroutine("Buy2500Coins");
    }

    IEnumerator Buy2500Coins()
    {
        // The baseline is taken before the purchase call, so whatever the purchase adds to
        // coinCount shows up as a difference in the poll.
        oldCoinCount = CoinStuff.coinCount;
        currentCoinCount = oldCoinCount;

        yield return new WaitForSeconds (.2f);

        AndroidNativeUtility.ShowPreloader("Working", "Please wait just a moment.");
        GameBillingManagerExamplePelranix.purchase (GameBillingManagerExamplePelranix.Coins2500);
        // The preloader is hidden as soon as the purchase call returns; nothing here waits for a
        // result, and the coin change is picked up by the polling below.
        AndroidNativeUtility.HidePreloader();

        // The first check runs after 0.5 s and then every 1 s, until the count differs from the
        // previous reading or the object is disabled.
        InvokeRepeating("CoinTextUpdateAfterBuyingCoins", .5f, 1f);

        #pragma warning disable 0618
        CoinStuff.CoinStuffSave();
        #pragma warning restore 0618

        yield return null;
    }

    void OnDisable()
    {
        // Stops the purchase poll when the panel object is disabled; the poll is not restarted
        // when the object is enabled again.
        CancelInvoke("CoinTextUpdateAfterBuyingCoins");
    }

    void CoinTextUpdateAfterBuyingCoins()
    {
        currentCoinCount = CoinStuff.coinCount;

        // Example: the baseline is 300 and the purchase raises coinCount to 2800, so the readings
        // differ; the sound plays, the text shows 2800 and polling stops.
        if (currentCoinCount != oldCoinCount)
        {
            AudioSource.PlayClipAtPoint(coinClip, transform.position);
            coinTextRef.CoinTextUpdate(currentCoinCount);
            CancelInvoke("CoinTextUpdateAfterBuyingCoins");
        }

        // When nothing has changed this keeps the same value, so each check compares against the
        // latest reading.
        oldCoinCount = currentCoinCount;

    }

    public void WatchVideoButtonPress()
    {
        pressedWatchAdButton = true;
        // Hides every way out of the panel until HandleShowResult (or the not-ready branch below)
        // restores it, so the panel can't be closed while a video is showing.
        TurnOffNavigation();

        #pragma warning disable 0618
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The outcome is delivered to HandleShowResult, which undoes the muting and the hidden
            // navigation.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
            soundtrackGO.Pause();
            // Mutes every sound while the ad plays; both result branches set the volume back to 1
            // and unpause the soundtrack.
            AudioListener.volume = 0;
        }
        #pragma warning restore 0618
        else
        {
            // The ad is not ready, so the ad button is hidden and the other exits come back at
            // once.
            watchAdButtonParent.SetActive(false);
            TurnOnNavigation();
            AndroidMessage.Create("Uh oh...", "Something went wrong.\nPlease try again.");
        }
    }

    private void HandleShowResult (ShowResult result)
    {
        #pragma warning disable 0618
        if (result == ShowResult.Finished)
        #pragma warning restore 0618
        {
            AudioListener.volume = 1;
            soundtrackGO.UnPause();
            StartCoroutine("SuccessWatchingAd");
            // Example: 250 coins plus a reward of 100 gives 350, which is stored, added to the
            // lifetime total, saved and then displayed.
            int newValue = CoinStuff.coinCount + coinReward;
            CoinStuff.coinCount = newValue;
            CoinStuff.coinsTotalSinceDownload = CoinStuff.coinsTotalSinceDownload + coinReward;
            #pragma warning disable 0618
            CoinStuff.CoinStuffSave();
            #pragma warning restore 0618
            coinTextRef.CoinTextUpdate(newValue);
            loaderRef.CoinGiftOrRewardOrCoinsPurchase(0);
            loaderRef.SerializeSecretUnlockVariablesSave();
        }
        #pragma warning disable 0618
        else if ( result == ShowResult.Skipped || result == ShowResult.Failed)
        #pragma warning restore 0618
        {
            AndroidMessage.Create("Uh oh...", "Something went wrong.\nPlease try again.");
            AudioListener.volume = 1;
            soundtrackGO.UnPause();
        }

        // Runs for every result, so the panel can always be closed again after an ad attempt.
        TurnOnNavigation();
    }

    /// <summary>
    /// Raises the message 30 units and blinks "You earned" three times at 0.25 s steps, then holds
    /// it for 1.5 s. Position, label and button are restored only if another ad is ready; otherwise
    /// the text stays raised and the button stays hidden.
    /// </summary>
    IEnumerator SuccessWatchingAd()
    {
        yield return new WaitForSeconds(.25f);

        AudioSource.PlayClipAtPoint(coinClip, player.position);
        // TurnOffNavigation hid the parent, so it is shown again here to hold the message while
        // the button itself stays hidden.
        watchAdButtonParent.SetActive(true);
        watchAdButton.SetActive(false);
        freeCoinsText.transform.position = new Vector2(freeCoinsText.transform.position.x, freeCoinsText.transform.position.y + 30f);
        freeCoinsText.text = "You earned\n100 coins!";
        yield return new WaitForSeconds(.25f);

        freeCoinsText.text = string.Empty;
        yield return new WaitForSeconds(.25f);

        freeCoinsText.text = "You earned\n100 coins!";
        yield return new WaitForSeconds(.25f);

        freeCoinsText.text = string.Empty;
        yield return new WaitForSeconds(.25f);

        freeCoinsText.text = "You earned\n100 coins!";
        yield return new WaitForSeconds(1.5f);
        #pragma warning disable 0618
        if (Advertisement.IsReady("rewardedVideo"))
        #pragma warning restore 0618
        {
            watchAdButton.SetActive(true);
            freeCoinsText.transform.position = new Vector2(freeCoinsText.transform.position.x, freeCoinsText.transform.position.y - 30f);
            freeCoinsText.text = "free\ncoins";
        }
        yield return null;
    }

    void TurnOffNavigation()
    {
        watchAdButtonParent.SetActive(false);
        buy2500CoinsButton.SetActive(false);
        shopButton.SetActive(false);
        closePlusPanelButton.SetActive(false);
        if (pressedWatchAdButton)
        {
        }
    }

    /// <summary>
    /// Does not re-enable watchAdButtonParent; only the not-ready branch's caller and
    /// SuccessWatchingAd decide the ad button's visibility.
    /// </summary>
    void TurnOnNavigation()
    {
        buy2500CoinsButton.SetActive(true);
        shopButton.SetActive(true);
        closePlusPanelButton.SetActive(true);

        if (pressedWatchAdButton)
        {
        }
    }

    public void ShopButtonPress()
    {
        Application.OpenURL("http://shop.example/");
    }

    public void plusButtonPress()
    {
        plusButton.SetActive(false);
        charSelectButton.SetActive(false);
        startButton.SetActive(false);
        plusPanel.SetActive(true);
    }

    public void closePlusPanelButtonPress()
    {
        plusPanel.SetActive(false);
        plusButton.SetActive(true);
        charSelectButton.SetActive(true);
        startButton.SetActive(true);
        // Records the coin count at the moment the panel closes.
        CoinStuff.beginningCoinAmount = CoinStuff.coinCount;
    }
}
