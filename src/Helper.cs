/*
 * Bridges Unity and the Android activity. Each Send method calls a Java method by name on the
 * current activity, and each Response method takes one string, the form Android code uses to reach
 * Unity through UnitySendMessage. Most responses are republished as events on the Helper channel
 * of C_EventHandler; the rest update AIVolume or the static fields of HttpRequestConfig. Awake
 * grabs the activity and at once asks for the host, and that answer starts the login.
 */
using UnityEngine;
using C_Framework;

public class Helper : C_MonoSingleton<Helper> {
    /// <summary>
    /// Set in Awake; every Send method goes through it, so none of them may run before Awake.
    /// </summary>
    AndroidJavaObject m_AndroidJavaObject;
    /// <summary>
    /// Updated by ResponseVolumeChanged; int.TryParse writes 0 when parsing fails, so "42" gives 42
    /// but "abc" gives 0.
    /// </summary>
    public int AIVolume = 0;
    public bool AISpeakingEnabled = true;
    void Awake()
    {
        // UnityPlayer.currentActivity is the running Android activity, the object on which every
        // Java method below is called; SendGetHost follows right after it is stored.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        m_AndroidJavaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");

        //-----------获取ip-----------
        SendGetHost();
    }
    public void SendClientId()
    {
        m_AndroidJavaObject.Call("SendClientId");
    }
    public void ResponseClientId(string result)
    {

    }

    public void SendWeChatAvailabe()
    {
        m_AndroidJavaObject.Call("SendWeChatAvailabe");
    }
    public void ResponseWeChatAvailabe(string result)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.WeChatAvailabe, result);
    }

    public void SendWeChatAuth()
    {
        m_AndroidJavaObject.Call("SendWeChatAuth");
    }
    public void ResponseWeChatAuth(string result)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.WeChatAuth, result);
    }

    //语音识别
    public void SendStartAIListening()
    {
        m_AndroidJavaObject.Call("SendStartAIListening");
    }
    public void ResponseStartAIListening(string result)
    {

    }
    public void SendStopAIListening()
    {
        m_AndroidJavaObject.Call("SendStopAIListening");
    }
    public void ResponseStopAIListening(string result)
    {

    }
    public void ResponseVolumeChanged(string result)
    {
        int.TryParse(result, out AIVolume);
    }
    public void ResponseRecognition(string result)
    {
        // Recognized text is forwarded only while the player is Idle or Listen and the game is not
        // paused; in any other state it is just logged and dropped.
        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle || C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Listen)
        {
            Debug.Log("1 " + result);
            if (!Game.IsPause)
            {
                C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.Recognition, result);
            }
        }
        else
        {
            Debug.Log("2 " + result);
        }
    }
    public void ResponseError(string result)
    {
        // On an error while Idle or Listen, listening is stopped and restarted 0.5 seconds later;
        // Invoke finds SendStartAIListening by its string name, so renaming that method breaks the
        // restart without a compile error.
        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle || C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Listen)
        {
            SendStopAIListening();
            Invoke("SendStartAIListening", 0.5f);
        }
    }
    //AI说话
    public void SendAIStartSpeak(string speak)
    {
        // The text goes to Java as the single argument of the call.
        m_AndroidJavaObject.Call("SendAIStartSpeak", new object[] { speak });
    }
    public void ResponseAIStartSpeaking(string result)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.AIStartSpeak);
    }
    public void ResponseAIFinishSpeaking(string result)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.AIFinishSpeaking);
    }
    public void SendAIStopSpeaking()
    {
        m_AndroidJavaObject.Call("SendAIStopSpeaking");
    }

    //音效方法
    public void SendPlayAudio(string url)
    {
        m_AndroidJavaObject.Call("SendPlayAudio", new object[] { url });
    }
    public void SendStopAudio()
    {
        m_AndroidJavaObject.Call("SendStopAudio");
    }
    public void SendPauseAudio()
    {
        m_AndroidJavaObject.Call("SendPauseAudio");
    }
    public void SendResumeAudio()
    {
        m_AndroidJavaObject.Call("SendResumeAudio");
    }
    //播放回调
    public void ResponseAudioStop(string result)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.AIAudioStop);
    }

    //网络状态检查
    public void SendNetWorkCheck()
    {
        // Two separate Java calls, each answered on its own Response method, so listeners get two
        // events per check.
        m_AndroidJavaObject.Call("isNetWorkEnabled");
        m_AndroidJavaObject.Call("isNetworkConnected");
    }
    public void ResponseIsNetWorkEnabled(string isNetWork)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.IsNetWorkEnabled, isNetWork);
    }
    public void ResponseIsNetworkConnected(string isNetWork)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.IsNetworkConnected, isNetWork);
    }

    //--------调用原生分享面板--------
    public void SendOpenSharePanel()
    {
        m_AndroidJavaObject.Call("SendOpenSharePanel");
    }
    public void ResponseOpenSharePanel(string _str)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.ShareCallback, _str);
    }

    //--------统计事件--------
    public void SendUmengAnalyticsEvent(string _key)
    {
        m_AndroidJavaObject.Call("UmengAnalyticsEvent", new object[] { _key });
    }
    public void SendUmengAnalyticsEvent(string _key, int value)
    {
    }
    public void SendUmengPauseEvent()
    {
        m_AndroidJavaObject.Call("UmengPauseEvent");
    }
    public void SendUmengResumeEvent()
    {
        m_AndroidJavaObject.Call("UmengResumeEvent");
    }
    //--------获取ip--------
    public void SendGetHost()
    {
        m_AndroidJavaObject.Call("SendGetHost");
    }
    public void ResponseGetHost(string result)
    {
        // A null or empty answer is ignored: Host keeps its current value and no login starts.
        // Host is assigned before either request begins; with no saved refresh token a tourist
        // login runs, otherwise the token is refreshed.
        if (!string.IsNullOrEmpty(result))
        {
            HttpRequestConfig.Host = result;
            if (string.IsNullOrEmpty(Game.PlayerData.RefreshToken))
            {
                GameUtil.ToueistLogin();
            }
            else
            {
                GameUtil.RequestRefreshToken();
            }
        }
    }
    //--------获取版本信息--------
    public void SendGetVersion()
    {
        m_AndroidJavaObject.Call("SendGetVersion");
    }
    public void ResponseVersionName(string result)
    {
        // Empty answers here and in ResponseChannel leave appVersion and channel at their previous
        // values, which start as empty strings.
        if (!string.IsNullOrEmpty(result))
        {
            HttpRequestConfig.appVersion = result;
        }
    }
    public void ResponseVersionCode(string result)
    {

    }
    public void ResponseChannel(string result)
    {
        if (!string.IsNullOrEmpty(result))
        {
            HttpRequestConfig.channel = result;
        }
    }
}
