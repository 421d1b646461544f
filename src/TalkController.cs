/*
 * Runs the voice-chat loop. Recognition results arrive through EventManager, are turned into a
 * query and posted as JSON to the knowledge search API. The answer is routed to radio playback, an
 * audio clip or spoken text through the Helper singleton. Update polls Helper's AI volume each
 * frame and keeps the listening animation on while the volume has changed within the last three
 * seconds. The AIListening and AniListening setters act only on a real change, so assigning the
 * same value twice sends nothing.
 */
using C_Framework;
using UnityEngine;
using System.Collections.Generic;

public class TalkController : C_MonoSingleton<TalkController>
{
    /// <summary>
    /// One entry of the server's results array. values holds the payload for that resultType, keyed
    /// by the resultType itself.
    /// </summary>
    public class ServerAnswer
    {
        public int groupType;
        public string resultType;
        public LitJson.JsonData values;
    }

    bool m_bAIListening;

    public bool AIListening
    {
        get { return m_bAIListening; }
        set
        {
            // This guard makes the setter act only on a change: Helper gets one start or stop
            // message per change.
            if (m_bAIListening != value)
            {
                m_bAIListening = value;
                if (m_bAIListening)
                {
                    C_MonoSingleton<Helper>.Instance().SendStartAIListening();
                }
                else
                {
                    C_MonoSingleton<Helper>.Instance().SendStopAIListening();
                }
            }
        }
    }

    bool m_bAniListening;
    int m_iAIVolume;
    /// <summary>
    /// Seconds since the AI volume last changed. Starting at 4 puts it past the 3-second window, so
    /// the listening animation begins off.
    /// </summary>
    float m_fNoVolumeChangedTimeTotal = 4f;

    public bool AniListening
    {
        get { return m_bAniListening; }
        set
        {
            if (m_bAniListening != value)
            {
                m_bAniListening = value;
                if (m_bAniListening)
                {
                    // The listen animation only starts from Idle or Listen, and only stops while
                    // in Listen. In other movement states no event is sent, though the flag still
                    // changes.
                    if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle ||
                        C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Listen)
                    {
                        C_EventHandler.SendEvent(C_EventChannel.Logic, "PlayAniListen");
                    }
                }
                else
                {
                    if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Listen)
                    {
                        C_EventHandler.SendEvent(C_EventChannel.Logic, "StopAniListen");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Phrases that mark an answer as noise. ExecuteNoise replaces any answer containing one of
    /// them with a random prompt from m_strNoiseExecute.
    /// </summary>
    string[] m_strNoise = { "停停，长话短说", "话都被你说完了", "都说过几遍","说好多字", "你这是要我帮你总结话语的吗", "都是一堆无关紧要的话", 
        "话说的太多", "你这么会聊天", "我们可以聊短点吗", "蚊子在嗡嗡嗡","话有点多","你是传说中的话痨","多说话有益于身体健康","说这么多话","话好多","话多",
        "说这么多","不听","那么啰嗦","感觉你的聊天技能","回这么长","说过几遍","说了那么多"};
    string[] m_strNoiseExecute = {"刚说什么没听清楚，你想听故事吗？你可以这样跟我说：我想听故事或者小红帽",
                                  "刚说什么没听清楚呢，你想听儿歌吗？你可以这样跟我说：来首儿歌或者来首小螺号",
                                  "刚说什么没听清楚呢，我有很多才艺，你想看吗？你可以跟我说：唱歌",
                                  "刚说什么没听清楚呢，我有很多才艺，你想看吗？你可以跟我说：跳舞",
                                  "刚说什么没听清楚呢，我有很多才艺，你想看吗？你可以跟我说：杂耍",
                                  "刚说什么没听清楚呢，我有很多才艺，你想看吗？你可以跟我说：魔术"
                                 };

    void Start()
    {
        EventManager.m_Talk_RecognitionEvent.OnCallBackEventString += RecognitionCallback;
        EventManager.m_Talk_AIStartSpeakEvent.OnCallBackEventVoid += AIStartSpeakCallback;
        EventManager.m_Talk_AIFinishSpeakingEvent.OnCallBackEventVoid += AIFinishSpeakingCallback;
        EventManager.m_Talk_AIAudioStopEvent.OnCallBackEventVoid += AIAudioStopCallback;
        EventManager.m_Talk_GameTimerStateChangeEvent.OnCallBackEventVoid += GameTimerStateChangeCallback;
    }

    public void Test()
    {
        // Feeds a fixed phrase through the normal recognition path, including the HTTP request.
        RecognitionCallback("你走开");
    }
   

    int AIVolume
    {
        get
        {
            return m_iAIVolume;
        }
        set
        {
            if (m_iAIVolume != value)
            {
                // A new value resets the timer to zero, and IsAIVolumeChanged measures that timer.
                m_fNoVolumeChangedTimeTotal = 0f;
                m_iAIVolume = value;
            }
        }
    }

    bool IsAIVolumeChanged
    {
        get
        {
            // For example, a volume last changed 3.2 s ago gives false, and one changed 2.9 s ago
            // gives true.
            if (m_fNoVolumeChangedTimeTotal > 3f)
            {
                return false;
            }
            return true;
        }
    }

    void Update()
    {
        // Order matters here. The assignment may reset the timer to 0 before this frame's delta is
        // added, so a change this frame still reads as changed.
        AIVolume = C_MonoSingleton<Helper>.Instance().AIVolume;

        m_fNoVolumeChangedTimeTotal += Time.deltaTime;
        AniListening = IsAIVolumeChanged;
    }

    void RecognitionCallback(string result)
    {
        string result1 = string.Empty;
        // A match replaces the text with a fixed keyword before sending. The story check runs on
        // result after any song replacement.
        if (SongAnalysis.Analysis(result) || StoryAnalysis.Analysis(result))
        {
            if (SongAnalysis.Analysis(result))
            {
                result = "儿歌";
            }
            if (StoryAnalysis.Analysis(result))
            {
                result = "故事";
            }
        }
        else if (AassignSongAnalysis.Analysis(result, out result1))
        {
            result = result1;
        }
        else if(AnimationAnalysis.Analysis(result))
        {
            return;
        }

        Debug.Log("识别结果:" + result);

        // The request body is reqType 0, with the text under perception.inputText.
        LitJson.JsonData ja = new LitJson.JsonData();
        ja["inputText"] = result;

        LitJson.JsonData js = new LitJson.JsonData();
        js["reqType"] = 0;
        js["perception"] = ja;

        string url = HttpRequestConfig.Host + "/api/knowledges/searchv2";
        // The callback hands the raw response text to ResponseServerAnswer.
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(url, js.ToJson(), res =>
        {
            ResponseServerAnswer(res);
        });
    }

    void AIStartSpeakCallback()
    {
    }

    void AIFinishSpeakingCallback()
    {
        C_MonoSingleton<BtnState>.Instance().SetButtonState(false);

        C_MonoSingleton<Helper>.Instance().SendAIStopSpeaking();
    }

    void AIAudioStopCallback()
    {
        // With the radio screen open, the button state is left as is; the two Helper events are
        // sent either way.
        if (!C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_RadioPlay"))
        {
            C_MonoSingleton<BtnState>.Instance().SetButtonState(false);
        }

        C_EventHandler.SendEvent(C_EventChannel.Helper, "AIFinishAudio");

        C_EventHandler.SendEvent(C_EventChannel.Helper, "AutoNextRadio");
    }

    void ResponseServerAnswer(string result)
    {
        // Any failure while parsing or routing is logged and reported to the player controller as
        // a server error.
        try
        {
            Debug.Log(result);

            LitJson.JsonData dataResults = C_Json.GetJsonKeyJsonData(result, "results");

            List<ServerAnswer> result_List = new List<ServerAnswer>();
            for (int i = 0; i < dataResults.Count; ++i)
            {
                ServerAnswer answer = new ServerAnswer();
                answer.groupType = C_Json.GetJsonKeyInt(dataResults[i], "groupType");
                answer.resultType = C_Json.GetJsonKeyString(dataResults[i], "resultType");
                answer.values = C_Json.GetJsonKeyJsonData(dataResults[i], "values");
                result_List.Add(answer);
            }

            string ResultUrl_Voice = string.Empty;
            List<string> resultUrl_List = new List<string>();
            // Collects every non-empty song or story URL. For voice, only the last voice entry's
            // URL is kept.
            foreach (var pair in result_List)
            {
                if (pair.resultType == "song" || pair.resultType == "story")
                {
                    string url = C_Json.GetJsonKeyString(pair.values, pair.resultType);
                    if (!string.IsNullOrEmpty(url)) resultUrl_List.Add(url);
                }
                else if (pair.resultType == "voice")
                {
                    ResultUrl_Voice = C_Json.GetJsonKeyString(pair.values, pair.resultType);
                }
            }

            // Priority is song or story URLs first, then a voice URL, then the first non-empty
            // text answer, then the localized fallback under key "101".
            if (resultUrl_List.Count > 0)
            {
                Debug.Log("当前的url数量:" + resultUrl_List.Count);
                ExecuteRadioAnswer(resultUrl_List);
            }
            else if (!string.IsNullOrEmpty(ResultUrl_Voice))
            {
                ExecuteVoiceAnswer(ResultUrl_Voice);
            }
            else
            {
                foreach (var pair in result_List)
                {
                    if (pair.resultType == "text")
                    {
                        string answer = C_Json.GetJsonKeyString(pair.values, pair.resultType);
                        if (!string.IsNullOrEmpty(answer))
                        {
                            ExecuteTextAnswer(answer);
                            return;
                        }
                    }
                }
                ExecuteTextAnswer(C_Localization.GetLocalization("101"));
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);

            C_MonoSingleton<Game>.Instance().Player.PlayerController.RecognitionServerError();
        }
    }

    void ExecuteRadioAnswer(List<string> urlList)
    {
        C_MonoSingleton<BtnState>.Instance().SetButtonState(true);

        // The URL list is passed to UI_RadioPlay as its open parameter.
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_RadioPlay", true, false, urlList);
    }

    void ExecuteVoiceAnswer(string url)
    {
        C_EventHandler.SendEvent(C_EventChannel.Helper, "AIStartSpeak");

        C_MonoSingleton<BtnState>.Instance().SetButtonState(true);

        C_MonoSingleton<Helper>.Instance().SendPlayAudio(url);
    }

    void ExecuteTextAnswer(string result)
    {
        // The noise filter runs before speaking, so a text containing a listed phrase is replaced
        // before Helper receives it.
        result = ExecuteNoise(result);
        C_MonoSingleton<BtnState>.Instance().SetButtonState(true);

        C_MonoSingleton<Helper>.Instance().SendAIStartSpeak(result);
    }

    void GameTimerStateChangeCallback()
    {
        // Rest and Sleep stop any AI speech; other states do nothing here.
        switch (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState)
        {
            case GameTimerState.Rest:
            case GameTimerState.Sleep:
                C_MonoSingleton<Helper>.Instance().SendAIStopSpeaking();
                break;
        }
    }

    public void Pause()
    {
        C_MonoSingleton<Helper>.Instance().SendAIStopSpeaking();

        // Goes through the setter, so Helper is told to stop listening. m_bAniListening is cleared
        // directly, so no stop-animation event is sent.
        AIListening = false;
        if (m_bAniListening)
        {
            m_bAniListening = false;
        }
    }

    public void Resume()
    {
        // Listening resumes only from Idle or Listen.
        if (C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Idle ||
            C_MonoSingleton<Game>.Instance().Player.PlayerController.CurrentMovementState == MovementState.Listen)
        {
            AIListening = true;
        }
    }

    string ExecuteNoise(string result)
    {
        bool isNoise = false;
        for (int i = 0; i < m_strNoise.Length; ++i)
        {
            if (result.Contains(m_strNoise[i]))
            {
                isNoise = true;
                break;
            }
        }
        if (isNoise)
        {
            // Random.Range with int arguments excludes the maximum, so it picks any of the six
            // prompts.
            return m_strNoiseExecute[UnityEngine.Random.Range(0, m_strNoiseExecute.Length)];
        }

        return result;
    }
}
