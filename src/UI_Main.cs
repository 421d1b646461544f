/*
 * Runs the main screen. It hints the home button on first use, opens the identity check in front
 * of the parent center, opens the share panel and switches to the home scene. GoHome records the
 * visit in PlayerPrefs and tears down this layer's singletons and callbacks in ssOnDestroy. It
 * then hands over to the loader and state controller, with LoadFinish as the completion step.
 */
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using DG.Tweening;

public class UI_Main : C_BaseUI
{
    int mCount = 0;
    int mIndex;
    GameObject mHomeButton;
    DG.Tweening.Tweener mDoMove;
    protected override void OnStart()
    {
        // GetInt returns 0 for a missing key, so the bouncing hint keeps appearing until GoHome
        // has stored a count.
        mIndex = PlayerPrefs.GetInt("mCount");
        if (mIndex <= 0)
        {
            mHomeButton = transform.Find("Canvas/GameObject/Button_Home").gameObject;
            // The button moves to (-740, -320) over one second. With loops set to -1 and Yoyo it
            // swings back and forth for as long as the tween lives.
            mDoMove = mHomeButton.transform.DOLocalMove(new Vector2(-740, -320), 1f);
            mDoMove.SetLoops(-1, LoopType.Yoyo);
            mDoMove.SetEase(Ease.Linear);
        }
        EventManager.m_ShareCallback.OnCallBackEventString += OnCallBack;
        Rrefresh();
    }
    /// <summary>
    /// 家长中心
    /// </summary>
    public void GoFamilyCenter()
    {
        // The parent center is reached through UI_VerifyIdentity rather than opened directly.
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_VerifyIdentity");
    }
    /// <summary>
    /// 分享
    /// </summary>
    public void GoShare()
    {
        C_MonoSingleton<Helper>.Instance().SendOpenSharePanel();
    }
    void OnCallBack(string _str)
    {

    }
    /// <summary>
    /// Shuts down each framework singleton, clears all registered event handlers and detaches every
    /// C_App frame callback, so nothing from this layer keeps running once the home scene loads.
    /// </summary>
    void ssOnDestroy()
    {
        C_MonoSingleton<Helper>.Instance().SendStopAudio();

        C_MonoSingleton<C_AudioMgr>.Instance().OnDestroy();
        C_MonoSingleton<Helper>.Instance().OnDestroy();
        C_MonoSingleton<TalkController>.Instance().OnDestroy ();
        C_MonoSingleton<C_SceneMgr>.Instance().OnDestroy();
        C_MonoSingleton<ClickEvent>.Instance().OnDestroy();
        C_MonoSingleton<NetWorkChack>.Instance().OnDestroy();
        C_MonoSingleton<NetWorkChack>.Instance().OnDestroy();
        C_MonoSingleton<SleepMsg>.Instance().OnDestroy();

        C_EventHandler.m_EventHandlerDict.Clear();

        C_MonoSingleton<GameTimer>.Instance().OnDestroy();
        C_MonoSingleton<Game>.Instance().OnDestroy();
        C_MonoSingleton<C_SceneMgr>.Instance().OnDestroy();
        C_MonoSingleton<C_UIMgr>.Instance().CloseUIAll();
        C_MonoSingleton<C_UIMgr>.Instance().OnDestroy();
        C_MonoSingleton<C_NetworkMgr>.Instance().OnDestroy();
        C_MonoSingleton<C_ResMgr>.Instance().OnDestroy();

        C_MonoSingleton<UmengSDKController>.Instance().OnDestroy();

        C_MonoSingleton<C_App>.Instance().onUpdate = null;
        C_MonoSingleton<C_App>.Instance().onFixedUpdate = null;
        C_MonoSingleton<C_App>.Instance().onLatedUpdate = null;
        C_MonoSingleton<C_App>.Instance().onGUI = null;
        C_MonoSingleton<C_App>.Instance().onDestroy = null;
        C_MonoSingleton<C_App>.Instance().onApplicationQuit = null;
    }
    public void GoHome()
    {
        // mCount starts at 0 for each instance, so the first press stores 1.
        mCount++;
        PlayerPrefs.SetInt("mCount", mCount);
        ssOnDestroy();
        // The order matters: teardown first, then the loader is reset and pointed at the new scene
        // before the loading state is entered.
        // The second layer's managers, state machine and frame drive come up here, without its launch.
        MonoSingleton<GameFramework>.GetInstance().launch = false;
        Singleton<GameTime>.GetInstance().StartRecord();
        Singleton<SDKManager>.GetInstance().UmengEvent("HomeSafeEnter");
        MonoSingleton<GameLoader>.GetInstance().ResetLoader();
        MonoSingleton<GameLoader>.GetInstance().SceneResInfos("HomeSafe");
        MonoSingleton<GameLoader>.GetInstance().Load(LoadFinish);
        Singleton<GameStateCtrl>.GetInstance().GotoState("LoadingState");
    }
    /// <summary>
    /// Called by the loader when loading ends. It enters the home state first, then closes the
    /// loading form.
    /// </summary>
    public void LoadFinish()
    {
        Singleton<GameStateCtrl>.GetInstance().GotoState("HomeSafeState");
        Singleton<LoadingSystem>.GetInstance().CloseLoadingForm();
    }
}
