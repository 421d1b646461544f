/// <summary>
/// Abstract base listing the platform calls available: host and version queries, wake-up,
/// permissions, device ID, login and logout, analytics events, AI listening and speech, audio
/// playback, third-party login, a date picker and sharing. Callers can hold one reference of this
/// type whatever the platform. AndroidSDK, IosSDK and EditorSDK each override every member. The
/// Android and iOS versions expect Init first, because other members use objects that Init creates.
/// </summary>
public abstract class IPlatformSDK
{
    public abstract void Init();
    public abstract void SendGetHost(); //地址服务器
    public abstract void SendGetVersion();
    public abstract void SendWakeUp();
    public abstract void SendPermissions();
    public abstract void SendDeviceID(string deviceID);

    public abstract void UmengEvent(string ev); //调用友盟统计
    public abstract void UmengEvent(string ev, string label); //调用友盟统计
    public abstract void UmengEventBegin(string pageName); //调用友盟统计页面开始
    public abstract void UmengEventEnd(string pageName); //调用友盟统计页面结束
    public abstract void UmengStartLevel(string level); //调用友盟统计关卡开始
    public abstract void UmengFinishLevel(string level); //调用友盟统计关卡结束
    public abstract void SendLoginSuccess(string userId); //登录成功
    public abstract void SendLogout(); //退出登录
    public abstract void SendStartAIListening(); //AI打开监听
    public abstract void SendStopAIListening(); //AI关闭监听
    public abstract void SendAIStartSpeak(string speak); //AI开始说话
    public abstract void SendAIStopSpeaking(); //打断AI说话

    public abstract void SendPlayAudio(string url); //开始播放音乐 url加载的音乐资源地址

    public abstract void SendStopAudio(); //关闭播放音乐

    public abstract void SendPauseAudio(); //暂停播放音乐

    public abstract void SendResumeAudio(); //恢复播放音乐
    public abstract void SendThirdLogin(string type); //三方登录
    public abstract void SendCalendar(); //打开日期控件
    public abstract void closeCalendar(); //关闭日期控件
    public abstract void SendShare(int type); //分享
}
