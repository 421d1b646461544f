/*
 * iOS implementation of IPlatformSDK. Most calls go through extern functions bound with DllImport
 * to "__Internal", which resolves them in native code linked into the app itself. The Umeng
 * methods instead forward to an UmengController created in Init, so only those methods depend on
 * Init having run. SendDeviceID and closeCalendar have empty bodies, so they do nothing on this
 * platform.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class IosSDK : IPlatformSDK
{
    private UmengController m_umeng;

    /// <summary>
    /// "__Internal" makes the runtime look the symbol up in the app's own binary rather than a
    /// separate library, so each extern name must match an exported C function exactly.
    /// </summary>
    [DllImport("__Internal")]
    static extern void _SendGetHost();

    [DllImport("__Internal")]
    static extern void _SendGetVersion();

    /// <summary>
    /// String arguments are marshalled to the native side as null-terminated C strings.
    /// </summary>
    [DllImport("__Internal")]
    public static extern void _SendLoginSuccess(string userId);

    [DllImport("__Internal")]
    public static extern void _SendLogout();

    [DllImport("__Internal")]
    public static extern void _SendStartAIListening();

    [DllImport("__Internal")]
    public static extern void _SendStopAIListening();

    [DllImport("__Internal")]
    public static extern void _SendAIStartSpeak(string speak);

    [DllImport("__Internal")]
    public static extern void _SendAIStopSpeaking();

    [DllImport("__Internal")]
    public static extern void _SendPlayAudio(string url);

    [DllImport("__Internal")]
    public static extern void _SendStopAudio();

    [DllImport("__Internal")]
    public static extern void _SendPauseAudio();

    [DllImport("__Internal")]
    public static extern void _SendResumeAudio();

    [DllImport("__Internal")]
    public static extern void _SendThirdLogin(string type);

    [DllImport("__Internal")]
    public static extern void _SendCalendar();

    /// <summary>
    /// The share type crosses to native code as a plain C int.
    /// </summary>
    [DllImport("__Internal")]
    public static extern void _SendShare(int type);

    [DllImport("__Internal")]
    public static extern void _SendWakeUp();

    [DllImport("__Internal")]
    public static extern void _SendPermissions();

    public override void Init()
    {
        // Unlike AndroidSDK, Init here creates only the analytics controller; the externs are
        // static and need no handle.
        m_umeng = new UmengController();
    }

    public override void SendGetHost()
    {
        // Each wrapper passes its arguments unchanged to the extern of the same name with a
        // leading underscore.
        _SendGetHost();
    }

    public override void SendGetVersion()
    {
        _SendGetVersion();
    }

    public override void SendLoginSuccess(string userId)
    {
        _SendLoginSuccess(userId);
    }

    public override void SendWakeUp()
    {
        _SendWakeUp();
    }

    public override void SendPermissions()
    {
        _SendPermissions();
    }

    public override void SendLogout()
    {
        _SendLogout();
    }

    public override void UmengEvent(string ev)
    {
        // These forwards throw a NullReferenceException if Init has not run, since m_umeng is only
        // assigned there.
        m_umeng.Event(ev);
    }

    public override void UmengEvent(string ev, string label)
    {
        m_umeng.Event(ev, label);
    }

    public override void UmengEventBegin(string pageName)
    {
        m_umeng.UmengEventBegin(pageName);
    }

    public override void UmengEventEnd(string pageName)
    {
        m_umeng.UmengEventEnd(pageName);
    }

    public override void UmengStartLevel(string level)
    {
        m_umeng.UmengStartLevel(level);
    }

    public override void UmengFinishLevel(string level)
    {
        m_umeng.UmengFinishLevel(level);
    }

    public override void SendDeviceID(string deviceID)
    {
    }

    public override void SendStartAIListening()
    {
        _SendStartAIListening();
    }

    public override void SendStopAIListening()
    {
        _SendStopAIListening();
    }

    public override void SendAIStartSpeak(string speak)
    {
        _SendAIStartSpeak(speak);
    }

    public override void SendAIStopSpeaking()
    {
        _SendAIStopSpeaking();
    }

    public override void SendPlayAudio(string url)
    {
        _SendPlayAudio(url);
    }

    public override void SendStopAudio()
    {
        _SendStopAudio();
    }

    public override void SendPauseAudio()
    {
        _SendPauseAudio();
    }

    public override void SendResumeAudio()
    {
        _SendResumeAudio();
    }

    public override void SendThirdLogin(string type)
    {
        _SendThirdLogin(type);
    }

    public override void SendCalendar()
    {
        _SendCalendar();
    }

    public override void closeCalendar()
    {
    }

    public override void SendShare(int type)
    {
        _SendShare(type);
    }
}
