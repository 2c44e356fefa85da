using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// The interface for unity to communicate with iOS.
/// </summary>
public class MmediaAdIOS
{
    [DllImport("__Internal")]
    private static extern void _MmediaSetBannerApId(string apId);
    [DllImport("__Internal")]
    private static extern void _MmediaSetRectangleApId(string apId);
    [DllImport("__Internal")]
    private static extern void _MmediaSetInterstitialApId(string apId);
    [DllImport("__Internal")]
    private static extern void _MmediaLoadBannerAd(int adType, int layout, int offsetX, int offsetY, bool hide);
    [DllImport("__Internal")]
    private static extern void _MmediaHideBannerAd();
    [DllImport("__Internal")]
    private static extern void _MmediaShowBannerAd();
    [DllImport("__Internal")]
    private static extern void _MmediaRefreshBannerAd();
    [DllImport("__Internal")]
    private static extern void _MmediaDestroyBannerAd();
    [DllImport("__Internal")]
    private static extern void _MmediaLoadInterstitialAd(bool hide);
    [DllImport("__Internal")]
    private static extern void _MmediaShowInterstitialAd();
    [DllImport("__Internal")]
    private static extern void _MmediaOnDestroy();

    //a private constructor keeps this class a singleton
    private MmediaAdIOS()
    {
    }

    /// <summary>
    /// Created lazily on the first Instance() call and then shared by all callers.
    /// </summary>
    private static MmediaAdIOS _instance = null;

    private static bool IsIOS
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    /// <summary>
    /// Hands the agent's iOS ids to the native side, trimmed, skipping empty ones.
    /// </summary>
    private void GrabConfigFromAgent()
    {
        GameObject obj = GameObject.Find("MmediaAdAgent");
        MmediaAdAgent mma = obj != null ? obj.GetComponent<MmediaAdAgent>() : null;
        if (!IsIOS || mma == null)
            return;

        mma.bannerApIdIOS = mma.bannerApIdIOS.Trim();
        mma.rectangleApIdIOS = mma.rectangleApIdIOS.Trim();
        mma.interstitialApIdIOS = mma.interstitialApIdIOS.Trim();
        if (mma.bannerApIdIOS != string.Empty)
        {
            _MmediaSetBannerApId(mma.bannerApIdIOS);
        }
        if (mma.rectangleApIdIOS != string.Empty)
        {
            _MmediaSetRectangleApId(mma.rectangleApIdIOS);
        }
        if (mma.interstitialApIdIOS != string.Empty)
        {
            _MmediaSetInterstitialApId(mma.interstitialApIdIOS);
        }
    }

    /// <summary>
    /// make this class singleton
    /// </summary>
    /// <returns> MmediaAdIOS object </returns>
    public static MmediaAdIOS Instance()
    {
        if (_instance == null)
        {
            _instance = new MmediaAdIOS();
            _instance.GrabConfigFromAgent();
        }
        return _instance;
    }

    /// <summary>
    /// Loads the banner ad.
    /// </summary>
    /// <param name="adType">Ad type.</param>
    /// <param name="layout">Layout.</param>
    /// <param name="offsetX">Offset X.</param>
    /// <param name="offsetY">Offset Y.</param>
    /// <param name="hide">h true : hide a banner after loaded.</param>
    public void LoadBannerAd(int adType, int layout, int offsetX, int offsetY, bool hide)
    {
        if (IsIOS)
        {
            _MmediaLoadBannerAd(adType, layout, offsetX, offsetY, hide);
        }
    }

    /// <summary>
    /// Hides the banner ad.
    /// </summary>
    public void HideBannerAd()
    {
        if (IsIOS)
        {
            _MmediaHideBannerAd();
        }
    }

    /// <summary>
    /// Shows the banner ad.
    /// </summary>
    public void ShowBannerAd()
    {
        if (IsIOS)
        {
            _MmediaShowBannerAd();
        }
    }

    /// <summary>
    /// Refreshs the banner ad.
    /// </summary>
    public void RefreshBannerAd()
    {
        if (IsIOS)
        {
            _MmediaRefreshBannerAd();
        }
    }

    /// <summary>
    /// Destroies the banner ad.
    /// </summary>
    public void DestroyBannerAd()
    {
        if (IsIOS)
        {
            _MmediaDestroyBannerAd();
        }
    }

    /// <summary>
    /// Loads the interstitial ad.
    /// </summary>
    /// <param name="hide">h true: hide a interstitial after loaded.</param>
    public void LoadInterstitialAd(bool hide)
    {
        if (IsIOS)
        {
            _MmediaLoadInterstitialAd(hide);
        }
    }

    /// <summary>
    /// Shows the interstitial ad.
    /// </summary>
    public void ShowInterstitialAd()
    {
        if (IsIOS)
        {
            _MmediaShowInterstitialAd();
        }
    }

    /// <summary>
    /// on the destroy.
    /// </summary>
    public void onDestroy()
    {
        if (IsIOS)
        {
            _MmediaOnDestroy();
        }
    }
}
