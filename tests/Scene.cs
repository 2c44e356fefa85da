using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.welsavo.u3d.plugins.mmedia;
using System.Runtime.InteropServices;
using UnityEngine;

// The agent's statics (_instanceFound, the events, the bridges) outlive a test: the tests run one
// at a time, on the one agent that the scene holds.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The scene the engine would load: an agent under a parent and a SmartAdAgent object, awoken once.
/// </summary>
static class Scene
{
    public static readonly GameObject Root = new GameObject("Root");
    public static readonly GameObject AgentObject = new GameObject("Ads");
    public static readonly MmediaAdAgent Agent = AgentObject.AddComponent<MmediaAdAgent>();
    public static readonly List<string> Events = new List<string>();
    public static readonly List<string> Messages = new List<string>();
    /// <summary>What the native Android stand-in received, and what was logged, during Awake.</summary>
    public static readonly List<string> StartUpCalls;
    public static readonly string StartUpLog;

    static Scene()
    {
        new GameObject("SmartAdAgent").AddComponent<SmartAdReceiver>();
        AgentObject.transform.parent = Root.transform;
        MmediaAdAgent.OnReceiveAd += () => Events.Add("OnReceiveAd");
        MmediaAdAgent.OnFailedToReceiveAdInterstitial += err => Events.Add("OnFailedToReceiveAdInterstitial " + err);
        MmediaAdAgent.OnPresentScreen += () => Events.Add("OnPresentScreen");
        MmediaAdAgent.OnLeaveApplication += () => Events.Add("OnLeaveApplication");
        MmediaAdAgent.OnDismissScreen += () => Events.Add("OnDismissScreen");
        MmediaAdAgent.OnLeaveApplicationInterstitial += () => Events.Add("OnLeaveApplicationInterstitial");
        MmediaAdAgent.OnDismissScreenInterstitial += () => Events.Add("OnDismissScreenInterstitial");
        MmediaAdAgent.OnReceiveAdPrestitial += () => Events.Add("OnReceiveAdPrestitial");
        MmediaAdAgent.OnAdHidden += () => Events.Add("OnAdHidden");
        Agent.bannerApIdAndroid = " banner-id ";
        Agent.rectangleApIdAndroid = "  ";
        Agent.interstitialApIdAndroid = "int-id";
        Agent.disableBannerAutoRefresh = true;
        Agent.useCustomBannerRefreshInterval = true;
        Agent.customBannerRefreshInterval = 45;
        Agent.autoLoadBannerAd = true;
        Agent.autoLoadBannerAdInScenes = new[] { 2, 0 };
        Agent.autoLoadBannerAdType = MmediaAdAgent.BannerAdType.Tablets_IAB_MRect_300x250;
        Agent.autoLoadBannerAdLayout = MmediaAdAgent.AdLayout.Bottom_Right;
        Agent.bannerAdOffset = new Vector2(12.9f, -3.7f);

        Application.platform = RuntimePlatform.Android;
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        AgentObject.SendMessage("Awake");
        Console.SetOut(console);
        StartUpLog = log.ToString();
        StartUpCalls = TakeAndroid();
    }

    /// <summary>Sends a message to the agent, as game code and the native plugins do.</summary>
    public static void Send(string method, object value = null)
    {
        AgentObject.SendMessage(method, value);
    }

    public static void Clear()
    {
        Events.Clear();
        Messages.Clear();
    }

    /// <summary>What the native Android stand-in received since the last take, a line a call.</summary>
    public static List<string> TakeAndroid()
    {
        List<string> calls = m.received.ToList();
        m.received.Clear();
        return calls;
    }

    /// <summary>What the native iOS stand-in received since the last take, a line a call.</summary>
    [DllImport("__Internal")]
    public static extern string _MmediaStubTake();
}

class SmartAdReceiver : MonoBehaviour
{
    void OnSAReceiveAd(string[] p) => Scene.Messages.Add("OnSAReceiveAd " + string.Join(",", p));
    void OnSAFailedToReceiveAdInterstitial(string[] p) => Scene.Messages.Add("OnSAFailedToReceiveAdInterstitial " + string.Join(",", p));
    void OnSAPresentScreen(string[] p) => Scene.Messages.Add("OnSAPresentScreen " + string.Join(",", p));
    void OnSAAdHidden(string[] p) => Scene.Messages.Add("OnSAAdHidden " + string.Join(",", p));
}
