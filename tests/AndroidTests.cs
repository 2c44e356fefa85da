/*
 * Drives the agent on Android and checks, line by line, what the recording Java-side class
 * received, using the shared Scene whose static constructor woke the agent once. Each test first
 * drains that record, so it sees only the calls it caused.
 */
using System;
using UnityEngine;

public class AndroidTests
{
    private static MmediaAdAndroid OnAndroid()
    {
        Application.platform = RuntimePlatform.Android;
        Scene.TakeAndroid();
        return MmediaAdAndroid.Instance();
    }

    [Fact]
    public void StartUpPushesTheTrimmedIdsAndRefreshSettingsAndLogsTheDeviceId()
    {
        // The ids are trimmed, so " banner-id " arrives as banner-id, and the whitespace-only
        // rectangle id sends no call at all. The three refresh settings follow the device-id
        // query, with the interval 45 that Scene set.
        Assert.Equal(new[] { "a(banner-id)", "d(int-id)", "r()", "t(true)", "u(true)", "v(45)" }, Scene.StartUpCalls);
        Assert.Contains("Current Device ID: " + Environment.MachineName, Scene.StartUpLog);
    }

    [Fact]
    public void StartLoadsTheBannerWithTruncatedOffsets()
    {
        OnAndroid();
        Scene.Send("Start");
        // The offsets 12.9 and -3.7 become 12 and -3, which is truncation toward zero (flooring
        // would give -4). The scene's type and layout arrive as 2 and 5.
        Assert.Equal(new[] { "f(2, 5, 12, -3, false)" }, Scene.TakeAndroid());
    }

    [Fact]
    public void AListedSceneLoadsTheBannerAndAnotherDestroysIt()
    {
        OnAndroid();
        // Scene 2 is listed in autoLoadBannerAdInScenes, so it loads the banner. Scene 1 is not
        // listed, so the banner is destroyed.
        Scene.Send("OnLevelWasLoaded", 2);
        Scene.Send("OnLevelWasLoaded", 1);
        Assert.Equal(new[] { "f(2, 5, 12, -3, false)", "k()" }, Scene.TakeAndroid());
    }

    [Fact]
    public void BannerCommandsReachThePlugin()
    {
        OnAndroid();
        // The strings set the type, layout and hide, while the offsets still come from
        // bannerAdOffset.
        Scene.Send("LoadBannerAd", new[] { "1", "0", "true" });
        Scene.Send("HideBannerAd");
        Scene.Send("ShowBannerAd");
        Scene.Send("RefreshBannerAd");
        Scene.Send("DestroyBannerAd");
        Assert.Equal(new[] { "f(1, 0, 12, -3, true)", "j()", "h()", "g()", "k()" }, Scene.TakeAndroid());
    }

    [Fact]
    public void InterstitialCommandsReachThePlugin()
    {
        OnAndroid();
        Scene.Send("LoadInterstitialAd", new[] { "false" });
        Scene.Send("ShowInterstitialAd");
        Assert.Equal(new[] { "l(false)", "n()" }, Scene.TakeAndroid());
    }

    [Fact]
    public void QuitTearsThePluginDown()
    {
        OnAndroid();
        Scene.Send("OnApplicationQuit");
        Assert.Equal(new[] { "q()" }, Scene.TakeAndroid());
    }

    [Fact]
    public void InitSendsEmptyIdsButSkipsNullOnes()
    {
        OnAndroid().Init("", null, "int-id");
        // An empty id is still passed on, but a null id is not.
        Assert.Equal(new[] { "a()", "d(int-id)" }, Scene.TakeAndroid());
    }

    [Fact]
    public void BothLoadBannerAdFormsReachTheLoadName()
    {
        MmediaAdAndroid android = OnAndroid();
        android.LoadBannerAd(1, 2, 3, 4);
        android.LoadBannerAd(1, 2, 3, true);
        // Both overloads reach the one native name f, and the receiver tells them apart by
        // argument count. The four-int form sends hide as false.
        Assert.Equal(new[] { "f(1, 2, 3, 4, false)", "f(1, 2, 3, true)" }, Scene.TakeAndroid());
    }

    [Fact]
    public void RepositionLogLevelRefreshSettingsAndDeviceIdReachThePlugin()
    {
        MmediaAdAndroid android = OnAndroid();
        android.RepositionBannerAd(6, 1, 2);
        android.SetSDKLogLevel(3);
        android.SetDisableBannerAutoRefresh(true);
        android.SetUseCustomBannerRefreshInterval(true);
        android.SetCustomBannerRefreshInterval(30);
        Assert.Equal(Environment.MachineName, android.GetDeviceId());
        Assert.Equal(new[] { "w(6, 1, 2)", "s(3)", "t(true)", "u(true)", "v(30)", "r()" }, Scene.TakeAndroid());
    }

    [Fact]
    public void OffAndroidOrWithNoHelperNothingReachesThePlugin()
    {
        MmediaAdAndroid android = OnAndroid();
        // With no helper set, the calls are dropped and GetDeviceId returns an empty string rather
        // than throwing.
        android.SetNativeHelper(null);
        android.ShowBannerAd();
        Assert.Equal("", android.GetDeviceId());
        android.SetNativeHelper(new MmediaAdNativeHelper());
        Application.platform = RuntimePlatform.IPhonePlayer;
        // Drains earlier calls, so the final check sees only the calls made off Android.
        Scene.TakeAndroid();
        android.SetBannerApId("banner-id");
        android.LoadBannerAd(1, 2, 3, 4);
        android.onDestroy();
        Assert.Equal("", android.GetDeviceId());
        Assert.Empty(Scene.TakeAndroid());
    }
}
