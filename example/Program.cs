// Does the engine's part so the plug-in can be started: makes the agent's object as a scene would,
// drives it as the engine does, and commands it as game code and the native plugins do.
// The first argument picks the platform: android, ios, or anything else for the editor.
using System;
using UnityEngine;

Application.platform = (args.Length > 0 ? args[0] : "") switch
{
    "android" => RuntimePlatform.Android,
    "ios" => RuntimePlatform.IPhonePlayer,
    _ => RuntimePlatform.LinuxEditor,
};
Console.WriteLine("platform: " + Application.platform);

MmediaAdAgent.OnReceiveAd += () => Console.WriteLine("event OnReceiveAd");
MmediaAdAgent.OnFailedToReceiveAd += err => Console.WriteLine("event OnFailedToReceiveAd: " + err);
MmediaAdAgent.OnAdShown += () => Console.WriteLine("event OnAdShown");
MmediaAdAgent.OnReceiveAdInterstitial += () => Console.WriteLine("event OnReceiveAdInterstitial");
MmediaAdAgent.OnLeaveApplication += () => Console.WriteLine("event OnLeaveApplication");
MmediaAdAgent.OnDismissScreen += () => Console.WriteLine("event OnDismissScreen");

// The scene: the agent's object with its inspector fields set.
GameObject agentObject = new GameObject("Ads");
MmediaAdAgent agent = agentObject.AddComponent<MmediaAdAgent>();
agent.bannerApIdAndroid = "  203222 ";
agent.interstitialApIdAndroid = " 203224";
agent.bannerApIdIOS = " 203223  ";
agent.interstitialApIdIOS = "203225 ";
agent.useCustomBannerRefreshInterval = true;
agent.customBannerRefreshInterval = 30;
agent.autoLoadBannerAd = true;
agent.autoLoadBannerAdInScenes = new[] { 0 };
agent.bannerAdOffset = new Vector2(12.9f, -3.7f);

// The engine starts the scene.
agentObject.SendMessage("Awake");
agentObject.SendMessage("Start");

// Game code.
agentObject.SendMessage("HideBannerAd");
agentObject.SendMessage("ShowBannerAd");
agentObject.SendMessage("RefreshBannerAd");
agentObject.SendMessage("LoadInterstitialAd", new[] { "false" });
agentObject.SendMessage("ShowInterstitialAd");

// The native plugin's callbacks, a click, and the focus it takes away and gives back.
agentObject.SendMessage("_OnReceiveAd");
agentObject.SendMessage("_OnAdShown");
agentObject.SendMessage("_OnFailedToReceiveAd", "no fill");
agentObject.SendMessage("_OnReceiveAdInterstitial");
agentObject.SendMessage("_OnAdClicked");
agentObject.SendMessage("OnApplicationFocus", false);
agentObject.SendMessage("OnApplicationFocus", true);

// A scene that is not listed, then quit.
agentObject.SendMessage("OnLevelWasLoaded", 1);
agentObject.SendMessage("OnApplicationQuit");
