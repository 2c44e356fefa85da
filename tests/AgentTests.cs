/*
 * Checks the agent's start-up, native callbacks and focus handling on the shared Scene, whose
 * static constructor has already woken the one agent on Android. The callback tests clear Scene's
 * event and message lists first, because those lists build up across tests.
 */
using UnityEngine;

public class AgentTests
{
    [Fact]
    public void StartUpRenamesAndKeepsTheAgentWithItsParentsAndDestroysASecondOne()
    {
        Assert.Equal("MmediaAdAgent", Scene.AgentObject.name);
        Assert.Contains(Scene.AgentObject, Object.keptOnLoad);
        Assert.Contains(Scene.Root, Object.keptOnLoad);

        // A second agent woken on Android must destroy its own object, which takes it out of the
        // list Find searches, and leave the first agent in place.
        Application.platform = RuntimePlatform.Android;
        GameObject second = new GameObject("Second");
        second.AddComponent<MmediaAdAgent>();
        second.SendMessage("Awake");

        Assert.Null(GameObject.Find("Second"));
        Assert.Same(Scene.AgentObject, GameObject.Find("MmediaAdAgent"));
    }

    [Fact]
    public void NativeCallbacksRaiseEventsAndReachTheSmartAdAgentButForPrestitialOnes()
    {
        Scene.Clear();
        Scene.Send("_OnReceiveAd");
        // Messages to SmartAdAgent carry the agent object's name first and then any error, joined
        // here with commas.
        Scene.Send("_OnFailedToReceiveAdInterstitial", "no fill");
        Scene.Send("_OnAdHidden");
        Scene.Send("_OnReceiveAdPrestitial");
        // With no click before it, _OnPresentScreen raises nothing. The prestitial callback raises
        // its event but sends no message.
        Scene.Send("_OnPresentScreen");

        Assert.Equal(new[] { "OnReceiveAd", "OnFailedToReceiveAdInterstitial no fill", "OnAdHidden",
            "OnReceiveAdPrestitial" }, Scene.Events);
        Assert.Equal(new[] { "OnSAReceiveAd MmediaAdAgent",
            "OnSAFailedToReceiveAdInterstitial MmediaAdAgent,no fill", "OnSAAdHidden MmediaAdAgent" },
            Scene.Messages);
    }

    [Fact]
    public void AfterAClickLosingFocusLeavesAndRegainingItDismissesOnce()
    {
        Scene.Clear();
        Scene.Send("_OnAdClicked");
        Scene.Send("_OnPresentScreen");
        Scene.Send("_OnIntAdClicked");
        // Losing focus after the clicks raises the interstitial leave before the banner leave.
        // Regaining focus dismisses in the same order, and the second cycle adds nothing.
        Scene.Send("OnApplicationFocus", false);
        Scene.Send("OnApplicationFocus", true);
        Scene.Send("OnApplicationFocus", false);
        Scene.Send("OnApplicationFocus", true);

        Assert.Equal(new[] { "OnPresentScreen", "OnLeaveApplicationInterstitial", "OnLeaveApplication",
            "OnDismissScreenInterstitial", "OnDismissScreen" }, Scene.Events);
        Assert.Equal(new[] { "OnSAPresentScreen MmediaAdAgent" }, Scene.Messages);
    }
}
