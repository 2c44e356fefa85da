/*
 * Bridges game code to the native ad plugins for banner, interstitial and prestitial ads. Outgoing
 * requests such as loading or hiding a banner go to the MmediaAdAndroid or MmediaAdIOS singleton,
 * chosen by Application.platform; other platforms do nothing. Incoming underscore-prefixed
 * callbacks raise static events and, for banner, interstitial, shown and hidden callbacks, also
 * send a message to a GameObject named "SmartAdAgent". Click callbacks only set flags, which
 * OnApplicationFocus later turns into leave and dismiss events. Awake keeps one agent alive across
 * scenes and installs the Android native helper before Start can auto-load a banner.
 */
using UnityEngine;

/// <summary>
/// Mmedia ad agent.
/// </summary>
public class MmediaAdAgent: MonoBehaviour
{
    /// <summary>
    /// On quit, the current platform's singleton runs its onDestroy. On Android this reaches native
    /// code only if Awake has already set a native helper.
    /// </summary>
    void OnApplicationQuit()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                MmediaAdAndroid.Instance().onDestroy();
                break;
            case RuntimePlatform.IPhonePlayer:
                MmediaAdIOS.Instance().onDestroy();
                break;
        }
    }
    /// <summary>
    /// Focus changes become leave and return events only after a recorded click. For example, a
    /// banner click sets _adClicked; losing focus then raises _OnLeaveApplication, and regaining
    /// focus clears the flag and raises _OnDismissScreen. Without a click, focus changes raise
    /// nothing.
    /// </summary>
    void OnApplicationFocus(bool isFocused)
    {
        if (isFocused)
        {
			if ( _adClickedInterstitial )
			{
				// The flag is cleared here, so a second focus gain with no new click does not
				// raise dismiss again.
				_adClickedInterstitial = false;
				_OnDismissScreenInterstitial();
			}
			if ( _adClicked )
			{
				_adClicked = false;
				_OnDismissScreen();
			}
        }
        else
        {
			// Losing focus leaves the flags set, so every focus loss before the next gain raises
			// the leave event again.
			if ( _adClickedInterstitial )
			{
				_OnLeaveApplicationInterstitial();
			}
			if ( _adClicked )
			{
				_OnLeaveApplication();
			}
        }
    }
    //-------------------------------------------------
    // delegate declarations and events
    public delegate void OnReceiveAd_Delegate();
    /// <summary>
    /// Each event has a private static delegate with explicit add and remove. Subscribers attach to
    /// the class rather than to one agent, so their handlers stay attached across scene loads until
    /// removed. The field is null when nobody is subscribed, which is why each raiser checks for
    /// null first.
    /// </summary>
    private static OnReceiveAd_Delegate OnReceiveAd_Handler;
    public static event OnReceiveAd_Delegate OnReceiveAd
    {
        add { OnReceiveAd_Handler += value; }
        remove { OnReceiveAd_Handler -= value; }
    }

    /// <summary>
    /// Failure events pass the callback's error string to subscribers unchanged.
    /// </summary>
    public delegate void OnFailedToReceiveAd_Delegate(string err);
    private static OnFailedToReceiveAd_Delegate OnFailedToReceiveAd_Handler;
    public static event OnFailedToReceiveAd_Delegate OnFailedToReceiveAd
    {
        add { OnFailedToReceiveAd_Handler += value; }
        remove { OnFailedToReceiveAd_Handler -= value; }
    }

    public delegate void OnPresentScreen_Delegate();
    private static OnPresentScreen_Delegate OnPresentScreen_Handler;
    public static event OnPresentScreen_Delegate OnPresentScreen
    {
        add { OnPresentScreen_Handler += value; }
        remove { OnPresentScreen_Handler -= value; }
    }

    public delegate void OnDismissScreen_Delegate();
    private static OnDismissScreen_Delegate OnDismissScreen_Handler;
    public static event OnDismissScreen_Delegate OnDismissScreen
    {
        add { OnDismissScreen_Handler += value; }
        remove { OnDismissScreen_Handler -= value; }
    }

    public delegate void OnLeaveApplication_Delegate();
    private static OnLeaveApplication_Delegate OnLeaveApplication_Handler;
    public static event OnLeaveApplication_Delegate OnLeaveApplication
    {
        add { OnLeaveApplication_Handler += value; }
        remove { OnLeaveApplication_Handler -= value; }
    }



    /// <summary>
    /// The interstitial events mirror the banner ones, but their raisers do not check a click flag
    /// before presenting.
    /// </summary>
    public delegate void OnReceiveAdInterstitial_Delegate();
    private static OnReceiveAdInterstitial_Delegate OnReceiveAdInterstitial_Handler;
    public static event OnReceiveAdInterstitial_Delegate OnReceiveAdInterstitial
    {
        add { OnReceiveAdInterstitial_Handler += value; }
        remove { OnReceiveAdInterstitial_Handler -= value; }
    }

    public delegate void OnFailedToReceiveAdInterstitial_Delegate(string err);
    private static OnFailedToReceiveAdInterstitial_Delegate OnFailedToReceiveAdInterstitial_Handler;
    public static event OnFailedToReceiveAdInterstitial_Delegate OnFailedToReceiveAdInterstitial
    {
        add { OnFailedToReceiveAdInterstitial_Handler += value; }
        remove { OnFailedToReceiveAdInterstitial_Handler -= value; }
    }

    public delegate void OnPresentScreenInterstitial_Delegate();
    private static OnPresentScreenInterstitial_Delegate OnPresentScreenInterstitial_Handler;
    public static event OnPresentScreenInterstitial_Delegate OnPresentScreenInterstitial
    {
        add { OnPresentScreenInterstitial_Handler += value; }
        remove { OnPresentScreenInterstitial_Handler -= value; }
    }

    public delegate void OnDismissScreenInterstitial_Delegate();
    private static OnDismissScreenInterstitial_Delegate OnDismissScreenInterstitial_Handler;
    public static event OnDismissScreenInterstitial_Delegate OnDismissScreenInterstitial
    {
        add { OnDismissScreenInterstitial_Handler += value; }
        remove { OnDismissScreenInterstitial_Handler -= value; }
    }

    public delegate void OnLeaveApplicationInterstitial_Delegate();
    private static OnLeaveApplicationInterstitial_Delegate OnLeaveApplicationInterstitial_Handler;
    public static event OnLeaveApplicationInterstitial_Delegate OnLeaveApplicationInterstitial
    {
        add { OnLeaveApplicationInterstitial_Handler += value; }
        remove { OnLeaveApplicationInterstitial_Handler -= value; }
    }


    /// <summary>
    /// The prestitial raisers below invoke only these static handlers and do not notify
    /// SmartAdAgent.
    /// </summary>
    public delegate void OnReceiveAdPrestitial_Delegate();
    private static OnReceiveAdPrestitial_Delegate OnReceiveAdPrestitial_Handler;
    public static event OnReceiveAdPrestitial_Delegate OnReceiveAdPrestitial
    {
        add { OnReceiveAdPrestitial_Handler += value; }
        remove { OnReceiveAdPrestitial_Handler -= value; }
    }

    public delegate void OnFailedToReceiveAdPrestitial_Delegate(string err);
    private static OnFailedToReceiveAdPrestitial_Delegate OnFailedToReceiveAdPrestitial_Handler;
    public static event OnFailedToReceiveAdPrestitial_Delegate OnFailedToReceiveAdPrestitial
    {
        add { OnFailedToReceiveAdPrestitial_Handler += value; }
        remove { OnFailedToReceiveAdPrestitial_Handler -= value; }
    }

    public delegate void OnPresentScreenPrestitial_Delegate();
    private static OnPresentScreenPrestitial_Delegate OnPresentScreenPrestitial_Handler;
    public static event OnPresentScreenPrestitial_Delegate OnPresentScreenPrestitial
    {
        add { OnPresentScreenPrestitial_Handler += value; }
        remove { OnPresentScreenPrestitial_Handler -= value; }
    }

    public delegate void OnDismissScreenPrestitial_Delegate();
    private static OnDismissScreenPrestitial_Delegate OnDismissScreenPrestitial_Handler;
    public static event OnDismissScreenPrestitial_Delegate OnDismissScreenPrestitial
    {
        add { OnDismissScreenPrestitial_Handler += value; }
        remove { OnDismissScreenPrestitial_Handler -= value; }
    }

    public delegate void OnLeaveApplicationPrestitial_Delegate();
    private static OnLeaveApplicationPrestitial_Delegate OnLeaveApplicationPrestitial_Handler;
    public static event OnLeaveApplicationPrestitial_Delegate OnLeaveApplicationPrestitial
    {
        add { OnLeaveApplicationPrestitial_Handler += value; }
        remove { OnLeaveApplicationPrestitial_Handler -= value; }
    }


    /// <summary>
    /// Shown and hidden events go both to static subscribers and to SmartAdAgent.
    /// </summary>
    public delegate void OnAdShown_Delegate();
    private static OnAdShown_Delegate OnAdShown_Handler;
    public static event OnAdShown_Delegate OnAdShown
    {
        add { OnAdShown_Handler += value; }
        remove { OnAdShown_Handler -= value; }
    }
    public delegate void OnAdHidden_Delegate();
    private static OnAdHidden_Delegate OnAdHidden_Handler;
    public static event OnAdHidden_Delegate OnAdHidden
    {
        add { OnAdHidden_Handler += value; }
        remove { OnAdHidden_Handler -= value; }
    }


    /// <summary>
    /// These fields are read by MmediaAdAndroid when a native helper is set, and the iOS ids by
    /// MmediaAdIOS when it is first made, not by this class.
    /// </summary>
    public bool showDeviceIdInLog = true;
    public bool disableBannerAutoRefresh = false;
    public bool useCustomBannerRefreshInterval = false;
    /// <summary>
    /// MmediaAdAndroid sends this value only when useCustomBannerRefreshInterval is true. It sends
    /// the use flag first and the interval second.
    /// </summary>
    public int customBannerRefreshInterval = 0;
    /// <summary>
    /// MmediaAdAndroid trims the Android ids in place and sends only those that are still
    /// non-empty. For example, "  abc " becomes "abc" and is sent, while "   " becomes empty and is
    /// skipped.
    /// </summary>
    public string bannerApIdAndroid = string.Empty;
    public string rectangleApIdAndroid = string.Empty;
    public string interstitialApIdAndroid = string.Empty;
    public string bannerApIdIOS = string.Empty;
    public string rectangleApIdIOS = string.Empty;
    public string interstitialApIdIOS = string.Empty;

    /// <summary>
    /// When true, Start and OnLevelWasLoaded load a banner in matching scenes.
    /// </summary>
    public bool autoLoadBannerAd = false;
    /// <summary>
    /// Holds scene build indices. An empty array matches every scene.
    /// </summary>
    public int[] autoLoadBannerAdInScenes = {};

    /// <summary>
    /// The enum's integer value is what reaches native code, so renumbering either enum changes
    /// what is requested.
    /// </summary>
    public BannerAdType autoLoadBannerAdType = BannerAdType.Universal_Banner_320x50;
    public AdLayout autoLoadBannerAdLayout = AdLayout.Top_Centered;

    /// <summary>
    /// LoadBannerAd casts both components to int, which truncates toward zero: (10.7, -3.5) is sent
    /// as (10, -3).
    /// </summary>
    public Vector2 bannerAdOffset = Vector2.zero;

	/// <summary>
	/// _OnAdClicked sets this and a focus gain clears it. While it is false, _OnPresentScreen drops
	/// its callback.
	/// </summary>
	private bool _adClicked = false;
	/// <summary>
	/// _OnIntAdClicked sets this and a focus gain clears it. It drives the interstitial leave and
	/// dismiss events.
	/// </summary>
	private bool _adClickedInterstitial = false;

    // define the enumeration for the type of the ad
    public enum BannerAdType
    {
        /// <summary>
        /// These explicit values are the integers passed to LoadBannerAd on both platforms.
        /// </summary>
        Universal_SmartBanner = 0,
        Universal_Banner_320x50 = 1,
        Tablets_IAB_MRect_300x250 = 2,
        Tablets_IAB_Banner_468x60 = 3,
        Tablets_IAB_LeaderBoard_728x90 = 4,
        Tablets_IAB_SkyScraper_120x600 = 5
    };
    // define the enumeration for the layout of the banner
    public enum AdLayout
    {
        Top_Centered = 0,
        Top_Left = 1,
        Top_Right = 2,
        Bottom_Centered = 3,
        Bottom_Left = 4,
        Bottom_Right = 5,
        Middle_Centered = 6,
        Middle_Left = 7,
        Middle_Right = 8
    };

    /// <summary>
    /// Static, so it is shared by every agent. The first Awake sets it through RetainGameObject,
    /// and later agents see it and destroy their own GameObject.
    /// </summary>
    static bool _instanceFound = false;

    #region Monobehaviour startup functions

    // Awake function from Unity's MonoBehavior
    void Awake()
    {
		// Must run before SetNativeHelper. RetainGameObject renames this object to the type name,
		// and MmediaAdAndroid.GrabConfigFromAgent finds the agent with
		// GameObject.Find("MmediaAdAgent").
		RetainGameObject (ref _instanceFound, gameObject, GetType().ToString());
		// On Android this creates the native instance and pushes the inspector settings. On other
		// platforms it only stores the helper, and MmediaAdAndroid's calls stay inactive.
		MmediaAdAndroid.Instance().SetNativeHelper(new MmediaAdNativeHelper());

		// GameObject.Find returns null when no active object has that name, and every forward
		// below is then skipped. The lookup runs only here, so a SmartAdAgent created later is
		// never seen.
		_smartAdAgentObj = GameObject.Find("SmartAdAgent");
    }


    // Start is called just before any of the Update methods is called the first time.
    void Start()
    {
        // Only auto-load banners if it's enabled.
        if (autoLoadBannerAd)
        {
            // Check if the current level in the list of levels that should have a banner.
            bool matched = false;
            // The banner auto-loads only when the list is empty or contains the current scene's
            // build index.
            if (autoLoadBannerAdInScenes.Length == 0)
            {
                // An empty list means every scene qualifies.
                matched = true;
            }
            else
            {
                for (int i = 0; i < autoLoadBannerAdInScenes.Length; ++i)
                {
                    // Application.loadedLevel is the build index of the current scene. With a list
                    // of {0, 2}, scene 2 matches and the loop stops.
                    if (autoLoadBannerAdInScenes[i] == Application.loadedLevel)
                    {
                        matched = true;
                        break;
                    }
                }
            }

            if (matched == true)
            {
                int _adType = (int)autoLoadBannerAdType;
                int _adLayout = (int)autoLoadBannerAdLayout;
                // The three strings are the type, the layout and the hide-after-load flag ("false"
                // means the banner shows once loaded). With the defaults, the array is {"1", "0",
                // "false"}.
                LoadBannerAd(new string[] { _adType.ToString(), _adLayout.ToString(), "false" });
            }
        }
    }
    /// <summary>
    /// Loads the banner in listed levels and destroys it in all others.
    /// </summary>
    /// <param name="level">Level.</param>
    void OnLevelWasLoaded(int level)
    {
        // Unlike Start, this checks the scene list even when auto-load is off, so a banner is
        // destroyed in any unlisted scene. For example, with a list of {1}, loading level 3 calls
        // DestroyBannerAd. An empty list matches every scene, so nothing is ever destroyed.
        bool matched = false;
        if (autoLoadBannerAdInScenes.Length == 0)
        {
            matched = true;
        }
        else
        {
            for (int i = 0; i < autoLoadBannerAdInScenes.Length; ++i)
            {
                if (level == autoLoadBannerAdInScenes[i])
                {
                    matched = true;
                    break;
                }
            }
        }

        if (matched == true)
        {
            // A matching scene with auto-load off leaves any existing banner as it is.
            if (autoLoadBannerAd)
            {
                int _adType = (int)autoLoadBannerAdType;
                int _adLayout = (int)autoLoadBannerAdLayout;
                LoadBannerAd(new string[] { _adType.ToString(), _adLayout.ToString(), "false" });
            }
        }
        else
        {
            DestroyBannerAd();
        }
    }

	#endregion Monobehaviour startup functions

	#region Income Events
	#region Banner Received Income Event
	/// <summary>
	/// The received ad callback.
	/// </summary>
	void _OnReceiveAd()
	{
		// Every raiser follows this order: static subscribers first, then a SendMessage to
		// SmartAdAgent.
		if (OnReceiveAd_Handler != null)
		{
			OnReceiveAd_Handler();
		}
		if(_smartAdAgentObj != null){
			// The first array element names the sending type. DontRequireReceiver keeps Unity from
			// reporting an error when the target has no such method.
			_smartAdAgentObj.SendMessage("OnSAReceiveAd", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// The failed to receive ad callback.
	/// </summary>
	/// <param name="err">Error.</param>
	void _OnFailedToReceiveAd(string err)
	{
		if (OnFailedToReceiveAd_Handler != null)
		{
			OnFailedToReceiveAd_Handler(err);
		}
		if(_smartAdAgentObj != null){
			// Failure messages carry a two-element array: the sending type name, then the error
			// string.
			_smartAdAgentObj.SendMessage("OnSAFailedToReceiveAd", new string[] { GetType().ToString(), err}, 
                SendMessageOptions.DontRequireReceiver);
		}
    }

    /// <summary>
    /// The present screen callback.
    /// </summary>
    void _OnPresentScreen()
    {
		// A present callback counts only after a recorded click. Without _OnAdClicked first,
		// nothing is raised or forwarded.
		if (!_adClicked) return;
		if (OnPresentScreen_Handler != null)
		{
			OnPresentScreen_Handler();
		}
        if (_smartAdAgentObj != null)
        {
            _smartAdAgentObj.SendMessage("OnSAPresentScreen", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
        }
    }
	/// <summary>
	/// The dismiss screen callback.
	/// </summary>
	void _OnDismissScreen()
	{
		// OnApplicationFocus calls this on regaining focus after a banner click, once the flag is
		// already cleared.
		if (OnDismissScreen_Handler != null)
		{
			OnDismissScreen_Handler();
		}
		
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSADismissScreen", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// Leaves the application callback.
	/// </summary>
	void _OnLeaveApplication()
	{
		if (OnLeaveApplication_Handler != null)
		{
			OnLeaveApplication_Handler();
		}
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSALeaveApplication", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	#endregion Banner Received Income Event
	#region Interstitial Received Income Event
	/// <summary>
	/// The interstitial ad received. 
	/// </summary>
	void _OnReceiveAdInterstitial()
	{
		if (OnReceiveAdInterstitial_Handler != null)
		{
			OnReceiveAdInterstitial_Handler();
		}
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSAReceiveAdInterstitial", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// The interstitial failed to receive ad.
	/// </summary>
	/// <param name="err">Error.</param>
	void _OnFailedToReceiveAdInterstitial(string err)
	{
		if (OnFailedToReceiveAdInterstitial_Handler != null)
		{
			OnFailedToReceiveAdInterstitial_Handler(err);
		}
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSAFailedToReceiveAdInterstitial", new string[] { GetType().ToString(), err}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// The interstitial present screen.
	/// </summary>
	void _OnPresentScreenInterstitial()
	{
		// This raiser has no click check, unlike the banner present callback.
		if (OnPresentScreenInterstitial_Handler != null)
		{
			OnPresentScreenInterstitial_Handler();
		}
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSAPresentScreenInterstitial", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// The interstitial dismiss screen.
	/// </summary>
	void _OnDismissScreenInterstitial()
	{
		// OnApplicationFocus calls this after an interstitial click, once focus returns.
		if (OnDismissScreenInterstitial_Handler != null)
		{
            OnDismissScreenInterstitial_Handler();
		}
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSADismissScreenInterstitial", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// The interstitial leave application.
	/// </summary>
	void _OnLeaveApplicationInterstitial()
	{
		// OnApplicationFocus calls this on every focus loss while the interstitial click flag is
		// set.
		if (OnLeaveApplicationInterstitial_Handler != null)
		{
			OnLeaveApplicationInterstitial_Handler();
		}
		if(_smartAdAgentObj != null){
			_smartAdAgentObj.SendMessage("OnSALeaveApplicationInterstitial", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	#endregion Interstitial Received Income Event
	#region Pre-Interstitial Received Income Event
	/// <summary>
	/// The preinterstitial ad received.
	/// </summary>
	void _OnReceiveAdPrestitial()
	{
		// Only the static handler is raised here; SmartAdAgent receives nothing.
		if (OnReceiveAdPrestitial_Handler != null)
		{
			OnReceiveAdPrestitial_Handler();
		}
	}
	/// <summary>
	/// The preinterstitial failed to receive ad.
	/// </summary>
	/// <param name="err">Error.</param>
	void _OnFailedToReceiveAdPrestitial(string err)
	{
		if (OnFailedToReceiveAdPrestitial_Handler != null)
		{
			OnFailedToReceiveAdPrestitial_Handler(err);
		}
	}
	/// <summary>
	/// The preinterstitial present screen.
	/// </summary>
	void _OnPresentScreenPrestitial()
	{
		if (OnPresentScreenPrestitial_Handler != null)
		{
			OnPresentScreenPrestitial_Handler();
		}
	}
	#endregion Pre-Interstitial Received Income Event
	#endregion Income Events

	#region Banner Received Income Event

	/// <summary>
	/// The ad was clicked
	/// </summary>
	void _OnAdClicked()
	{
		// Only records the click. The leave and dismiss events follow later through
		// OnApplicationFocus.
		_adClicked = true;
	}
	/// <summary>
	/// The interstitial ad was clicked
	/// </summary>
	void _OnIntAdClicked()
	{
		// Only records the interstitial click for OnApplicationFocus.
		_adClickedInterstitial = true;
	}

	#endregion

	/// <summary>
	/// Raises the ad shown event.
	/// </summary>
	void _OnAdShown()
	{		
		// Raised for subscribers and forwarded to SmartAdAgent, with no click check.
		if(OnAdShown_Handler != null){
			OnAdShown_Handler();
		}
		if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAAdShown", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}
	/// <summary>
	/// Raises the ad hidden event.
	/// </summary>
	void _OnAdHidden()
	{
		if(OnAdHidden_Handler != null){
			OnAdHidden_Handler();
		}
		if(_smartAdAgentObj != null){
            _smartAdAgentObj.SendMessage("OnSAAdHidden", new string[] { GetType().ToString()}, 
                SendMessageOptions.DontRequireReceiver);
		}
	}




	/// <summary>
	/// loads the banner ad.
	/// </summary>
	/// <param name="parms">
	/// Parms for loading banner. 
	/// [1st], BannerAdType value
	/// [2nd], AdLayout value
	/// [3rd], hide a banner after loaded.
	/// </param>
	void LoadBannerAd(string[] parms)
	{

		// A null array or one with fewer than three elements is ignored without any error.
		if ( parms != null && parms.Length > 2)
		{
			// int.Parse and bool.Parse throw FormatException on text they cannot read. bool.Parse
			// accepts "true" or "false" in any letter case.
			int _adType = int.Parse(parms[0]);
			int _adLayout = int.Parse(parms[1]);
			bool _hideAfterLoad = bool.Parse(parms[2]);



            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    // The Android singleton forwards to native code only when a helper is set, so
                    // this call does nothing before Awake.
                    MmediaAdAndroid.Instance().LoadBannerAd(
                    	_adType, _adLayout,
                    	(int)bannerAdOffset.x, (int)bannerAdOffset.y,
                    	_hideAfterLoad);
                    break;
                case RuntimePlatform.IPhonePlayer:
                    MmediaAdIOS.Instance().LoadBannerAd(
                    	_adType, _adLayout,
                    	(int)bannerAdOffset.x, (int)bannerAdOffset.y,
                    	_hideAfterLoad);
                    break;
            }
        }
    }
    /// <summary>
    /// Hides the banner ad.
    /// </summary>
    void HideBannerAd()
    {
        // Like every banner and interstitial command here, this forwards only on Android or iPhone
        // players; the editor and other platforms do nothing.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                MmediaAdAndroid.Instance().HideBannerAd();
                break;
            case RuntimePlatform.IPhonePlayer:
                MmediaAdIOS.Instance().HideBannerAd();
                break;
        }
    }
    /// <summary>
    /// Shows the banner ad.
    /// </summary>
    void ShowBannerAd()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                MmediaAdAndroid.Instance().ShowBannerAd();
                break;
            case RuntimePlatform.IPhonePlayer:
                MmediaAdIOS.Instance().ShowBannerAd();
                break;
        }
    }
    /// <summary>
    /// Refreshs the banner ad.
    /// </summary>
    void RefreshBannerAd()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                MmediaAdAndroid.Instance().RefreshBannerAd();
                break;
            case RuntimePlatform.IPhonePlayer:
                MmediaAdIOS.Instance().RefreshBannerAd();
                break;
        }
    }
	/// <summary>
	/// Destroies the banner ad.
	/// </summary>
	void DestroyBannerAd()
	{
        // OnLevelWasLoaded calls this for scenes not in autoLoadBannerAdInScenes.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                MmediaAdAndroid.Instance().DestroyBannerAd();
                break;
            case RuntimePlatform.IPhonePlayer:
                MmediaAdIOS.Instance().DestroyBannerAd();
                break;
        }
    }

    /// <summary>
    /// Loads the interstitial ad.
    /// </summary>
    /// <param name="parms">Parms.
    /// [0th], hide a interstitial after loaded.
    /// </param>
    void LoadInterstitialAd(string[] parms)
    {
        // Needs at least one element, which is read as the hide-after-load flag. A null or empty
        // array does nothing.
        if (parms != null && parms.Length > 0)
        {
            bool _hideAfterLoad = bool.Parse(parms[0]);
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    MmediaAdAndroid.Instance().LoadInterstitialAd(_hideAfterLoad);
                    break;
                case RuntimePlatform.IPhonePlayer:
                    MmediaAdIOS.Instance().LoadInterstitialAd(_hideAfterLoad);
                    break;
            }
        }
    }
    /// <summary>
    /// Shows the interstitial ad.
    /// </summary>
    void ShowInterstitialAd()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                MmediaAdAndroid.Instance().ShowInterstitialAd();
                break;
            case RuntimePlatform.IPhonePlayer:
                MmediaAdIOS.Instance().ShowInterstitialAd();
                break;
        }
    }

	/// <summary>
	/// Retains the game object across scene loads, destroying any later duplicate.
	/// </summary>
	/// <param name="instanceFound">If set to <c>true</c> instance found.</param>
	/// <param name="go">Go.</param>
	/// <param name="goName">Go name.</param>
	public static void RetainGameObject(ref bool instanceFound, GameObject go, string goName)
	{
		// A null object returns early and leaves the flag untouched, so a later valid call can
		// still claim the slot.
		if (go == null)
		{
			return;
		}
		// The flag is passed by ref, so the caller's static field records that the first instance
		// was kept. Any later object is destroyed instead.
		if (instanceFound)
		{
			Destroy(go);
			return;
		}
		instanceFound = true;
		if (goName != null)
		{
			// A null name keeps the object's current name. Callers relying on lookup by name must
			// pass one.
			go.name = goName;
		}
		// retain the parents state
		for (Transform parent = go.transform.parent; parent != null; parent = parent.parent)
		{
			// Every ancestor is marked as well, so an agent nested under other objects is not
			// unloaded along with its hierarchy on a scene change.
			GameObject tmpGO = parent.gameObject;
			if (tmpGO != null)
			{
				DontDestroyOnLoad(tmpGO);
			}
		}
		// The object itself is marked last, after all of its ancestors.
		DontDestroyOnLoad(go);
	}
    /// <summary>
    /// Set once in Awake. While it is null, every forward to SmartAdAgent is skipped.
    /// </summary>
    private GameObject _smartAdAgentObj = null;
}
