/*
 * Plays a list of audio URLs one at a time through the Helper singleton, with play, pause,
 * previous and next controls. Opening the UI starts the first URL, subscribes to the auto-next and
 * game-timer events, and shows the main panel two seconds later. Closing unsubscribes, stops the
 * audio and raises a StopRadio logic event. m_CurIndex wraps at both ends of the list, and
 * m_IsPause records a pause the user chose, so that Play and GameResume resume instead of starting
 * again. Play, Pause, Before and Next also switch the two buttons and turn BtnState on or off.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using LitJson;
using DG.Tweening;

public class UI_RadioPlay : C_BaseUI
{
    private List<string> m_UrlList;
    private int m_CurIndex;
    private bool m_IsPause;               //false 正在播放， true 暂停播放中

    private bool m_bIsAutoStop = true;      //true 自动停止， false 手动停止
    #region 物体组件

    [UnityEngine.SerializeField]
    private GameObject m_GameObject_Main;

    [UnityEngine.SerializeField]
    private GameObject m_Button_Pause;
    [UnityEngine.SerializeField]
    private Button m_Button_Play;
    [UnityEngine.SerializeField]
    private Button m_Button_Before;
    [UnityEngine.SerializeField]
    private Button m_Button_Next;

    #endregion

    protected override void OnOpenUI(params object[] uiObjParams)
    {
        m_CurIndex = 0;
        // The first open parameter must be a List<string>; with any other type, m_UrlList becomes
        // null and the Play call below fails.
        m_UrlList = uiObjParams[0] as List<string>;
        EventManager.m_Radio_AutoNextRadio.OnCallBackEventVoid += AIAudioStopCallback;
        EventManager.m_Radio_GameTimerStateChangeEvent.OnCallBackEventVoid += GameTimerStateChangeCallback;
        Play();
        C_Timer.ExecuteAfterSeconds(2.0f, ShowMain);

        // With one URL, previous and next would only land on the same entry, so their buttons are
        // hidden.
        bool bIsOne = m_UrlList.Count == 1;

        m_Button_Before.gameObject.SetActive(!bIsOne);
        m_Button_Next.gameObject.SetActive(!bIsOne);
    }

    protected override void OnCloseUI()
    {
        EventManager.m_Radio_AutoNextRadio.OnCallBackEventVoid -= AIAudioStopCallback;
        EventManager.m_Radio_GameTimerStateChangeEvent.OnCallBackEventVoid -= GameTimerStateChangeCallback;
        C_MonoSingleton<Helper>.Instance().SendStopAudio();
        C_MonoSingleton<BtnState>.Instance().SetButtonState(false);

        C_EventHandler.SendEvent(C_EventChannel.Logic, "StopRadio");
    }

    private void ShowMain()
    {
        m_GameObject_Main.SetActive(true);
    }

    public void Before()
    {
        m_IsPause = false;
        m_Button_Pause.SetActive(true);
        m_Button_Play.gameObject.SetActive(false);

        // Wraps backwards: with 3 URLs, index 0 becomes 2.
        if (m_CurIndex > 0)
        {
            m_CurIndex--;
        }
        else if (m_CurIndex == 0)
        {
            m_CurIndex = m_UrlList.Count - 1;
        }
        m_bIsAutoStop = false;
        C_MonoSingleton<BtnState>.Instance().SetButtonState(true);
        C_MonoSingleton<Helper>.Instance().SendPlayAudio(m_UrlList[m_CurIndex]);
    }

    public void Play()
    {
        m_Button_Pause.SetActive(true);
        m_Button_Play.gameObject.SetActive(false);
        
        C_MonoSingleton<BtnState>.Instance().SetButtonState(true);

        // A user pause is resumed; otherwise PlayRadio is announced and the current URL is sent
        // for playback.
        if (m_IsPause)
        {
            C_MonoSingleton<Helper>.Instance().SendResumeAudio();
        }
        else
        {
            C_EventHandler.SendEvent(C_EventChannel.Logic, "PlayRadio");
            C_MonoSingleton<Helper>.Instance().SendPlayAudio(m_UrlList[m_CurIndex]);
        }
    }

    public void Pause()
    {
        m_IsPause = true;
        m_Button_Pause.SetActive(false);
        m_Button_Play.gameObject.SetActive(true);

        C_MonoSingleton<BtnState>.Instance().SetButtonState(false);
        C_MonoSingleton<Helper>.Instance().SendPauseAudio();
    }


    public void Next()
    {
        m_IsPause = false;
        m_Button_Pause.SetActive(true);
        m_Button_Play.gameObject.SetActive(false);
        // Wraps forwards: with 3 URLs, index 2 becomes 0.
        if (m_CurIndex < m_UrlList.Count - 1)
        {
            m_CurIndex++;
        }
        else if (m_CurIndex == m_UrlList.Count - 1)
        {
            m_CurIndex = 0;
        }
        m_bIsAutoStop = false;
        C_MonoSingleton<BtnState>.Instance().SetButtonState(true);
        C_MonoSingleton<Helper>.Instance().SendPlayAudio(m_UrlList[m_CurIndex]);
    }

    /// <summary>
    /// Next() marks the change as manual, so the auto flag is set back to true only after Next()
    /// returns.
    /// </summary>
    private void AIAudioStopCallback()
    {
        Next();
        m_bIsAutoStop = true;
    }

    private void GameTimerStateChangeCallback()
    {
        // Rest and Sleep close the radio, while Normal leaves it as it is.
        switch (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState)
        {
            case GameTimerState.Normal:
                break;
            case GameTimerState.Rest:
                CloseUI();
                break;
            case GameTimerState.Sleep:
                CloseUI();
                break;
        }
    }

    /// <summary>
    /// Pauses the audio for a game-level pause without touching m_IsPause, so GameResume can still
    /// tell whether the user had paused.
    /// </summary>
    public void GamePause()
    {
        m_Button_Pause.SetActive(true);
        m_Button_Play.gameObject.SetActive(false);

        C_MonoSingleton<Helper>.Instance().SendPauseAudio();
    }

    public void GameResume()
    {
        // The audio resumes only if the user had not paused it; otherwise the play button is shown
        // so the user can start it again.
        if (m_IsPause == false)
        {
            m_Button_Pause.SetActive(true);
            m_Button_Play.gameObject.SetActive(false);
            C_MonoSingleton<Helper>.Instance().SendResumeAudio();
        }
        else
        {
            m_Button_Pause.SetActive(false);
            m_Button_Play.gameObject.SetActive(true);
        }
    }
}
