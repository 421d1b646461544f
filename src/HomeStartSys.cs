/*
 * Drives the home-safety start screen. Init registers handlers for the back, menu and start UI
 * events, UnInit removes them, and Show lazily creates a single HomeStartView and opens it. The
 * start handler closes the view, reports the event, then hooks OpenChapter onto the scene
 * manager's animation callback before broadcasting the scene and model animations.
 */
using UnityEngine;
using Framework.Data;

/// <summary>
/// 家居安全开始界面系统
/// </summary>
public class HomeStartSys : Singleton<HomeStartSys>
{
    public const string PREFAB_PATH = "UGUI/Form/System/HomeSafe/StartCanvas";

    private HomeStartView mView = null;

    public HomeStartSys()
    {
    }

    public override void Init()
    {
        base.Init();

        // Each handler added here has a matching removal in UnInit, so a new event must be added
        // to both.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeSafe_Back, OnHomeSafe_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeSafe_Menu, OnHomeSafe_Menu);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeSafe_Start, OnHomeSafe_Start);
    }

    public override void UnInit()
    {
        base.UnInit();

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeSafe_Back, OnHomeSafe_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeSafe_Menu, OnHomeSafe_Menu);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeSafe_Start, OnHomeSafe_Start);
    }

    /// <summary>
    /// 显示开始界面
    /// </summary>
    public void Show()
    {
        if(mView == null)
        {
            mView = new HomeStartView();
        }
        mView.Open();
    }

    /// <summary>
    /// 关闭开始界面
    /// </summary>
    public void Close()
    {
        if(mView != null)
        {
            mView.Close();
        }
    }

    private void OnHomeSafe_Back(UIEvent uiEvent)
    {
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enEventDefine.BackHomeSafeAppStore);

        MonoSingleton<HomeSafeSceneMgr>.GetInstance().GotoZhiHuiXing();

    }

    private void OnHomeSafe_Menu(UIEvent uiEvent)
    {
    }

    private void OnHomeSafe_Start(UIEvent uiEvent)
    {
        // Relies on Show having created mView first.
        mView.Close();

        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enEventDefine.StartHomeSafe);

        // Subscribed before the broadcasts so the handler is attached before the animations start.
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback += OpenChapter;
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", 1, "HomeStart");
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_MODELANIM", 1, "RightOverturn");
    }

    //打开章节系统
    public void OpenChapter()
    {
        Singleton<HomeChapterSystem>.GetInstance().Show();
        // Unsubscribes itself so the chapter opens once per start; a later start subscribes again.
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback -= OpenChapter;
    }
}
