/*
 * Stub implementation of IPlatformSDK in which every override, Init included, has an empty body.
 * Callers can make any platform call without a device behind them, and nothing happens. It keeps
 * no state and needs no call order.
 */
using UnityEngine;

public class EditorSDK : IPlatformSDK
{
    /// <summary>
    /// No setup is done, so the other methods may be called with or without Init.
    /// </summary>
    public override void Init()
    {
    }

    public override void SendGetHost()
    {
    }

    public override void SendDeviceID(string deviceID)
    {
    }

    public override void SendGetVersion()
    {
    }

    public override void SendLoginSuccess(string userId)
    {
    }

    public override void SendWakeUp()
    {
    }

    public override void SendPermissions()
    {
    }

    public override void SendLogout()
    {
    }

    /// <summary>
    /// Analytics calls are dropped as well, so no events are recorded through this implementation.
    /// </summary>
    public override void UmengEvent(string ev)
    {
    }

    public override void UmengEvent(string ev, string label)
    {
    }

    public override void UmengEventBegin(string pageName)
    {
    }

    public override void UmengEventEnd(string pageName)
    {
    }

    public override void UmengStartLevel(string level)
    {
    }

    public override void UmengFinishLevel(string level)
    {
    }

    public override void SendStartAIListening()
    {
    }

    public override void SendStopAIListening()
    {
    }

    public override void SendAIStartSpeak(string speak)
    {
    }

    public override void SendAIStopSpeaking()
    {
    }

    /// <summary>
    /// Audio requests are ignored, so no sound plays through this path.
    /// </summary>
    public override void SendPlayAudio(string url)
    {
    }

    public override void SendStopAudio()
    {
    }

    public override void SendPauseAudio()
    {
    }

    public override void SendResumeAudio()
    {
    }

    public override void SendThirdLogin(string type)
    {
    }

    public override void SendCalendar()
    {
    }

    public override void closeCalendar()
    {
    }

    public override void SendShare(int type)
    {
    }
}
