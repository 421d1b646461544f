/*
 * Drives the chapter-selection screen. Init subscribes four UI events and UnInit removes the same
 * four; Show opens the view, creating it on first use. Back leaves for another scene. Previous,
 * Next and a chapter click close the view, send a usage event, broadcast a scene animation and
 * register a callback on HomeSafeSceneMgr; that callback opens the next screen and then
 * unsubscribes itself. mChapterId carries the chosen chapter from the handler to OpenChapter.
 */
using UnityEngine;

public class HomeChapterSystem : Singleton<HomeChapterSystem>
{
    public const string PREFAB_PATH = "UGUI/Form/System/HomeSafe/ChapterCanvas";

    private HomeChapterView mView;
    /// <summary>
    /// Set to 1 by Next or parsed from the clicked button's name, then read by OpenChapter once the
    /// animation ends.
    /// </summary>
    private int mChapterId = 1;

    public override void Init()
    {
        base.Init();

        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeChapterUI_Back, OnHomeChapterUI_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeChapterUI_Pre, OnHomeChapterUI_Pre);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeChapterUI_Next, OnHomeChapterUI_Next);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HomeChapterUI_Click, OnHomeChapterUI_Click);
    }

    public override void UnInit()
    {
        base.UnInit();

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeChapterUI_Back, OnHomeChapterUI_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeChapterUI_Pre, OnHomeChapterUI_Pre);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeChapterUI_Next, OnHomeChapterUI_Next);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HomeChapterUI_Click, OnHomeChapterUI_Click);
    }

    public void Show()
    {
        if (mView == null)
        {
            mView = new HomeChapterView();
        }
        // Later calls reuse the same view object.
        mView.Open(HomeChapterUIType.ChapterMain);
    }

    //返回智慧星球
    private void OnHomeChapterUI_Back(UIEvent uiEvent)
    {
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2108, null);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().GotoZhiHuiXing();//跳转场景
    }

    //返回上一界面
    private void OnHomeChapterUI_Pre(UIEvent uiEvent)
    {
        // Previous, Next and Click assume Show has already created mView.
        mView.Close();//关闭章节界面
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2109, null);//点击后发送游戏界面切换
        // Subscribed before the broadcast so the callback is in place when the animation reports
        // back; OpenHomeStart removes itself, so it runs once per click.
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback += OpenHomeStart;
        //广播场景左移动画
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", -1, "HomeStart");
        //广播房屋左翻页动画
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_MODELANIM", 1, "LeftOverturn");
    }
    private void OpenHomeStart()
    {
        Singleton<HomeStartSys>.GetInstance().Show();
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback -= OpenHomeStart;
    }

    //下一个界面
    private void OnHomeChapterUI_Next(UIEvent uiEvent)
    {
        mChapterId = 1;
        mView.Close();//关闭章节界面
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2110, null);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback += OpenChapter;
        //广播场景右移动画
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", 1, "HomeRotate");
    }
    private void OpenChapter()
    {
        // Scene state is reset before LoadChapter. Removing the subscription afterwards keeps
        // later animations from loading a chapter again.
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().ChapterId = 0;//设置表情面板
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().ChangeIpadMaterial(0);//设置ipad初始材质
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapter(mChapterId);//加载对应章节场景
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback -= OpenChapter;
    }


    //选择完相应章节之后
    private void OnHomeChapterUI_Click(UIEvent uiEvent)
    {
        string strName = uiEvent.srcWidget.name;
        // Example: a widget named "Button_3" becomes "3" and parses to chapter 3. A name that does
        // not parse logs and returns without closing the view.
        string replaceStr = strName.Replace("Button_", string.Empty);
        if (!int.TryParse(replaceStr, out mChapterId))
        {
            // When parsing fails, int.TryParse has already set mChapterId to 0, so the log shows
            // 0.
            Debug.Log("错误章节,章节id:" + mChapterId);
            return;
        }
        mView.Close();//关闭章节界面
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2111, null);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().mSceneAnimCallback += OpenChapter;
        //广播场景右移动画
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", 1, "HomeRotate");
    }
}
