using UnityEngine;

/// <summary>
/// The interface for unity to communicate with Android.
/// </summary>
public class MmediaAdAndroid
{
    /// <summary>
    /// Short name of Android manager class.
    /// </summary>
    private const string RM_CLASS = "m";
    /// <summary>
    /// Java Object : instance name for Android manager class.
    /// </summary>
    private const string RM_INSTANCE = "i";
    /// <summary>
    /// set banner ap id
    /// </summary>
    private const string RM_SET_BANNER_APID = "a";
    /// <summary>
    /// set rect ap id
    /// </summary>
    private const string RM_SET_RECT_APID = "c";
    /// <summary>
    /// set intersititial ap id
    /// </summary>
    private const string RM_SET_INTERSTITIAL_APID = "d";
    /// <summary>
    /// banner loading
    /// </summary>
    private const string RM_LOAD_BANNER_AD = "f";
    /// <summary>
    /// banner refresh
    /// </summary>
    private const string RM_REFRESH_BANNER_AD = "g";
    /// <summary>
    /// banner show
    /// </summary>
    private const string RM_SHOW_BANNER_AD = "h";
    /// <summary>
    /// banner hide
    /// </summary>
    private const string RM_HIDE_BANNER_AD = "j";
    /// <summary>
    /// banner destroiy
    /// </summary>
    private const string RM_DESTROY_BANNER_AD = "k";
    /// <summary>
    /// fullscreen ad loading
    /// </summary>
    private const string RM_LOAD_INTERSTITIAL_AD = "l";
    /// <summary>
    /// fullscreen ad show
    /// </summary>
    private const string RM_SHOW_INTERSTITIAL_AD = "n";
    /// <summary>
    /// UnityPlayerActivity.onDestroy()
    /// </summary>
    private const string RM_ON_DESTROY = "q";
    /// <summary>
    /// get device ID
    /// </summary>
    private const string RM_GET_DEVICE_ID = "r";
    /// <summary>
    /// set SDK log level
    /// </summary>
    private const string RM_SET_SDK_LOG_LEVEL = "s";
    /// <summary>
    /// disable banner auto refresh
    /// </summary>
    private const string RM_SET_DISABLE_BANNER_AUTO_REFRESH = "t";

    /// <summary>
    /// These names are passed as given to the native object, so each must match a native method
    /// name exactly.
    /// </summary>
    private const string RM_SET_USE_CUSTOM_BANNER_REFRESH_INTERVAL = "u";

    private const string RM_SET_CUSTOM_BANNER_REFRESH_INTERVAL = "v";

    private const string RM_REPOSITION_BANNER_AD = "w";

    /// <summary>
    /// Every native call goes through this helper. Until SetNativeHelper supplies one, every method
    /// is a no-op and GetDeviceId returns an empty string.
    /// </summary>
    private IMmediaAdNativeHelper _nativeHelper = null;
    //a private constructor keeps this class a singleton
    private MmediaAdAndroid()
    {
    }

    /// <summary>
    /// Created lazily on the first Instance() call and then shared by all callers.
    /// </summary>
    private static MmediaAdAndroid _instance = null;

    private void GrabConfigFromAgent()
    {
        if (_instance == null)
            return;

        // This relies on the name RetainGameObject gives the agent. If no agent is found, no
        // settings are pushed.
        GameObject obj = GameObject.Find("MmediaAdAgent");
        if (obj != null)
        {
            MmediaAdAgent mma = obj.GetComponent<MmediaAdAgent>();
            if (mma != null)
            {
                // The ids are trimmed first and written back into the agent, so a whitespace-only
                // id becomes empty and is not sent below. For example, " ab " is sent as "ab", and
                // "  " is not sent at all.
                if (mma.bannerApIdAndroid != string.Empty)
                {
                    mma.bannerApIdAndroid = mma.bannerApIdAndroid.Trim();
                }
                if (mma.rectangleApIdAndroid != string.Empty)
                {
                    mma.rectangleApIdAndroid = mma.rectangleApIdAndroid.Trim();
                }
                if (mma.interstitialApIdAndroid != string.Empty)
                {
                    mma.interstitialApIdAndroid = mma.interstitialApIdAndroid.Trim();
                }

                // Empty ids are skipped here, so the native side keeps whatever it had. Init, by
                // contrast, sends empty strings through.
                if (mma.bannerApIdAndroid != string.Empty)
                {
                    SetBannerApId(mma.bannerApIdAndroid);
                }
                if (mma.rectangleApIdAndroid != string.Empty)
                {
                    SetRectangleApId(mma.rectangleApIdAndroid);
                }
                if (mma.interstitialApIdAndroid != string.Empty)
                {
                    SetInterstitialApId(mma.interstitialApIdAndroid);
                }
                if (mma.showDeviceIdInLog)
                {
                    string deviceId = GetDeviceId();
                    // The device id is logged only when the native call returned a non-empty
                    // value.
                    if (deviceId != string.Empty)
                        Debug.Log(GetType() + " INFO: Current Device ID: " + deviceId + "\r\n" +
                                  "Register above Device ID as test device at mMedia Publisher Site if you want to test on this device.");
                }
                if ( mma.disableBannerAutoRefresh )
                {
                    SetDisableBannerAutoRefresh( true );
                }
                // The interval is sent only together with the flag, and always after it.
                if ( mma.useCustomBannerRefreshInterval  )
                {
                    SetUseCustomBannerRefreshInterval( true );
                    SetCustomBannerRefreshInterval( mma.customBannerRefreshInterval );
                }
            }
        }
    }
    /// <summary>
    /// make this class singleton
    /// </summary>
    /// <returns> MmediaAdAndroid object </returns>
    public static MmediaAdAndroid Instance()
    {
        if (_instance == null)
        {
            _instance = new MmediaAdAndroid();
        }
        return _instance;
    }
    public void SetNativeHelper(IMmediaAdNativeHelper helper)
    {
        _nativeHelper = helper;
        // The native object must exist before GrabConfigFromAgent, because every setter it calls
        // goes through the helper. Passing null later turns every call back into a no-op.
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            //launch
            _nativeHelper.CreateInstance("com.welsavo.u3d.plugins.mmedia.m", RM_INSTANCE);
            GrabConfigFromAgent();
        }
    }

    /// <summary>
    /// Init.
    /// </summary>
    /// <param name="bannerApId">Banner ap id.</param>
    /// <param name="rectangleApId">Rectangle ap id.</param>
    /// <param name="interstitialApId">Interstitial ap id.</param>
    public void Init(string bannerApId, string rectangleApId, string interstitialApId)
    {
        SetBannerApId(bannerApId);
        SetRectangleApId(rectangleApId);
        SetInterstitialApId(interstitialApId);
    }

    /// <summary>
    /// Sets the banner ap id.
    /// </summary>
    /// <param name="apId">Ap identifier.</param>
    public void SetBannerApId(string apId)
    {
        // A null id is ignored. An empty string is passed to the native side.
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null && apId != null)
        {
            _nativeHelper.Call(RM_SET_BANNER_APID, apId);
        }
    }
    /// <summary>
    /// Sets the rectangle ap id.
    /// </summary>
    /// <param name="apId">Ap identifier.</param>
    public void SetRectangleApId(string apId)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null && apId != null)
        {
            _nativeHelper.Call(RM_SET_RECT_APID, apId);
        }
    }
    /// <summary>
    /// Sets the interstitial ap id.
    /// </summary>
    /// <param name="apId">Ap identifier.</param>
    public void SetInterstitialApId(string apId)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null && apId != null)
        {
            _nativeHelper.Call(RM_SET_INTERSTITIAL_APID, apId);
        }
    }

    /// <summary>
    /// Loads the banner ad.
    /// </summary>
    /// <param name="adType">Ad type.</param>
    /// <param name="layout">Layout.</param>
    /// <param name="offsetX">Offset X.</param>
    /// <param name="offsetY">Offset Y.</param>
    /// <param name="hide">h true : hide a banner after loaded.</param>
    public void LoadBannerAd(int adType, int layout, int offsetX, int offsetY, bool hide = false)
    {
        // With layout and offsets, four ints bind to this overload and hide defaults to false.
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_LOAD_BANNER_AD, adType, layout, offsetX, offsetY, hide);
        }
    }

    /// <summary>
    /// Loads the banner ad.
    /// </summary>
    /// <param name="adType">Ad type.</param>
    /// <param name="top">Top.</param>
    /// <param name="left">Left.</param>
    /// <param name="hide">h true : hide a banner after loaded.</param>
    public void LoadBannerAd(int adType, int top, int left, bool hide = false)
    {
        // Uses the same native method with one argument fewer. Because the fourth argument is a
        // bool, only a call like (type, top, left, true) selects this overload.
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_LOAD_BANNER_AD, adType, top, left, hide);
        }
    }
    
    /// <summary>
    /// Refreshs the banner ad.
    /// </summary>
    public void RefreshBannerAd()
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_REFRESH_BANNER_AD);
        }
    }
    /// <summary>
    /// Shows the banner ad.
    /// </summary>
    public void ShowBannerAd()
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_SHOW_BANNER_AD);
        }
    }
    /// <summary>
    /// Hides the banner ad.
    /// </summary>
    public void HideBannerAd()
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_HIDE_BANNER_AD);
        }
    }

    /// <summary>
    /// layout is the int value of MmediaAdAgent.AdLayout, and the offsets are in the same units as
    /// the agent's bannerAdOffset.
    /// </summary>
    public void RepositionBannerAd( int layout, int offsetX, int offsetY )
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call( RM_REPOSITION_BANNER_AD, layout, offsetX, offsetY );
        }
    }
    /// <summary>
    /// Destroies the banner ad.
    /// </summary>
    public void DestroyBannerAd()
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_DESTROY_BANNER_AD);
        }
    }

    /// <summary>
    /// Loads the interstitial ad.
    /// </summary>
    /// <param name="hide">h true: hide a interstitial after loaded.</param>
    public void LoadInterstitialAd(bool hide = false)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_LOAD_INTERSTITIAL_AD, hide);
        }
    }
    /// <summary>
    /// Shows the interstitial ad.
    /// </summary>
    public void ShowInterstitialAd()
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_SHOW_INTERSTITIAL_AD);
        }
    }

    /// <summary>
    /// on the destroy.
    /// </summary>
    public void onDestroy()
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_ON_DESTROY);
        }
    }

    /// <summary>
    /// Gets the device identifier.
    /// </summary>
    /// <returns>The device identifier.</returns>
    public string GetDeviceId()
    {
        // Returns empty on every platform except Android, or when no helper is set.
        string deviceId = string.Empty;
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            deviceId = _nativeHelper.Call<string>(RM_GET_DEVICE_ID);
        }
        return deviceId;
    }

    /// <summary>
    /// Sets the SDK log level.
    /// </summary>
    /// <param name="logLevel">Log level.</param>
    public void SetSDKLogLevel(int logLevel)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_SET_SDK_LOG_LEVEL, logLevel);
        }
    }

    /// <summary>
    /// Sets if disable banner auto refresh
    /// </summary>
    /// <param name="disabled"></param>
    public void SetDisableBannerAutoRefresh(bool disabled)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_SET_DISABLE_BANNER_AUTO_REFRESH, disabled);
        }
    }
    /// <summary>
    /// Sets whether to use custome banner refresh interval or not.
    /// </summary>
    /// <param name="shouldUse"></param>
    public void SetUseCustomBannerRefreshInterval(bool shouldUse)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_SET_USE_CUSTOM_BANNER_REFRESH_INTERVAL, shouldUse);
        }
    }

    /// <summary>
    /// Sets the custom banner refresh interval.
    /// </summary>
    /// <param name="interval"></param>
    public void SetCustomBannerRefreshInterval(int interval)
    {
        if (Application.platform == RuntimePlatform.Android && _nativeHelper != null)
        {
            _nativeHelper.Call(RM_SET_CUSTOM_BANNER_REFRESH_INTERVAL, interval);
        }
    }
}
