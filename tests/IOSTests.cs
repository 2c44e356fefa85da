/*
 * Checks the iOS bridge through the native entry points, whose received calls _MmediaStubTake
 * returns as newline-ended lines and then clears.
 */
using UnityEngine;

public class IOSTests
{
    [Fact]
    public void OnIPhoneTheIdsAndCommandsReachTheNativePlugin()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        Scene.Agent.bannerApIdIOS = " banner-id ";
        Scene.Agent.rectangleApIdIOS = "  ";
        Scene.Agent.interstitialApIdIOS = "int-id";
        // The ids show up after this drain and before the first command's call. They are trimmed,
        // and the whitespace-only rectangle id is skipped.
        Scene._MmediaStubTake();

        // "TRUE" is expected to arrive as true, and the offsets come from the scene's
        // bannerAdOffset, truncated to 12 and -3.
        Scene.Send("LoadBannerAd", new[] { "2", "3", "TRUE" });
        Scene.Send("HideBannerAd");
        Scene.Send("ShowBannerAd");
        Scene.Send("RefreshBannerAd");
        Scene.Send("DestroyBannerAd");
        Scene.Send("LoadInterstitialAd", new[] { "true" });
        Scene.Send("ShowInterstitialAd");
        Scene.Send("OnApplicationQuit");

        Assert.Equal("_MmediaSetBannerApId(banner-id)\n_MmediaSetInterstitialApId(int-id)\n" +
            "_MmediaLoadBannerAd(2, 3, 12, -3, true)\n_MmediaHideBannerAd()\n_MmediaShowBannerAd()\n" +
            "_MmediaRefreshBannerAd()\n_MmediaDestroyBannerAd()\n_MmediaLoadInterstitialAd(true)\n" +
            "_MmediaShowInterstitialAd()\n_MmediaOnDestroy()\n", Scene._MmediaStubTake());
    }

    [Fact]
    public void LoadBannerAdWithFewerThanThreeParametersDoesNothing()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        Scene._MmediaStubTake();
        // Two parameters are too few, so no load call is made.
        Scene.Send("LoadBannerAd", new[] { "1", "0" });
        Assert.Equal("", Scene._MmediaStubTake());
    }

    [Fact]
    public void OnTheEditorNothingReachesTheNativePlugin()
    {
        Application.platform = RuntimePlatform.LinuxEditor;
        Scene._MmediaStubTake();
        // Off iPhone, each bridge method checks the platform and makes no native call.
        Scene.Send("LoadBannerAd", new[] { "1", "0", "false" });
        Scene.Send("ShowInterstitialAd");
        Scene.Send("OnApplicationQuit");
        Assert.Equal("", Scene._MmediaStubTake());
    }
}
