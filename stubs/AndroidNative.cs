// Stand-in for the Android native plug-in (billing, dialogs, games sign-in, sharing): plain, prints what it is asked; billing answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Pattern
{
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour, new()
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                return _instance;
            }
        }
    }
}

// ---- Billing ----

public class GooglePurchaseTemplate
{
    public string SKU;
}

public class BillingResult
{
    public bool IsSuccess { get; private set; }
    public GooglePurchaseTemplate Purchase { get; private set; }

    public BillingResult(bool isSuccess, string sku)
    {
        IsSuccess = isSuccess;
        Purchase = new GooglePurchaseTemplate { SKU = sku };
    }
}

public class AndroidProductDetails
{
    /// <summary>
    /// Every product gets this fixed price in the stub, whereas the real store reports each
    /// product's own localized price.
    /// </summary>
    public string LocalizedPrice = "$0.99";
}

public class AndroidInventory
{
    internal readonly HashSet<string> Owned = new HashSet<string>();

    public bool IsProductPurchased(string sku)
    {
        return Owned.Contains(sku);
    }

    public AndroidProductDetails GetProductDetails(string sku)
    {
        // The sku is ignored here: each call returns a new details object carrying the fixed
        // price.
        return new AndroidProductDetails();
    }
}

public class AndroidInAppPurchaseManager
{
    public static readonly AndroidInAppPurchaseManager Client = new AndroidInAppPurchaseManager();

    public static event Action<BillingResult> ActionProductPurchased;
    public static event Action<BillingResult> ActionProductConsumed;
    public static event Action<BillingResult> ActionBillingSetupFinished;
    public static event Action<BillingResult> ActionRetrieveProducsFinished;

    // Test hooks: only a test's own call makes the store accept a purchase or own an SKU.
    public static bool AcceptPurchases = false;

    public static void SetOwned(string sku)
    {
        Client.Inventory.Owned.Add(sku);
    }

    public static void ResetStore()
    {
        AcceptPurchases = false;
        Client.Inventory.Owned.Clear();
    }

    public AndroidInventory Inventory { get; private set; }

    private AndroidInAppPurchaseManager()
    {
        Inventory = new AndroidInventory();
    }

    public void Connect()
    {
        // Setup is reported as a success at once, without reaching any store, whereas real billing
        // setup connects to the store and reports its outcome when that finishes.
        Raise(ActionBillingSetupFinished, new BillingResult(true, string.Empty));
    }

    public void RetrieveProducDetails()
    {
        Raise(ActionRetrieveProducsFinished, new BillingResult(true, string.Empty));
    }

    public void Purchase(string sku)
    {
        if (AcceptPurchases)
            Inventory.Owned.Add(sku);
        Raise(ActionProductPurchased, new BillingResult(AcceptPurchases, sku));
    }

    public void Consume(string sku)
    {
        bool owned = Inventory.Owned.Remove(sku);
        Raise(ActionProductConsumed, new BillingResult(owned, sku));
    }

    private static void Raise(Action<BillingResult> action, BillingResult result)
    {
        if (action != null)
            action(result);
    }
}

// ---- Dialogs ----

public enum AndroidDialogResult { RATED, REMIND, DECLINED }

public class AndroidRateUsPopUp : MonoBehaviour
{
    // Host/test setting: the answer the popup gives.
    public static AndroidDialogResult Answer = AndroidDialogResult.REMIND;

    public event Action<AndroidDialogResult> ActionComplete;

    public static AndroidRateUsPopUp Create(string title, string message, string url)
    {
        FrameLoop.Print("Dialog: " + title + ": " + message);
        return new GameObject("AndroidRateUsPopUp").AddComponent<AndroidRateUsPopUp>();
    }

    // Callers subscribe after Create returns, so the answer comes in Start.
    void Start()
    {
        if (ActionComplete != null)
            ActionComplete(Answer);
        Destroy(gameObject);
    }
}

public class AndroidMessage
{
    public static AndroidMessage Create(string title, string message)
    {
        // The stub only prints here, where the real call shows a native message dialog.
        FrameLoop.Print("Dialog: " + title + ": " + message);
        return new AndroidMessage();
    }
}

public static class AndroidNativeUtility
{
    /// <summary>
    /// The stub does nothing here, where the real call shows a preloader dialog on the device.
    /// </summary>
    public static void ShowPreloader(string title, string message)
    {
    }

    public static void HidePreloader()
    {
    }
}

// ---- Sharing ----

public static class AndroidSocialGate
{
    public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
    {
        FrameLoop.Print("Share: " + caption + ": " + message);
    }
}

// ---- Games sign-in and leaderboards ----

public enum GPConnectionState { STATE_UNCONFIGURED, STATE_DISCONNECTED, STATE_CONNECTING, STATE_CONNECTED }

public class GooglePlayConnection : SA.Common.Pattern.Singleton<GooglePlayConnection>
{
    // The sign-in never connects.
    public static GPConnectionState State
    {
        // Always disconnected in this stub, whereas the real connection reports its actual sign-in
        // state.
        get { return GPConnectionState.STATE_DISCONNECTED; }
    }

    public void Connect()
    {
        FrameLoop.Print("Games sign-in: connect");
    }
}

public class GooglePlayManager : SA.Common.Pattern.Singleton<GooglePlayManager>
{
    public void ShowLeaderBoardsUI()
    {
        FrameLoop.Print("Leaderboards: show");
    }

    public void SubmitScoreById(string leaderboardId, long score, string tag)
    {
        FrameLoop.Print("Leaderboard score: " + leaderboardId + " = " + score);
    }
}

// ---- Notifications ----

public class ISN_LocalNotificationsController : SA.Common.Pattern.Singleton<ISN_LocalNotificationsController>
{
    public void RequestNotificationPermissions()
    {
    }
}
