/*
 * Runs the common controls and input routing for the RedHat chapter sequence. RedHatChapterSys is
 * a singleton whose Init creates one view object per chapter UI and registers UI event listeners,
 * which UnInit removes in the same pairs. Each chapter view class opens its prefab and tags
 * buttons with event IDs, so clicks arrive at RedHatChapterSys handlers that forward them to a
 * view object or to the current chapter object held by RedHatSceneMgr. The common back, previous,
 * next and menu handlers first send an event code with the current chapter through GameDataCenter,
 * then ask RedHatSceneMgr to change scene. RedHatHandGuideView separately shows tweened hand hints
 * for tapping and dragging.
 */
using UnityEngine;
using LitJson;
using DG.Tweening;
using DG.Tweening.Plugins;
using UnityEngine.UI;


/// <summary>
/// Holds the common chapter canvas, the per-chapter view instances and the handlers for the RedHat
/// UI event IDs registered in Init; handlers that use the views rely on Init having created them
/// first.
/// </summary>
public class RedHatChapterSys : Singleton<RedHatChapterSys>
{
    //主界面Parth路径
    public const string PATH_PREFAB = "UGUI/Form/System/RedHat/RedHatCommonCanvas";
    /// <summary>
    /// Prefab paths opened by the matching view classes' OpenForm methods; chapters 5, 7 and 9 have
    /// no path constant here.
    /// </summary>
    public const string PREFABPATH_CHAPTER1 = "UGUI/Form/System/RedHat/RedHatOneUIForm";
    public const string PREFABPATH_CHAPTER2 = "UGUI/Form/System/RedHat/RedHatTwoUIForm";
    public const string PREFABPATH_CHAPTER3 = "UGUI/Form/System/RedHat/Chapter3Canvas";
    public const string PREFABPATH_CHAPTER4 = "UGUI/Form/System/RedHat/CanvasFour";
    public const string PREFABPATH_CHAPTER6 = "UGUI/Form/System/RedHat/CanvasSix";
    public const string PREFABPATH_CHAPTER8 = "UGUI/Form/System/RedHat/CanvasEight";
    public const string PREFABPATH_CHAPTER10 = "UGUI/Form/System/RedHat/CanvasTen";
    public const string PREFABPATH_CHAPTER11 = "UGUI/Form/System/RedHat/CanvasEnd";
    public const string PREFABPATH_HANDGUIDE = "UGUI/Form/System/RedHat/RedHatHandGuideUIForm";

    public const string CHAPTER1_Atlas_Path = "UGUI/Atlas/RedHat/RedHatAtlas_02";
    public const string CHAPTER1_IMAGE_CHIZAOFAN = "chifan";
    public const string CHAPTER1_IMAGE_CHIWUFAN = "chiwufan";
    public const string CHAPTER1_IMAGE_FANXUE = "fangxue";
    public const string CHAPTER1_IMAGE_KANSHU = "kanshu";
    public const string CHAPTER1_IMAGE_QICHUANG = "qichuangheshuijiao";
    public const string CHAPTER1_IMAGE_SHUIJIAO = "yishuijiao";
    public const string CHAPTER1_IMAGE_SHANGKE = "shangke";
    public const string CHAPTER1_IMAGE_SHIWAIHUODONG = "shiwaihuodong";
    public const string CHAPTER1_IMAGE_WUXIU = "wuxiu";
    public const string CHAPTER1_IMAGE_XIAWUCHA = "xiawucha";

    /// <summary>
    /// Common canvas opened by Show and reused on later calls; mObjPreBtn and mObjNextBtn are
    /// looked up from it once, when it is first opened.
    /// </summary>
    private UIFormScript mForm;
    private GameObject mObjPreBtn;
    private GameObject mObjNextBtn;

    /// <summary>
    /// Created in Init and kept for the singleton's lifetime; each view keeps the form it opened,
    /// so handlers can close a chapter form only through these same instances.
    /// </summary>
    public RedHatOneView m_redHatOneView;
    public RedHatTwoView m_redHatTwoView;
    public RedHatChapterThreeView m_chapterThreeView;
    public RedHatFourView m_redHatFourView;
    public RedHatSixView m_redHatSixView;
    public RedHatEightView m_redHatEightView;
    public RedHatTenView m_redHatTenView;
    public RedHatElevenView m_redHatElevenView;

    public RedHatHandGuideView m_redHatHandGuideView;


    /// <summary>
    /// Views are created before any listener is registered, so a handler fired after registration
    /// already finds the view it forwards to.
    /// </summary>
    public override void Init()
    {
        base.Init();
        m_chapterThreeView = new RedHatChapterThreeView();
        m_redHatOneView = new RedHatOneView();
        m_redHatTwoView = new RedHatTwoView();
        m_redHatFourView = new RedHatFourView();
        m_redHatSixView = new RedHatSixView();
        m_redHatEightView = new RedHatEightView();
        m_redHatTenView = new RedHatTenView();
        m_redHatElevenView = new RedHatElevenView();
        m_redHatHandGuideView = new RedHatHandGuideView();
        //公用按钮
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatCommon_Back, OnCommon_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatCommon_Pre, OnCommon_Pre);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatCommon_Next, OnCommon_Next);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatCommon_Menu, OnCommon_Menu);

        //刷牙界面
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter2_Toothbrush, OnToothbrush);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter2_Cup, OnCup);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter2_Hydrant, OnHydrant);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter2_BrushingDrag, OnBrushingDrag);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter2_BrushingDragStart, OnBrushingDragStart);

        //第三章
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter3_Onspring, OnSpring);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter3_OnSummer, OnSummer);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter3_OnAutumn, OnAutumn);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter3_OnWinter, OnWinter);

        //第四章
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter4_Onshuitong, Onshuitong);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter4_OnStairs, OnStairs);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter4_OnPulley, OnPulley);
        //第六章
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter6_OnClose, ChapterSixCloseUI);

        //第八章
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter8_OnClose, ChapterEightCloseUI);

        //第十章
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter10_OnTuzi, OnTuzi);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter10_OnYu, OnYu);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter10_OnNiao, OnNiao);
        //第十一章
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter11_OnAgain, OnCommon_Menu);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.RedHatChapter11_OnBack, OnCommon_Back);
    }

    /// <summary>
    /// Every listener added in Init needs a matching removal here with the same event ID and
    /// handler.
    /// </summary>
    public override void UnInit()
    {
        base.UnInit();
        //公用按钮
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatCommon_Back, OnCommon_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatCommon_Pre, OnCommon_Pre);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatCommon_Next, OnCommon_Next);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatCommon_Menu, OnCommon_Menu);

        //刷牙界面
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter2_Toothbrush, OnToothbrush);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter2_Cup, OnCup);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter2_Hydrant, OnHydrant);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter2_BrushingDrag, OnBrushingDrag);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter2_BrushingDragStart, OnBrushingDragStart);

        //第三章
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter3_Onspring, OnSpring);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter3_OnSummer, OnSummer);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter3_OnAutumn, OnAutumn);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter3_OnWinter, OnWinter);

        //第四章
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter4_Onshuitong, Onshuitong);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter4_OnStairs, OnStairs);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter4_OnPulley, OnPulley);

        //第六章
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter6_OnClose, ChapterSixCloseUI);

        //第八章
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter8_OnClose, ChapterEightCloseUI);

        //第十章
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter10_OnTuzi, OnTuzi);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter10_OnYu, OnYu);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter10_OnNiao, OnNiao);
        //第十一章
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter11_OnAgain, OnCommon_Menu);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.RedHatChapter11_OnBack, OnCommon_Back);
    }

    /// <summary>
    /// Opens the common canvas only while mForm is null, then only updates which arrow buttons are
    /// visible. Out-of-range ids fall into the end cases: Show(0) acts like chapter 1 and Show(12)
    /// like chapter 11, while Show(5) leaves both arrows on.
    /// </summary>
    public void Show(int chapterId)
    {
        if (mForm == null)
        {
            mForm = Singleton<UIManager>.GetInstance().OpenForm(PATH_PREFAB, false, true);
            // Button_Up is the previous arrow and Button_Down the next arrow toggled below.
            mObjPreBtn = UITools.FindChild(mForm, "Button_Up");
            mObjNextBtn = UITools.FindChild(mForm, "Button_Down");
        }

        // Chapter numbers run from 1 to 11. Chapter 1 hides the previous button and chapter
        // 11 hides the next button; the other arrow button is always shown.
        if (chapterId <= 1)
        {
            UITools.NewSetActive(mObjPreBtn, false);
            UITools.NewSetActive(mObjNextBtn, true);
        }
        else if (chapterId >= 11)
        {
            UITools.NewSetActive(mObjPreBtn, true);
            UITools.NewSetActive(mObjNextBtn, false);
        }
        else
        {
            UITools.NewSetActive(mObjPreBtn, true);
            UITools.NewSetActive(mObjNextBtn, true);
        }
    }

    /// <summary>
    /// Closes the common canvas only when Show has opened it.
    /// </summary>
    public void CloseView()
    {
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }
    }

    #region 
    //返回
    private void OnCommon_Back(UIEvent uiEvent)
    {

        // The event is sent before the scene call, so the ChapterId read inside is the chapter the
        // user is on when pressing the button.
        EventChaterZhuiHuiXing();
        MonoSingleton<RedHatSceneMgr>.GetInstance().GotoZhiHuiXing();
    }
    //按钮上一章
    void OnCommon_Pre(UIEvent uiEvent)
    {
        // EventChapterSkip reads the current ChapterId, so calling it before LoadChapterPre
        // reports the chapter being left together with the direction.
        EventChapterSkip(false);
        MonoSingleton<RedHatSceneMgr>.GetInstance().LoadChapterPre();
    }
    //按钮下一章
    void OnCommon_Next(UIEvent uiEvent)
    {
        EventChapterSkip(true);
        MonoSingleton<RedHatSceneMgr>.GetInstance().LoadChapterNext();
    }
    //头顶菜单按钮
    private void OnCommon_Menu(UIEvent uiEvent)
    {
        // Sends the menu event, calls BackChapter, then broadcasts HOMESEFE_CONTROL with false to
        // EventRouter listeners.
        EventChapterMenu();
        MonoSingleton<RedHatSceneMgr>.GetInstance().BackChapter();
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_CONTROL", false);
    }
    //头顶菜单按钮点击事件上传
    public void EventChapterMenu()
    {
        // Sends event code 2046 with the chapter as JSON, for example {"chapterNumber":"4"} while
        // in chapter 4.
        string data = CreateJson(MonoSingleton<RedHatSceneMgr>.GetInstance().ChapterId);
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2046, data);
    }
    //进入追会星进入事件
    public void EventChaterZhuiHuiXing()
    {
        // Same payload as the menu event but with code 2037; called by the back handler before
        // GotoZhiHuiXing.
        string data = CreateJson(MonoSingleton<RedHatSceneMgr>.GetInstance().ChapterId);
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2037, data);
    }
    //json拼接对应章节id
    public string CreateJson(int chapterNumber)
    {
        // Builds a one-field LitJson object; the number is stored as a string, so chapter 7
        // serializes as {"chapterNumber":"7"} rather than as a JSON number.
        JsonData data = new JsonData();
        data["chapterNumber"] = chapterNumber.ToString();
        string json;
        json = data.ToJson();
        return json;
    }
    //章节跳转按钮点击事件
    public void EventChapterSkip(bool add)
    {

        // Maps the current chapter and direction to an event code sent with no payload. The codes
        // follow one pattern: next is 2004 + 4 × chapter and previous is one less, so chapter 3
        // sends 2016 for next and 2015 for previous. Chapter 1 sends only its next code (2008) and
        // chapter 11 only its previous code (2047), matching the arrows Show leaves visible; any
        // chapter id outside 1 to 11 sends nothing.
        switch (MonoSingleton<RedHatSceneMgr>.GetInstance().ChapterId)
        {
            case 1:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2008, null);

                }
                break;
            case 2:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2012, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2011, null);
                }
                break;
            case 3:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2016, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2015, null);
                }
                break;
            case 4:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2020, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2019, null);
                }
                break;
            case 5:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2024, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2023, null);
                }
                break;
            case 6:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2028, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2027, null);
                }
                break;
            case 7:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2032, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2031, null);
                }
                break;
            case 8:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2036, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2035, null);
                }
                break;
            case 9:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2040, null);
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2039, null);
                }
                break;
            case 10:
                if (add == true)
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2044, null);
                    
                }
                else
                {
                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2043, null);
                }
                break;
            case 11:
                if (add == false)
                {

                    //点击章节跳转按钮事件
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2047, null);
                }
                break;

        }

    }
    #endregion

    #region 第二章
    //水龙头
    void OnHydrant(UIEvent uiEvent)
    {
        // Chapter two handlers forward each click to m_redHatTwoView through the singleton
        // instance and keep no state of their own.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.OnHydrant();
    }
    //杯子
    void OnCup(UIEvent uiEvent)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.OnCup();
    }
    //牙刷
    void OnToothbrush(UIEvent uiEvent)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.OnToothbrush();
    }
    //刷牙拖拽
    void OnBrushingDrag(UIEvent uiEvent)
    {
        // The drag handlers pass the UIEvent through unchanged to the view's OnDrag and
        // OnBeginDrag.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.OnDrag(uiEvent);
    }
    //刷牙拖拽开始
    void OnBrushingDragStart(UIEvent uiEvent)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.OnBeginDrag(uiEvent);
    }
    #endregion

    #region 第三章
    //春按钮
    public void OnSpring(UIEvent uievent)
    {
        ((RedChapter3)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InSpring();
    }
    //夏按钮
    public void OnSummer(UIEvent uievent)
    {
        ((RedChapter3)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InSummer();
    }
    //秋按钮
    public void OnAutumn(UIEvent uievent)
    {
        ((RedChapter3)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InAutumn();
    }
    //冬按钮
    public void OnWinter(UIEvent uievent)
    {
        ((RedChapter3)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InWinter();
    }
    #endregion

    #region 第四章
    //楼梯梯
    public void OnStairs(UIEvent uievent)
    {
        ((RedChapter4)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InStairs();
    }
    //滑轮
    public void OnPulley(UIEvent uievent)
    {
        ((RedChapter4)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InPulley();
    }
    //水桶
    public void Onshuitong(UIEvent uievent)
    {
        ((RedChapter4)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InShuitong();
    }
    //起点
    public void Onqidian(UIEvent uievent)
    {
        ((RedChapter4)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InQidian();
    }
    #endregion

    #region 第六章
    //第六章关闭白化病当知识卡UI
    public void ChapterSixCloseUI(UIEvent uiEvent)
    {
        // Only the chapter six form closes; the common canvas and the chapter scene are left as
        // they are.
        m_redHatSixView.CloseForm();
    }

    #endregion

    #region 第八章
    //第八章关闭助词当知识卡UI
    public void ChapterEightCloseUI(UIEvent uiEvent)
    {
        // Answers the close button tagged in RedHatEightView.OpenForm by closing that same view's
        // form.
        m_redHatEightView.CloseForm();
    }
    #endregion
    #region 第十章
    /// <summary>
    /// 第十章点击兔子
    /// </summary>
    /// <param name="uievent"></param>
    public void OnTuzi(UIEvent uievent)
    {
        ((RedChapter10)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InTuzi();
        // Runs after the chapter object's InTuzi; the cast above needs the current RedHatSceneMgr
        // chapter to be a RedChapter10, otherwise it throws InvalidCastException before ShineTuZi
        // runs.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTenView.ShineTuZi();
    }
    /// <summary>
    /// 第十章点击小鱼
    /// </summary>
    /// <param name="uievent"></param>
    public void OnYu(UIEvent uievent)
    {
        ((RedChapter10)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InYU();
        // Same order as the rabbit handler: the chapter object reacts first, then ShineYu runs on
        // the chapter ten view.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTenView.ShineYu();
    }
    /// <summary>
    /// 第十章点击小鸟
    /// </summary>
    /// <param name="uievent"></param>
    public void OnNiao(UIEvent uievent)
    {
        ((RedChapter10)(MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter)).InNiao();
        // The chapter object's InNiao runs first, then ShineNiao; a wrong chapter type stops at
        // the cast.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTenView.ShineNiao();
    }
    #endregion
}
//章节3所需要的view
public class RedHatChapterThreeView
{
    //第三章的FormUI
    UIFormScript m_uiForm;

    /// <summary>
    /// Season toggles found in OpenForm; their click event IDs are handled by
    /// RedHatChapterSys.OnSpring and the other season handlers, which call the RedChapter3 object.
    /// </summary>
    GameObject m_SpringTog;
    GameObject m_SummerTog;
    GameObject m_AutumnTog;
    GameObject m_WinterTog;
    public RedHatChapterThreeView()
    {

    }
    /// <summary>
    /// Opens the chapter three canvas and tags each season toggle with a click ID. Transform.Find
    /// returns null for a missing path and GetComponent returns null for a missing component, so
    /// the prefab must contain GameObject_ToggleGroup with all four toggles, each carrying a
    /// UIEventScript, or these lines throw.
    /// </summary>
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(RedHatChapterSys.PREFABPATH_CHAPTER3, false, true);
        //Canvas
        m_SpringTog = m_uiForm.transform.Find("GameObject_ToggleGroup/Toggle_Spring").gameObject;
        m_SummerTog = m_uiForm.transform.Find("GameObject_ToggleGroup/Toggle_Summer").gameObject;
        m_AutumnTog = m_uiForm.transform.Find("GameObject_ToggleGroup/Toggle_Autumn").gameObject;
        m_WinterTog = m_uiForm.transform.Find("GameObject_ToggleGroup/Toggle_Winter").gameObject;
        UIEventScript springEvent = m_SpringTog.GetComponent<UIEventScript>();
        UIEventScript summerEvent = m_SummerTog.GetComponent<UIEventScript>();
        UIEventScript autumnEvent = m_AutumnTog.GetComponent<UIEventScript>();
        UIEventScript winterEvent = m_WinterTog.GetComponent<UIEventScript>();
        springEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter3_Onspring);
        summerEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter3_OnSummer);
        autumnEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter3_OnAutumn);
        winterEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter3_OnWinter);
    }

    /// <summary>
    /// Closes only if OpenForm has run; m_uiForm holds the last form opened.
    /// </summary>
    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
    }
}
//章节8所需要的view
public class RedHatEightView
{
    //第八章的FormUI
    UIFormScript m_uiForm;

    //关闭按钮
    GameObject m_CloseBtn;

    public RedHatEightView()
    {

    }
    /// <summary>
    /// Opens the chapter eight form and tags Bg/Button so a click raises RedHatChapter8_OnClose,
    /// which ChapterEightCloseUI answers by calling CloseForm on this view.
    /// </summary>
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(RedHatChapterSys.PREFABPATH_CHAPTER8, false, true);
        //Canvas
        m_CloseBtn = m_uiForm.transform.Find("Bg/Button").gameObject;
        UIEventScript closeEvent = m_CloseBtn.GetComponent<UIEventScript>();
        closeEvent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter8_OnClose);
    }

    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
    }
}
//章节11视图
public class RedHatElevenView
{
    //第十一章的FormUI
    UIFormScript m_uiForm;
    //关闭按钮
    GameObject m_CloseBtn;
    //重新开始按钮
    GameObject m_AgainBtn;
    public RedHatElevenView()
    {

    }
    /// <summary>
    /// Tags Again and Exit with the chapter 11 IDs; RedHatChapterSys routes them to OnCommon_Menu
    /// and OnCommon_Back, so both buttons send an event code and then leave the chapter.
    /// </summary>
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(RedHatChapterSys.PREFABPATH_CHAPTER11, false, true);
        //Canvas
       
        m_AgainBtn = m_uiForm.transform.Find("Again").gameObject;
        m_CloseBtn = m_uiForm.transform.Find("Exit").gameObject;
        UIEventScript AgainEvent = m_AgainBtn.GetComponent<UIEventScript>();
        AgainEvent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter11_OnAgain);
        UIEventScript closeEvent = m_CloseBtn.GetComponent<UIEventScript>();
        closeEvent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter11_OnBack);
    }

    /// <summary>
    /// Closes the end form only when OpenForm has stored it.
    /// </summary>
    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
    }
}
//章节4的视角
public class RedHatFourView
{
    UIFormScript m_uiForm;
    GameObject m_bucketBtn;
    GameObject m_qidianBtn;
    GameObject m_StairsBtn;
    GameObject m_pulleyBtn;
    public RedHatFourView()
    {
    }
    /// <summary>
    /// Tags the bucket, stairs and pulley buttons under Bg; each click reaches the matching
    /// RedChapter4 method through RedHatChapterSys, the bucket through Chapter4_Onshuitong and
    /// Onshuitong.
    /// </summary>
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(RedHatChapterSys.PREFABPATH_CHAPTER4, false, true);
        //Canvas
        m_bucketBtn = m_uiForm.transform.Find("Bg/Bucket").gameObject;
        m_StairsBtn = m_uiForm.transform.Find("Bg/Stairs").gameObject;
        m_pulleyBtn = m_uiForm.transform.Find("Bg/Pulley").gameObject;
        UIEventScript BucketEvent = m_bucketBtn.GetComponent<UIEventScript>();
        UIEventScript StairsEvent = m_StairsBtn.GetComponent<UIEventScript>();
        UIEventScript PulleyEvent = m_pulleyBtn.GetComponent<UIEventScript>();
        BucketEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter4_Onshuitong);
        StairsEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter4_OnStairs);
        PulleyEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter4_OnPulley);
    }
    /// <summary>
    /// 关闭视角
    /// </summary>
    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
    }
}

/// <summary>
/// Shows two hint animations on one form: a pulsing tap hint and a hand sliding along a drag path.
/// Call OpenForm first, then InitHandGuidePoint or InitHandGuideDrag to place a hint, then the
/// matching Show method; each animation hides itself when its loops finish.
/// </summary>
public class RedHatHandGuideView
{
    private UIFormScript mForm;
    /// <summary>
    /// Drag path ends in the hand's local space, set by InitHandGuideDrag; they stay at zero until
    /// that call.
    /// </summary>
    private Vector2 StartPos = Vector2.zero;
    private Vector2 EndPos = Vector2.zero;

    private GameObject handGuideDrag;
    private GameObject handGuidePoint;
    private bool isFirstDrag;
    /// <summary>
    /// Tweens started by the Show methods; a later Show call overwrites the stored reference.
    /// </summary>
    private Tweener mTweenerPoint;
    private Tweener mTweenerDrag;
    /// <summary>
    /// Scale of the tap hint taken in OpenForm before any tween, put back by CloseHandGuidePoint
    /// after the pulse has shrunk it.
    /// </summary>
    private Vector3 TargetScale;


    public RedHatHandGuideView()
    {
    }
    public void OpenForm()
    {
        // Children are looked up only when the form opened, and the lines below need both
        // HandGuideDrag and HandGuidePoint to exist in the prefab.
        mForm = Singleton<UIManager>.GetInstance().OpenForm(RedHatChapterSys.PREFABPATH_HANDGUIDE, false, true);
        if (mForm != null)
        {
            handGuideDrag = UITools.FindChild(mForm, "HandGuideDrag");
            handGuidePoint = UITools.FindChild(mForm, "HandGuidePoint");
        }
        handGuideDrag.SetActive(false);
        handGuidePoint.SetActive(false);
        TargetScale = handGuidePoint.transform.localScale;
    }

    /// <summary>
    /// Places the tap hint in its parent's local space; it stays hidden until ShowHandGuidePoint.
    /// </summary>
    public void InitHandGuidePoint(Vector3 position)
    {
        handGuidePoint.transform.localPosition = position;
    }
    /// <summary>
    /// Stores the path for ShowHandGuideDrag and moves the hand to its start at once, with z set to
    /// 0, so the first pass begins at startPos.
    /// </summary>
    public void InitHandGuideDrag(Vector2 startPos,Vector2 endPos)
    {
        StartPos = startPos;
        EndPos = endPos;
        handGuideDrag.transform.localPosition = startPos;
    }

    /// <summary>
    /// Hides both hints, then closes the form; the null checks let it run even when the children
    /// were never found.
    /// </summary>
    public void Close()
    {
        if (handGuidePoint != null)
        {
            handGuidePoint.SetActive(false);
        }
        if (handGuideDrag != null)
        {
            handGuideDrag.SetActive(false);
        }
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }
    }

    //引导拖拽
    public void ShowHandGuideDrag()
    {
        handGuideDrag.SetActive(true);
        // Moves from the current position to EndPos in 2 seconds with OutQuad easing and three
        // Restart loops, so the hand snaps back to its start after each pass; after about 6
        // seconds OnComplete hides it through CloseHandGuideDrag.
        mTweenerDrag = handGuideDrag.transform.DOLocalMove(EndPos, 2).SetEase(Ease.OutQuad).SetLoops(3, LoopType.Restart).OnComplete(CloseHandGuideDrag);
    }
    //呼吸灯引导
    public void ShowHandGuidePoint()
    {
        handGuidePoint.SetActive(true);
        // A float DOScale sets all three axes, shrinking the hint to 0.5 over 0.7 seconds.
        mTweenerPoint = handGuidePoint.transform.DOScale(0.5f, 0.7f);
        // Ten Yoyo loops make five shrink and five grow passes, about 7 seconds, ending at the
        // starting scale before CloseHandGuidePoint hides the hint.
        mTweenerPoint.SetLoops(10, LoopType.Yoyo).SetEase(Ease.OutQuad).OnComplete(CloseHandGuidePoint);
    }

    public void CloseHandGuideDrag()
    {
        if (handGuideDrag != null)
        {
            // DOKill(false) stops the transform's tweens without jumping them to their end, so an
            // early call leaves the hand where it is and does not fire OnComplete.
            handGuideDrag.transform.DOKill(false);
            handGuideDrag.SetActive(false);
        }
    }

    public void CloseHandGuidePoint()
    {
        if (handGuidePoint != null)
        {
            handGuidePoint.transform.DOKill(false);
            // Killing the pulse midway can leave the scale anywhere between 0.5 and the original,
            // so the scale taken in OpenForm is put back before hiding.
            handGuidePoint.transform.localScale = TargetScale;
            handGuidePoint.SetActive(false);
        }
    }
}
