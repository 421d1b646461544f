/*
 * Four view classes each open a UGUI form through UIManager, find its buttons, bind clicks to
 * event IDs, and close the form again; every other member expects OpenUIForm to have run first.
 * The lobby view bobs two buttons with DOTween, shows the download state of three asset packs, and
 * starts a 100 ms repeating timer for each pending download that feeds progress events back to its
 * own handlers. The radio view swaps play and pause buttons and turns the hero's current action
 * type into numbered event requests before driving audio through SDKManager. The share view sends
 * a numeric share code for each button.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class LobbyView
{
    /// <summary>
    /// Null before OpenUIForm and after CloseUIForm; the three download handlers test it so that
    /// progress events arriving after close are ignored.
    /// </summary>
    UIFormScript mForm;
    GameObject m_CenterBtn;
    GameObject m_homeSafeBtn;
    GameObject m_ShutUpBtn;
    GameObject m_RedHatBtn;
    /// <summary>
    /// The grey clone buttons get the same bobbing tween as their main buttons but no click binding
    /// in this class.
    /// </summary>
    GameObject m_HomeSafeCloneBtn;
    GameObject m_RedHatCloneBtn;

    Vector3 mHomeSafeEndPos = new Vector3(151.5f, 170.0f, 0.0f);
    Vector3 mRedHatEndPos = new Vector3(151.5f, -100.0f, 0.0f);

    /// <summary>
    /// These two fields hold only the most recently created tweens, since the red hat branch
    /// overwrites the home-safe ones. CloseUIForm stops tweens through DOKill on the transforms,
    /// not through these fields.
    /// </summary>
    Tweener mTweenerMove;
    Tweener mTweenerCloneMove;

    public void OpenUIForm()
    {
        mForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/Lobby/LobbyUIForm", false, true);
        m_CenterBtn = mForm.transform.Find("Button_ParentCenter").gameObject;
        m_homeSafeBtn = mForm.transform.Find("Button_Home").gameObject;
        m_HomeSafeCloneBtn = mForm.transform.Find("Button_Home_Grey8").gameObject;
        m_RedHatBtn = mForm.transform.Find("Button_Hat").gameObject;
        m_RedHatCloneBtn = mForm.transform.Find("Button_Hat_Grey9").gameObject;
        m_ShutUpBtn = mForm.transform.Find("Button_ShutUp").gameObject;

        // An index of 0 makes the button and its clone bob between their start Y and local Y 170
        // over 1.5 s each way. The -1 loop count repeats forever and Yoyo reverses each pass. Any
        // other index kills tweens on the main button only.
        if(Singleton<GameDataCenter>.GetInstance().m_HomeSafeIndex == 0)
        {
            mTweenerMove = m_homeSafeBtn.transform.DOLocalMoveY(170.0f, 1.5f);
            mTweenerCloneMove = m_HomeSafeCloneBtn.transform.DOLocalMoveY(170.0f, 1.5f);
            mTweenerMove.SetEase(Ease.Linear);
            mTweenerMove.SetLoops(-1, LoopType.Yoyo);
            mTweenerCloneMove.SetEase(Ease.Linear);
            mTweenerCloneMove.SetLoops(-1, LoopType.Yoyo);
        }
        else
        {
            m_homeSafeBtn.transform.DOKill();
        }

        if (Singleton<GameDataCenter>.GetInstance().m_RedHatIndex == 0)
        {
            // Same pattern as the home-safe branch, with a target local Y of -100.
            mTweenerMove = m_RedHatBtn.transform.DOLocalMoveY(-100.0f, 1.5f);
            mTweenerCloneMove = m_RedHatCloneBtn.transform.DOLocalMoveY(-100.0f, 1.5f);
            mTweenerMove.SetEase(Ease.Linear);
            mTweenerMove.SetLoops(-1, LoopType.Yoyo);
            mTweenerCloneMove.SetEase(Ease.Linear);
            mTweenerCloneMove.SetLoops(-1, LoopType.Yoyo);
        }
        else
        {
            m_RedHatBtn.transform.DOKill();
        }

        // Each button must carry a UIEventScript, or GetComponent returns null and SetUIEvent
        // fails.
        UIEventScript CenterBtnUIEvent = m_CenterBtn.GetComponent<UIEventScript>();
        UIEventScript homeSafeBtnUIEvent = m_homeSafeBtn.GetComponent<UIEventScript>();
        UIEventScript RedHatBtnUIEvent = m_RedHatBtn.GetComponent<UIEventScript>();
        UIEventScript ShutUpBtnUIEvent = m_ShutUpBtn.GetComponent<UIEventScript>();
        CenterBtnUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_ParentCenter);
        homeSafeBtnUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_HomeSafe_Enter);
        RedHatBtnUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_RedHat_Enter);
        ShutUpBtnUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_ShutUp);

        // formWidgets indices follow the order set up in the form. Widgets 2, 4, 6, 8 and 10
        // belong to the home-safe pack, 3, 5, 7, 9 and 11 to red hat, and 12 to 17 to hare
        // tortoise. Widgets 2 and 3 repeat the home-safe and red hat enter events.
        UIEventScript homeSafeRedBtnUIEvent = mForm.formWidgets[2].GetComponent<UIEventScript>();
        homeSafeRedBtnUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_HomeSafe_Enter);

        homeSafeRedBtnUIEvent = mForm.formWidgets[3].GetComponent<UIEventScript>();
        homeSafeRedBtnUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_RedHat_Enter);
        // Widgets 17 and 13 both raise the hare tortoise enter event.
        mForm.formWidgets[17].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_HareTortoise_Enter);
        mForm.formWidgets[13].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_HareTortoise_Enter);
        // The full state is set only when IsAssetDown returns false and neither GameFramework
        // loading flag is set. It hides widget 4, shows 2, 6 and 8, and tints the button full
        // white. Otherwise only widget 8 is hidden.
        if (!VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.HOMESAFE) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
        {
            mForm.formWidgets[4].SetActive(false);
            mForm.formWidgets[2].SetActive(true);
            mForm.formWidgets[6].SetActive(true);
            mForm.formWidgets[8].SetActive(true);
            m_homeSafeBtn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
        else
        {
            mForm.formWidgets[8].SetActive(false);
        }
        // Red hat version of the block above: shows 3, 7 and 9, hides 5, restores the white tint,
        // and otherwise hides only 9.
        if (!VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.REDHAT) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
        {
            mForm.formWidgets[3].SetActive(true);
            m_RedHatBtn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            mForm.formWidgets[5].SetActive(false);
            mForm.formWidgets[7].SetActive(true);
            mForm.formWidgets[9].SetActive(true);
        }
        else
        {
            mForm.formWidgets[9].SetActive(false);
        }
        // Hare tortoise version: shows 13, 14 and 12, hides 15, tints widget 17 white, and
        // otherwise hides only 12.
        if (!VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.HARETORTOISE) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
        {
            mForm.formWidgets[13].SetActive(true);
            mForm.formWidgets[17].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            mForm.formWidgets[15].SetActive(false);
            mForm.formWidgets[14].SetActive(true);
            mForm.formWidgets[12].SetActive(true);
        }
        else
        {
            mForm.formWidgets[12].SetActive(false);
        }
        // Listeners are added on each OpenUIForm call. The handlers fire through UIEventManager,
        // which the timers below also dispatch to.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_HomeSafeUI_Update, OnHomeSafeUpdateUIFormEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_RedHatUI_Update, OnRedBatUpdateUIFormEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_HareTortoiseUI_Update, OnHareTortoiseUpdateUIFormEvent);
        // Walks every enAssetType except XML. Any type IsDowning reports as in progress is handed
        // to StartAssetDown again, but only when both GameFramework flags are false.
        foreach (enAssetType type in Enum.GetValues(typeof(enAssetType)))
        {
            if(type == enAssetType.XML)
            {
                continue;
            }
            if (VersionUpdateSystem.GetInstance().IsDowning(type) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
            {
                // The callback receives the progress params object ex and starts a timer with a
                // 100 ms interval and a repeat count of -1. The timer ends only by removing
                // itself.
                VersionUpdateSystem.GetInstance().StartAssetDown(type, (stUIEventParams ex) =>
                {
                    // The lambda captures the variable, not its value. It reads squeence after
                    // AddTimer has stored the real id, so RemoveTimer gets that id rather than -1.
                    int squeence = -1;
                    squeence = Singleton<TimerManager>.instance.AddTimer(100, -1, (seq) =>
                    {
                        // The nested conditional sends HOMESAFE to HomeSafeUI_Update and REDHAT to
                        // RedHatUI_Update. Any other non-XML type goes to HareTortoiseUI_Update.
                        Singleton<UIEventManager>.GetInstance().DispatchUIEvent(type == enAssetType.HOMESAFE ? enUIEventID.Lobby_HomeSafeUI_Update
                            : type == enAssetType.REDHAT ? enUIEventID.Lobby_RedHatUI_Update : enUIEventID.Lobby_HareTortoiseUI_Update, ex);
                        // The timer stops itself once the reported size reaches the total or the
                        // download no longer runs; until then it re-sends the progress event every
                        // 100 ms with the same params object, so each tick shows the latest figures.
                        if (ex.versionUpdateInfo.downloadTotalSize == ex.versionUpdateInfo.currentdownloadSize || ex.versionUpdateInfo.downState != enDownState.Downing)
                        {
                            Singleton<TimerManager>.instance.RemoveTimer(squeence);
                        }
                    });
                }, false);
            }
        }

    }
    /// <summary>
    /// Closes the form, clears the reference, and stops tweens on the two main buttons. A second
    /// call finds mForm and both buttons null and skips CloseForm and DOKill.
    /// </summary>
    public void CloseUIForm()
    {
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }
        mForm = null;
        if (m_homeSafeBtn != null)
            m_homeSafeBtn.transform.DOKill();
        if (m_RedHatBtn != null)
            m_RedHatBtn.transform.DOKill();
        m_homeSafeBtn = null;
        m_RedHatBtn = null;
    }

    /// <summary>
    /// Does nothing while m_isSingOrDance is set; otherwise asks LobbySystem to open the family
    /// center view.
    /// </summary>
    public void OpenParcentCenter()
    {
        if (Singleton<GameDataCenter>.GetInstance().m_isSingOrDance == true)
        {
            return;
        }
        Singleton<LobbySystem>.GetInstance().OpenFamilyCenterView();
    }

    /// <summary>
    /// Returns at once when m_isShutUp is already set. Otherwise it requests event 1012 and stops
    /// local sound and the SDK's listening, audio and speech. It then broadcasts STOP_SING, enters
    /// the idle state with 50, and cancels the HTTP request tied to the ReponseKnowledge callback.
    /// </summary>
    public void OnShutUp()
    {
        if(Singleton<GameDataCenter>.GetInstance().m_isShutUp == true)
        {
            return;
        }

        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1012);

        Singleton<SoundManager>.GetInstance().StopAllSound();
        Singleton<SDKManager>.GetInstance().SendStopAIListening();
        Singleton<SDKManager>.GetInstance().SendStopAudio();
        Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();

        Singleton<EventRouter>.GetInstance().BroadCastEvent("STOP_SING");

        Singleton<GameDataCenter>.GetInstance().GoIdelState(50);

        Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
    }

    /// <summary>
    /// Download progress for the home-safe pack. While the current size is below the total and the
    /// state is not End, it shows widgets 2, 4 and 8, hides 6, and greys the button to 0.7. Once
    /// complete or ended, it hides widget 8, restores white, and calls EndAssetDown.
    /// </summary>
    public void OnHomeSafeUpdateUIFormEvent(UIEvent uiEvent)
    {
        if(mForm == null)
        {
            return;
        }
        if(uiEvent.eventParams.versionUpdateInfo.currentdownloadSize < uiEvent.eventParams.versionUpdateInfo.downloadTotalSize
            && uiEvent.eventParams.versionUpdateInfo.downState != enDownState.End)
        {
            mForm.formWidgets[2].SetActive(true);
            mForm.formWidgets[4].SetActive(true);
            mForm.formWidgets[6].SetActive(false);
            mForm.formWidgets[8].SetActive(true);
            m_homeSafeBtn.GetComponent<Image>().color = new Color(0.7f,0.7f,0.7f, 1);
        }
        else
        {
            mForm.formWidgets[8].SetActive(false);
            m_homeSafeBtn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            VersionUpdateSystem.GetInstance().EndAssetDown(enAssetType.HOMESAFE);
        }

        // Fill is current divided by total as floats. For example, 30 of 120 gives 0.25, and a
        // finished download gives 1.
        mForm.formWidgets[10].GetComponent<Image>().fillAmount = (float)uiEvent.eventParams.versionUpdateInfo.currentdownloadSize / (float)uiEvent.eventParams.versionUpdateInfo.downloadTotalSize;
    }
    /// <summary>
    /// Red hat version of the handler above: widgets 3, 5 and 9 show and 7 hides while downloading,
    /// and widget 11 is the fill bar.
    /// </summary>
    public void OnRedBatUpdateUIFormEvent(UIEvent uiEvent)
    {
        if (mForm == null)
        {
            return;
        }
        if (uiEvent.eventParams.versionUpdateInfo.currentdownloadSize < uiEvent.eventParams.versionUpdateInfo.downloadTotalSize
            && uiEvent.eventParams.versionUpdateInfo.downState != enDownState.End)
        {
            mForm.formWidgets[3].SetActive(true);
            m_RedHatBtn.GetComponent<Image>().color = new Color(0.7f,0.7f,0.7f, 1);
            mForm.formWidgets[5].SetActive(true);
            mForm.formWidgets[7].SetActive(false);
            mForm.formWidgets[9].SetActive(true);

        }
        else
        {
            mForm.formWidgets[9].SetActive(false);
            m_RedHatBtn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            VersionUpdateSystem.GetInstance().EndAssetDown(enAssetType.REDHAT);
        }
        mForm.formWidgets[11].GetComponent<Image>().fillAmount = (float)uiEvent.eventParams.versionUpdateInfo.currentdownloadSize / (float)uiEvent.eventParams.versionUpdateInfo.downloadTotalSize;  
    }
    /// <summary>
    /// Hare tortoise version: widgets 13, 15 and 12 show, 14 hides, and widget 17 is greyed while
    /// downloading. Widget 16 is the fill bar.
    /// </summary>
    public void OnHareTortoiseUpdateUIFormEvent(UIEvent uiEvent)
    {
        if (mForm == null)
        {
            return;
        }
        if (uiEvent.eventParams.versionUpdateInfo.currentdownloadSize < uiEvent.eventParams.versionUpdateInfo.downloadTotalSize
            && uiEvent.eventParams.versionUpdateInfo.downState != enDownState.End)
        {
            mForm.formWidgets[13].SetActive(true);
            mForm.formWidgets[17].GetComponent<Image>().color = new Color(0.7f, 0.7f, 0.7f, 1);
            mForm.formWidgets[15].SetActive(true);
            mForm.formWidgets[14].SetActive(false);
            mForm.formWidgets[12].SetActive(true);
        }
        else
        {
            mForm.formWidgets[12].SetActive(false);
            mForm.formWidgets[17].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            VersionUpdateSystem.GetInstance().EndAssetDown(enAssetType.HARETORTOISE);
        }
        mForm.formWidgets[16].GetComponent<Image>().fillAmount = (float)uiEvent.eventParams.versionUpdateInfo.currentdownloadSize / (float)uiEvent.eventParams.versionUpdateInfo.downloadTotalSize;
    }

}

/// <summary>
/// Radio controls. Every button handler reads ActorManager's hero action type and sends one event
/// for "song", another for "story", and none for any other type.
/// </summary>
public class RadioControlView
{
	UIFormScript mForm;
    GameObject m_PlayBtn;
    GameObject m_PauseBtn;
    GameObject m_NextBtn;
    GameObject m_BackBtn;
    GameObject m_ExitBtn;
	/// <summary>
	/// Binds five buttons found by path under RadioPanel, then lets GameDataCenter decide the next
	/// and back button visibility.
	/// </summary>
	public void OpenUIForm()
	{
		mForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/Lobby/RadioControlUIForm", false, true);
        m_PlayBtn = mForm.transform.Find("RadioPanel/PauseButtonBg/PlayButton").gameObject;
        m_PauseBtn = mForm.transform.Find("RadioPanel/PauseButtonBg/PauseButton").gameObject;
        m_NextBtn = mForm.transform.Find("RadioPanel/NextButtonBg/NextButton").gameObject;
        m_BackBtn = mForm.transform.Find("RadioPanel/BackButtonBg/BackButton").gameObject;
        m_ExitBtn = mForm.transform.Find("RadioPanel/ExitButton").gameObject;

        UIEventScript m_PlayBtnUI = m_PlayBtn.GetComponent<UIEventScript>();
        UIEventScript m_PauseBtnUI = m_PauseBtn.GetComponent<UIEventScript>();
        UIEventScript m_NextBtnUI = m_NextBtn.GetComponent<UIEventScript>();
        UIEventScript m_BackBtnUI = m_BackBtn.GetComponent<UIEventScript>();
        UIEventScript m_ExitBtnUI = m_ExitBtn.GetComponent<UIEventScript>();
        m_PlayBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Radio_Play);
        m_PauseBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Radio_Pause);
        m_NextBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Radio_Next);
        m_BackBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Radio_Back);
        m_ExitBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Radio_Exit);

        Singleton<GameDataCenter>.GetInstance().ShowRadioNextAndBack();
	}

	/// <summary>
	/// Resets to play shown and pause hidden before closing, so the next open starts in that state.
	/// </summary>
	public void CloseUIForm()
	{
		if (mForm != null)
		{
            m_PlayBtn.SetActive(true);
            m_PauseBtn.SetActive(false);
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
		}
		mForm = null;
	}

    /// <summary>
    /// Swaps to the pause button and requests 1029 for a song or 1044 for a story. It then calls
    /// SendPauseAudio on the SDK.
    /// </summary>
    public void Play()
    {
        m_PlayBtn.SetActive(false);
        m_PauseBtn.SetActive(true);
        if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "song")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1029);
        }
        else if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "story")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1044);
        }
        Singleton<SDKManager>.GetInstance().SendPauseAudio();
    }

    /// <summary>
    /// Swaps back to the play button and requests 1030 for a song or 1034 for a story. It then
    /// calls SendResumeAudio.
    /// </summary>
    public void Pause()
    {
        m_PlayBtn.SetActive(true);
        m_PauseBtn.SetActive(false);
        if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "song")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1030);
        }
        else if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "story")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1034);
        }
        Singleton<SDKManager>.GetInstance().SendResumeAudio();
    }

    /// <summary>
    /// Resets to the play button and requests 1032 for a song or 1036 for a story. GetNextUrl(true)
    /// picks the following item, which is sent to the SDK to play, and the next and back visibility
    /// is refreshed.
    /// </summary>
    public void Next()
    {
        m_PlayBtn.SetActive(true);
        m_PauseBtn.SetActive(false);
        if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "song")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1032);
        }
        else if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "story")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1036);
        }

        string url = Singleton<GameDataCenter>.GetInstance().GetNextUrl(true);
        Singleton<SDKManager>.GetInstance().SendPlayAudio(url);

        Singleton<GameDataCenter>.GetInstance().ShowRadioNextAndBack();
    }

    /// <summary>
    /// Mirrors Next with GetNextUrl(false) and events 1031 for a song or 1035 for a story.
    /// </summary>
    public void Back()
    {
        m_PlayBtn.SetActive(true);
        m_PauseBtn.SetActive(false);
        if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "song")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1031);
        }
        else if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "story")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1035);
        }

        string url = Singleton<GameDataCenter>.GetInstance().GetNextUrl(false);
        Singleton<SDKManager>.GetInstance().SendPlayAudio(url);

        Singleton<GameDataCenter>.GetInstance().ShowRadioNextAndBack();
    }
    /// <summary>
    /// Stops SDK audio before anything else, then requests 1033 for a song or 1037 for a story. It
    /// then broadcasts STOP_SING, cancels the knowledge HTTP request, and returns to the idle state
    /// with 50.
    /// </summary>
    public void Exit()
    {
         Singleton<SDKManager>.GetInstance().SendStopAudio();
        if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "song")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1033);
        }
        else if (ActorManager.instance.mHeroCharactor.behaviorAction.m_Action.actionType == "story")
        {
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1037);
        }

        Debug.LogError("Exit()  %%%%%%%%%%%%%%");
        Singleton<EventRouter>.GetInstance().BroadCastEvent("STOP_SING");
        Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);

        Singleton<GameDataCenter>.GetInstance().GoIdelState(50);
    }

    /// <summary>
    /// Uses the button cached by OpenUIForm, so it must not run before that.
    /// </summary>
    public void ShowNext(bool isShow)
    {
        m_NextBtn.SetActive(isShow);
    }
    public void ShowBack(bool isShow)
    {
        m_BackBtn.SetActive(isShow);
    }

}

/// <summary>
/// Opens and closes a form with no bound buttons. ShowUI toggles the form root and needs an open
/// form.
/// </summary>
public class RelationUsView
{
    UIFormScript mForm;
	public void OpenUIForm()
	{
	    mForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/Lobby/EamilUsUIForm", false, true);
	}
	
	public void CloseUIForm()
	{
		if (mForm != null)
		{
			Singleton<UIManager>.GetInstance().CloseForm(mForm);
		}
		mForm = null;
	}

    public void ShowUI(bool value)
    {
        mForm.gameObject.SetActive(value);
    }
}

/// <summary>
/// Share buttons. QQ sends code 1, QQ circle 2, WeChat 3 and WeChat circle 4. Only WeChat also
/// requests event 1017.
/// </summary>
public class ShareUsView
{
    UIFormScript mForm;
    GameObject m_ShareQQBtn;
    GameObject m_ShareWeChatBtn;
    GameObject m_ShareWeChatCircleBtn;
    GameObject m_ShareQQCircleBtn;
    /// <summary>
    /// Each button found by name needs a UIEventScript; its click is mapped to the matching
    /// Lobby_Share event ID.
    /// </summary>
    public void OpenUIForm()
    {
        mForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/Lobby/ShareUIForm", false, true);

        m_ShareQQBtn = mForm.transform.Find("ShareQQButton").gameObject;
        m_ShareWeChatBtn = mForm.transform.Find("ShareWeChatButton").gameObject;
        m_ShareWeChatCircleBtn = mForm.transform.Find("ShareWeChatCircleButton").gameObject;
        m_ShareQQCircleBtn = mForm.transform.Find("ShareQQCircleButton").gameObject;
     
        UIEventScript QQBtnUI = m_ShareQQBtn.GetComponent<UIEventScript>();
        UIEventScript WeChatBtnUI = m_ShareWeChatBtn.GetComponent<UIEventScript>();
        UIEventScript WeChatCircleBtnUI = m_ShareWeChatCircleBtn.GetComponent<UIEventScript>();
        UIEventScript QQCircleBtnUI = m_ShareQQCircleBtn.GetComponent<UIEventScript>();
        QQBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Share_QQ);
        WeChatBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Share_WeChat);
        WeChatCircleBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Share_WeChatCircle);
        QQCircleBtnUI.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Share_QQCircle);
    }

    public void CloseUIForm()
    {
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }
        mForm = null;
    }
    /// <summary>
    /// Hides or shows the whole form object without closing it; mForm must be set.
    /// </summary>
    public void ShowUI(bool value)
    {
        mForm.gameObject.SetActive(value);
    }

    public void OnShareQQ()
    {
        Singleton<SDKManager>.GetInstance().SendShare(1);
        Debug.LogError("~!@#$%^&*()_    000");
    }

    public void OnShareWeChat()
    {
        Singleton<SDKManager>.GetInstance().SendShare(3);
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1017);
        Debug.LogError("~!@#$%^&*()_    000");
    }

    public void OnShareQQCircle()
    {
        Singleton<SDKManager>.GetInstance().SendShare(2);
        Debug.LogError("~!@#$%^&*()_    000");
    }

    public void OnShareWeChatCircle()
    {
        Singleton<SDKManager>.GetInstance().SendShare(4);
        Debug.LogError("~!@#$%^&*()_    000");
    }
}
