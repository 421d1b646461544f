/*
 * Runs the three UI panels of the hare and tortoise story: a start page, a chapter menu and an
 * in-chapter suspend bar. Each Open method loads its form and then registers click listeners. Each
 * Close method removes those listeners, closes the form and nulls the field, so the listeners
 * exist only while the form is open. Buttons move between panels by closing one panel and
 * broadcasting page animations through EventRouter. They also set a self-clearing callback on
 * HareTortoiseSceneMgr, which opens the next panel or loads a chapter when the animation reports
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using static UIManager;

public class HareTortoiseSystem : Singleton<HareTortoiseSystem>
{
    /// <summary>
    /// Each form field is null while its panel is closed. The Close methods return early on null,
    /// so repeated closes do nothing.
    /// </summary>
    private UIFormScript m_formStart;
    private UIFormScript m_formMenu;
    private UIFormScript m_formSuspend;

    private string PanelStartPath = "UGUI/Form/System/HareTortoise/PanelStart";
    private string PanelMenuPath = "UGUI/Form/System/HareTortoise/PanelMenu";
    private string PanelSuspendPath = "UGUI/Form/System/HareTortoise/PanelSuspend";

    public override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// Closes all three panels, and any panel that is not open is skipped by its null check.
    /// </summary>
    public override void UnInit()
    {
        base.UnInit();
        ClosePanelStart();
        ClosePanelMenu();
        ClosePanelSuspend();
    }
    #region PanelStart

    /// <summary>
    /// UIEventManager listeners are global, so they are added only after the form has opened, and
    /// ClosePanelStart removes them through PanelStartUnInit.
    /// </summary>
    private void PanelStartInit()
    {
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelStart_Start, Btn_Start_PanelStartEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelStart_Return, Btn_Return_PanelStartEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelStart_Menu, Btn_Menu_PanelStartEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelStart_WenHao, Btn_WenHao_PanelStartEvent);
    }

    private void PanelStartUnInit()
    {
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelStart_Start, Btn_Start_PanelStartEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelStart_Return, Btn_Return_PanelStartEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelStart_Menu, Btn_Menu_PanelStartEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelStart_WenHao, Btn_WenHao_PanelStartEvent);
    }

    public void OpenPanelStart()
    {
        m_formStart = Singleton<UIManager>.GetInstance().OpenForm(PanelStartPath, false, true);
        // A failed open registers no listeners and leaves m_formStart null, so a later
        // ClosePanelStart does nothing.
        if(m_formStart == null)
        {
            Debug.LogError("窗口:"+PanelStartPath+"打开失败");
            return;
        }
        PanelStartInit();

        //初始化窗体内的UIEvent
        m_formStart.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelStart_Return);
        // The widget order in the prefab decides each button's role: 0 is return, 1 is menu, 2 is
        // start and 3 is WenHao.
        m_formStart.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelStart_Menu);
        m_formStart.formWidgets[2].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelStart_Start);
        m_formStart.formWidgets[3].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelStart_WenHao);

        //隐藏部分元素
        m_formStart.formWidgets[1].gameObject.SetActive(false);
        // The menu and WenHao buttons stay bound but hidden, so only Start and Return can be
        // clicked on this page.
        m_formStart.formWidgets[3].gameObject.SetActive(false);
    }

    public void ClosePanelStart()
    {
        if (m_formStart == null)
        {
            return;
        }

        PanelStartUnInit();
        Singleton<UIManager>.GetInstance().CloseForm(m_formStart);
        // Clearing the field lets OpenPanelStart run again later.
        m_formStart = null;
    }

    //PanelStart点击开始
    private void Btn_Start_PanelStartEvent(UIEvent uiEvent)
    {
        //关闭该面板
        ClosePanelStart();

        // The direction argument is 1 here, while Btn_Left_PanelMenuEvent sends -1 for the same
        // HomeStart animation.
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", (int)1, "HomeStart");
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_MODELANIM", (int)1, "RightOverturn");

        //播放左右翻页动画
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().modelAnimationCallBack = () =>
        {
            //打开下一个面板
            OpenPanelMenu();

            // The callback clears itself after its first run, so a later model animation does not
            // open the menu again.
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().modelAnimationCallBack = null;
        };
    }
    //PanelStart点击返回
    private void Btn_Return_PanelStartEvent(UIEvent uiEvent) 
    {
        //关闭该面板
        ClosePanelStart();
        // The panel and its listeners are removed before OnQuit runs.
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnQuit();
    }

    //PanelStart点击目录
    private void Btn_Menu_PanelStartEvent(UIEvent uiEvent)
    {
        //关闭该面板
        ClosePanelStart();
        // This path skips the page animations and opens the menu at once.
        OpenPanelMenu();
    }

    //PanelStart点击WenHao
    private void Btn_WenHao_PanelStartEvent(UIEvent uiEvent)
    {
    }
    #endregion PanelStart


    #region PanelMenu

    /// <summary>
    /// One Chapter listener serves all eleven chapter buttons, and the event's tag tells them
    /// apart.
    /// </summary>
    private void PanelMenuInit()
    {
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelMenu_Left, Btn_Left_PanelMenuEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelMenu_Right, Btn_Right_PanelMenuEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelMenu_Return, Btn_Return_PanelMenuEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_PanelMenu_Chapter, Btn_Chapter_PanelMenuEvent);
    }

    private void PanelMenuUnInit()
    {
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelMenu_Left, Btn_Left_PanelMenuEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelMenu_Right, Btn_Right_PanelMenuEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelMenu_Return, Btn_Return_PanelMenuEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_PanelMenu_Chapter, Btn_Chapter_PanelMenuEvent);
    }

    public void OpenPanelMenu()
    {
        m_formMenu = Singleton<UIManager>.GetInstance().OpenForm(PanelMenuPath, false, true);
        if (m_formMenu == null)
        {
            // On failure no listeners are added and m_formMenu stays null.
            Debug.LogError("窗口:" + PanelMenuPath + "打开失败");
            return;
        }

        //初始化窗体内的UIEvent
        PanelMenuInit();
        // Widgets 0 to 2 are the left, right and return buttons, and widgets 3 to 13 are the
        // chapter buttons bound in the loop below.
        m_formMenu.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelMenu_Left);
        m_formMenu.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelMenu_Right);
        m_formMenu.formWidgets[2].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelMenu_Return);

        //由于Chapter1 - Chapter11 只用了一个控制器 只用一个事件响应 tag表示Chapter的ID
        for (int i = 3; i <= 13; i++)
        {
            stUIEventParams tempParams = new stUIEventParams();
            // The tag is the widget index minus 2, so widget 3 gives chapter 1 and widget 13 gives
            // chapter 11. Each button gets its own params value.
            tempParams.tag = i - 2;
            m_formMenu.formWidgets[i].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_PanelMenu_Chapter,tempParams);
        }
    }

    public void ClosePanelMenu()
    {
        if (m_formMenu == null)
        {
            return;
        }

        PanelMenuUnInit();
        Singleton<UIManager>.GetInstance().CloseForm(m_formMenu);
        m_formMenu = null;
    }

    //PanelMenu左翻按钮
    private void Btn_Left_PanelMenuEvent(UIEvent uiEvent)
    {
        //关闭该面板
        ClosePanelMenu();
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", (int)-1, "HomeStart");
        // Unlike the start button, this waits on sceneAnimationCallBack rather than
        // modelAnimationCallBack.
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_MODELANIM", (int)1, "LeftOverturn");

        //播放左右翻页动画 
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().sceneAnimationCallBack = () =>
        {
            //打开下一个面板
            OpenPanelStart();

            // The callback clears itself, so the start page opens only once per click.
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().sceneAnimationCallBack = null;
        };
    }
    //PanelMenu右翻按钮
    private void Btn_Right_PanelMenuEvent(UIEvent uiEvent) 
    {
        // Overwriting the tag makes the right page button always load chapter 1 through the shared
        // chapter handler.
        uiEvent.eventParams.tag = 1;
        Btn_Chapter_PanelMenuEvent(uiEvent);
    }
    //PanelMenu返回按钮
    private void Btn_Return_PanelMenuEvent(UIEvent uiEvent) 
    {
        //关闭该面板
        ClosePanelMenu();
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnQuit();
    }
    //PanelMenu选择关卡
    private void Btn_Chapter_PanelMenuEvent(UIEvent uiEvent)
    {
        //关闭该面板
        ClosePanelMenu();
        // The chapter load below waits until this HomeRotate scene animation reports back.
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_SCENEANIM", (int)1, "HomeRotate");

        // The lambda captures uiEvent and reads its tag only when the callback fires. For example,
        // a click on widget 5 has tag 3 and loads chapter 3 at that point.
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().sceneAnimationCallBack = () =>
        {
            //更改Ipad材质(将纸上遮罩去掉)
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChangeIpadMaterial1(0);
            //加载章节关卡
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnLoadChapter(uiEvent.eventParams.tag);

            // The callback clears itself, so later scene animations do not load the chapter again.
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().sceneAnimationCallBack = null;
        };
    }
    #endregion PanelMenu


    #region PanelSuspend

    /// <summary>
    /// The panel listens to the shared ChapterCommon events, so any Pre, Next, Menu or Back event
    /// raised while it is open reaches these handlers.
    /// </summary>
    private void PanelSuspendInit()
    {
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Pre, Btn_Left_PanelSuspendEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Next, Btn_Right_PanelSuspendEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Menu, Btn_Menu_PanelSuspendEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Back, Btn_Return_PanelSuspendEvent);
    }

    private void PanelSuspendUnInit()
    {
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Pre, Btn_Left_PanelSuspendEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Next, Btn_Right_PanelSuspendEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Menu, Btn_Menu_PanelSuspendEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Back, Btn_Return_PanelSuspendEvent);
    }

    public void OpenPanelSuspend()
    {
        m_formSuspend = Singleton<UIManager>.GetInstance().OpenForm(PanelSuspendPath, false, true);
        if (m_formSuspend == null)
        {
            Debug.LogError("窗口:" + PanelSuspendPath + "打开失败");
            return;
        }
        // Unlike the other two panels, no widgets are bound here; the form's own buttons are
        // expected to raise the ChapterCommon IDs.
        PanelSuspendInit();
    }

    public void ClosePanelSuspend()
    {
        if (m_formSuspend == null)
        {
            return;
        }

        // Removing the listeners first stops any ChapterCommon event from reaching these handlers
        // after the close.
        PanelSuspendUnInit();
        Singleton<UIManager>.GetInstance().CloseForm(m_formSuspend);
        m_formSuspend = null;
    }

    //PanelSuspend左翻按钮
    private void Btn_Left_PanelSuspendEvent(UIEvent uiEvent)
    {
        // Chapter 1 has no previous chapter, so Left resets the materials and unloads the chapter,
        // as the menu button does. For chapter 5, the branch below loads chapter 4 instead.
        if (MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID == 1)
        {
            ClosePanelSuspend();

            //重新初始化模型材质
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().InitMaterial();

            //卸载模型
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnUnLoadChapter(MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID);
        }
        else if (MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID > 1)
        {
            //关闭当前面板
            ClosePanelSuspend();
            // The suspend bar is closed before the previous chapter loads.
            MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnLoadChapter(MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID - 1);
        }
        else
        {
            // When ChapterID is 0 or below, nothing happens and the panel stays open.
            return;
        }
    }
    //PanelSuspend右翻按钮
    private void Btn_Right_PanelSuspendEvent(UIEvent uiEvent)
    {
        // Chapter 11 is the last chapter, so it has no next; the panel stays open.
        if (MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID >= 11)
        {
            return;
        }
        //关闭当前面板
        ClosePanelSuspend();

        // For example, at ChapterID 10 this loads chapter 11 after the bar has closed.
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnLoadChapter(MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID + 1);
    }
    //PanelSuspend目录按钮
    private void Btn_Menu_PanelSuspendEvent(UIEvent uiEvent)
    {
        //关闭当前面板
        ClosePanelSuspend();

        //重新初始化模型材质
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().InitMaterial();

        //卸载模型
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnUnLoadChapter(MonoSingleton<HareTortoiseSceneMgr>.GetInstance().ChapterID);
    }
    //PanelSuspend返回按钮
    private void Btn_Return_PanelSuspendEvent(UIEvent uiEvent)
    {
        // Return closes the bar and quits through OnQuit, just as the start and menu return
        // buttons do.
        ClosePanelSuspend();
        MonoSingleton<HareTortoiseSceneMgr>.GetInstance().OnQuit();
    }

    #endregion PanelSuspend
}
