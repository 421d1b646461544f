/*
 * Fronts the platform SDK for the rest of the app. Init creates an AndroidSDK behind the
 * IPlatformSDK interface. Every other method forwards its call and arguments to that object
 * unchanged and returns nothing. Init must run before any other method, because m_sdk is unset
 * until then.
 */
using UnityEngine;

public class SDKManager : Singleton<SDKManager> {

    /// <summary>
    /// Assigned only in Init, and always to an AndroidSDK instance in the shown code.
    /// </summary>
    IPlatformSDK m_sdk;

    public override void Init()
    {
        m_sdk = new AndroidSDK();
        m_sdk.Init();
    }

    /// <summary>
    /// The analytics methods pass event names, labels, page names and level names straight through
    /// to the SDK.
    /// </summary>
    public void UmengEvent(string ev)
    {
        m_sdk.UmengEvent(ev);
    }

    public void UmengEvent(string ev,string label)
    {
        m_sdk.UmengEvent(ev, label);
    }

    public void UmengEventBegin(string pageName)
    {
        m_sdk.UmengEventBegin(pageName);
    }
    public void UmengEventEnd(string pageName)
    {
        m_sdk.UmengEventEnd(pageName);
    }
    public void UmengStartLevel(string level)
    {
        m_sdk.UmengStartLevel(level);
    }
    public void UmengFinishLevel(string level)
    {
        m_sdk.UmengFinishLevel(level);
    }
    /// <summary>
    /// 获取Host  defaultHost声明
    /// </summary>
    public void SendGetHost()
    {
        m_sdk.SendGetHost();
    }
    /// <summary>
    /// 交互硬件ID
    /// </summary>
    public void SendDeviceID(string deviceID)
    {
        m_sdk.SendDeviceID(deviceID);
    }

    /// <summary>
    /// 版本号
    /// </summary>
    public void SendGetVersion()
    {
        m_sdk.SendGetVersion();
    }
    /// <summary>
    /// 唤醒
    /// </summary>
    public void SendWakeUp()
    {
        m_sdk.SendWakeUp();
    }
    /// <summary>
    /// Android访问系统权限
    /// </summary>
    public void SendPermissions()
    {
        m_sdk.SendPermissions();
    }
    /// <summary>
    /// 登陆
    /// </summary>
    public void SendLoginSuccess(string userId)
    {
        m_sdk.SendLoginSuccess(userId);
    }
    /// <summary>
    /// 登出
    /// </summary>
    public void SendLogout()
    {
        m_sdk.SendLogout();
    }

    /// <summary>
    /// 开始说话
    /// </summary>
    public void SendStartAIListening()
    {
        m_sdk.SendStartAIListening();
    }
    /// <summary>
    /// 结束说话
    /// </summary>
    public void SendStopAIListening()
    {
        m_sdk.SendStopAIListening();
    }
    /// <summary>
    /// 开始对话(AI播放)
    /// </summary>
    public void SendAIStartSpeak(string speak)
    {
        m_sdk.SendAIStartSpeak(speak);
    }
    /// <summary>
    /// 结束说话
    /// </summary>
    public void SendAIStopSpeaking()
    {
        m_sdk.SendAIStopSpeaking();
    }
    /// <summary>
    /// 播放音频
    /// </summary>
    public void SendPlayAudio(string url)
    {
        m_sdk.SendPlayAudio(url);
    }
    /// <summary>
    /// 停止播放音频
    /// </summary>
    public void SendStopAudio()
    {
        m_sdk.SendStopAudio();
    }
    /// <summary>
    /// 暂停播放音频
    /// </summary>
    public void SendPauseAudio()
    {
        m_sdk.SendPauseAudio();
    }  

    /// <summary>
    /// 继续播放音频
    /// </summary>
    public void SendResumeAudio()
    {
        m_sdk.SendResumeAudio();
    }

    /// <summary>
    /// 第三方登陆
    /// </summary>
    public void SendThirdLogin(string type)
    {
        m_sdk.SendThirdLogin(type);
    }
    /// <summary>
    /// 生日
    /// </summary>
    public void SendCalendar()
    {
        m_sdk.SendCalendar();
    }
    public void CloseCalendar()
    {
        // Maps to the interface member closeCalendar, which is the one lowercase name among the
        // calls here.
        m_sdk.closeCalendar();
    }
    /// <summary>
    /// 分享模块
    /// </summary>
    public void SendShare(int type)
    {
        m_sdk.SendShare(type);
    }

}
