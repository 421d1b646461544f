/*
 * Android implementation of IPlatformSDK. Init looks up the current Unity activity through the
 * UnityPlayer Java class and creates an UmengController. After that, the Send methods and
 * closeCalendar invoke Java methods by name on that activity, and the Umeng methods forward to the
 * controller. Every method except Init dereferences a field that Init sets, so calling one before
 * Init throws a NullReferenceException.
 */
using UnityEngine;

public class AndroidSDK : IPlatformSDK
{
    private UmengController m_umeng;
    private AndroidJavaClass m_javaClass;
    /// <summary>
    /// The activity handle that every Java call in this class targets.
    /// </summary>
    private AndroidJavaObject m_javaObject;

    public override void Init()
    {
        m_umeng = new UmengController();
        // currentActivity is the static field on Unity's player class that refers to the running
        // activity. The Java methods called below must exist on that activity's class with
        // matching parameter types.
        m_javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        m_javaObject = m_javaClass.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public override void SendGetHost()
    {
        m_javaObject.Call("SendGetHost");
    }

    public override void SendWakeUp()
    {
        m_javaObject.Call("SendGetHost");
    }

    public override void SendPermissions()
    {
        m_javaObject.Call("SendPermissions");
    }

    public override void SendGetVersion()
    {
        m_javaObject.Call("SendGetVersion");
    }

    public override void SendDeviceID(string deviceID)
    {
        // Call resolves the Java method by name and argument types at run time, so the name and
        // the String parameter must match the Java side exactly.
        m_javaObject.Call("SendDeviceID", deviceID);
    }

    public override void SendLoginSuccess(string userId)
    {
        m_javaObject.Call("SendLoginSuccess", userId);
    }

    public override void SendLogout()
    {
        m_javaObject.Call("SendLogout");
    }

    public override void UmengEvent(string ev)
    {
        // Analytics calls skip the activity and go straight to the UmengController created in
        // Init.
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

    public override void SendStartAIListening()
    {
        m_javaObject.Call("SendStartAIListening");
    }

    public override void SendStopAIListening()
    {
        m_javaObject.Call("SendStopAIListening");
    }

    public override void SendAIStartSpeak(string speak)
    {
        m_javaObject.Call("SendAIStartSpeak", speak);
    }

    public override void SendAIStopSpeaking()
    {
        m_javaObject.Call("SendAIStopSpeaking");
    }

    public override void SendPlayAudio(string url)
    {
        m_javaObject.Call("SendPlayAudio", url);
    }

    public override void SendStopAudio()
    {
        m_javaObject.Call("SendStopAudio");
    }

    public override void SendPauseAudio()
    {
        m_javaObject.Call("SendPauseAudio");
    }

    public override void SendResumeAudio()
    {
        m_javaObject.Call("SendResumeAudio");
    }

    public override void SendThirdLogin(string type)
    {
        m_javaObject.Call("SendThirdLogin", type);
    }

    public override void SendCalendar()
    {
        m_javaObject.Call("SendCalendar");
    }

    public override void closeCalendar()
    {
        m_javaObject.Call("closeCalendar");
    }

    public override void SendShare(int type)
    {
        // The boxed int is sent to Java as a primitive int argument.
        m_javaObject.Call("SendShare", type);
    }
}
