/*
 * Creates the views for the home-safety chapters and routes UI events from UIEventManager to them,
 * and also handles the shared chapter navigation panel. Init builds the views and registers a
 * fixed set of chapter 1, 2 and 10 listeners, and UnInit removes the same set. The navigation
 * panel has its own listener lifecycle: UpdateCommon opens it, registers the Back/Pre/Next/Menu
 * listeners and chooses which arrows show, and CloseCommonView removes those listeners. Each
 * navigation handler first sends an analytics event through GameDataCenter, tagged with
 * HomeSafeSceneMgr's current ChapterId, and then asks the scene manager to move. Drag helpers pass
 * pointer positions to a separate drag item view.
 */
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class ChapterSystem : Singleton<ChapterSystem>
{
    /// <summary>
    /// Prefab paths for the common panel, the per-chapter forms and two character prefabs. They are
    /// public constants, so other code can refer to each resource by one name.
    /// </summary>
    public const string PREFABPATH_COMMON = "UGUI/Form/System/HomeSafe/Canvas0";
    public const string PREFABPATH_HANDGUIDE = "UGUI/Form/System/HomeSafe/HandGuideUIForm";
    public const string PREFABPATH_CHAPTER2 = "UGUI/Form/System/HomeSafe/ChapterTwoUIForm";
    public const string PREFABPATH_CHAPTER1 = "UGUI/Form/System/HomeSafe/ChapterOneUIForm";
    public const string PREFABPATH_CATEYE = "UGUI/Form/System/HomeSafe/CatEyeUIForm";
    public const string HOMESAFE_DRAG_ITEM_FORM = "NoAssetBundle/HomeSafeDragUIFrom";
    public const string PREFABPATH_QIQI = "Scenes/HomeSafe/Charater/Qiqi";
    public const string PREFABPATH_LILI = "Scenes/HomeSafe/Charater/Lili";

    public const string PREFABPATH_CHAPTER6_EATANI = "UGUI/Form/System/HomeSafe/CanvasSixEatAni";
    public const string PREFABPATH_CHAPTER10 = "UGUI/Form/System/HomeSafe/ChapterTenUIForm";
    #region ExtraUIBind

    #endregion
    /// <summary>
    /// Created lazily by OpenCommonView or UpdateCommon, so it stays null until one of them runs;
    /// CloseCommonView checks for that.
    /// </summary>
    private ChapterCommonView mCommView;
    /// <summary>
    /// These view fields are assigned once in Init and are public, so other code can reach them
    /// through the singleton. The drag helpers and event handlers below expect Init to have run
    /// first.
    /// </summary>
    public HomeSafeDragItemView m_homeSafeDragItemView;
    public ChapterTwoView m_chapterTwoView;
    public ChapterOneView m_chapterOneView;
    public ChapterTwoCatEyeView m_chapterTwoCatEyeView;
    public ChapterHandGuideView m_chapterHandGuideView;
    public ChapterSixEatAniView m_chapterSixEatAniView;
    public ChapterTenView m_chapterTenView;
    /// <summary>
    /// Creates the views before registering any listener, so a handler that fires never finds a
    /// null view field. Every listener added here has a matching RemoveUIEventListener in UnInit: 5
    /// for chapter 2, 3 for chapter 1 and 7 for chapter 10. A new event id needs an entry in both
    /// places.
    /// </summary>
    public override void Init()
    {
        base.Init();

        m_chapterTwoView = new ChapterTwoView();
        m_chapterOneView = new ChapterOneView();
        m_chapterTwoCatEyeView = new ChapterTwoCatEyeView();
        m_homeSafeDragItemView = new HomeSafeDragItemView();
        m_chapterHandGuideView = new ChapterHandGuideView();
        m_chapterSixEatAniView = new ChapterSixEatAniView();
        m_chapterTenView = new ChapterTenView();
    
        // Chapter 2 group: the back button, the cat-eye view, the two phone calls and the door.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter2_Back, OnUIBack);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter2_CatEye, OnCatEye);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter2_CallParent, OnCallParent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter2_CallPolice, OnCallPolice);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter2_OpenDoor, OnOpenDoor);

        // Chapter 1 group: each id triggers one character's entrance in the chapter one view.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter1_Qi, OnQiQi);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter1_LiLi, OnLiLi);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter1_DaHuiLang, OnDaHuiLang);

        // Chapter 10 group: three item clicks, the return button and the three stages of a drag.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_Basin, OnBasin);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_Extinguisher, OnExtinguisher);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_Car, OnCar);

        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_Return, Return_OnClick);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_ComDragStart, Chapter10_ComDragStart);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_ComOnDrag, Chapter10_ComOnDrag);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter10_ComDragEnd, Chapter10_ComDragEnd);
    }

    /// <summary>
    /// Removes exactly the 15 listeners that Init added, using the same handler methods. The
    /// ChapterCommon listeners are not handled here; only CloseCommonView removes them.
    /// </summary>
    public override void UnInit()
    {
        base.UnInit();

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter2_Back, OnUIBack);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter2_CatEye, OnCatEye);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter2_CallParent, OnCallParent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter2_CallPolice, OnCallPolice);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter2_OpenDoor, OnOpenDoor);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter1_Qi, OnQiQi);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter1_LiLi, OnLiLi);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter1_DaHuiLang, OnDaHuiLang);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_Basin, OnBasin);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_Extinguisher, OnExtinguisher);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_Car, OnCar);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_Return, Return_OnClick);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_ComDragStart, Chapter10_ComDragStart);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_ComOnDrag, Chapter10_ComOnDrag);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter10_ComDragEnd, Chapter10_ComDragEnd);
    }
    /// <summary>
    /// Opens the panel but registers no ChapterCommon listeners and changes no arrows. Until
    /// UpdateCommon runs, its buttons do not reach this class.
    /// </summary>
    public void OpenCommonView()
    {
        if (mCommView == null)
        {
            mCommView = new ChapterCommonView();
        }
        mCommView.Open();
    }

    /// <summary>
    /// Removes the four navigation listeners before closing the view. It still works if the view
    /// was never created: the removals run and the null check skips Close.
    /// </summary>
    public void CloseCommonView()
    {
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Back, OnCommon_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Pre, OnCommon_Pre);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Next, OnCommon_Next);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.ChapterCommon_Menu, OnCommon_Menu);
        if (mCommView != null) {
            mCommView.Close();
        }
    }

    /// <summary>
    /// Opens the panel, hooks up its buttons, then picks the visible arrows from chapterId. 1 or
    /// lower calls HideLeft, 11 or higher calls HideRight, and 2 to 10 calls ShowAll. For example,
    /// chapter 1 hides the left side, and chapter 11 or 12 hides the right side. These limits match
    /// EventChapterSkip, which logs no backward move from chapter 1 and no forward move from
    /// chapter 11.
    /// </summary>
    public void UpdateCommon(int chapterId)
    {
        if (mCommView == null)
        {
            mCommView = new ChapterCommonView();
        }
        mCommView.Open();
        // The ChapterCommon ids are shared with the hare-and-tortoise suspend panel, so they are
        // heard only while this view is open; CloseCommonView removes them.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Back, OnCommon_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Pre, OnCommon_Pre);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Next, OnCommon_Next);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.ChapterCommon_Menu, OnCommon_Menu);
        // Only one branch runs per call, so at most one side is hidden by this method.
        if (chapterId <= 1)
        {
            mCommView.HideLeft();
        }
        else if (chapterId >= 11)
        {
            mCommView.HideRight();
        }
        else
        {
            mCommView.ShowAll();
        }
    }
    #region 打开弹出窗口

    /// <summary>
    /// Closes the chapter 10 form, stops the other sounds, then resets the chapter 10 scene. The
    /// reset goes through the scene manager's current chapter cast to HomeChapter10, so this
    /// handler expects chapter 10 to be the loaded chapter.
    /// </summary>
    private void Return_OnClick(UIEvent uiEvent)
    {
        m_chapterTenView.CloseUIForm();
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter10).ReurntReset();
    }
    #endregion

    #region 公共点击


    /// <summary>
    /// 返回智慧星
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCommon_Back(UIEvent uiEvent)
    {
        // The analytics call reads ChapterId, so it runs before the scene manager is asked to
        // navigate.
        EventChaterZhuiHuiXing();
        // Closing also removes the ChapterCommon listeners, so the shared ids stop reaching this
        // class once the player has left the chapters.
        CloseCommonView();
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().GotoZhiHuiXing();
    }

    /// <summary>
    /// pre
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCommon_Pre(UIEvent uiEvent)
    {
        // Logs a backward move from the current chapter before loading the previous one. The panel
        // and its listeners stay in place for the next chapter.
        EventChapterSkip(false);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterPre();
    }

    /// <summary>
    /// next
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCommon_Next(UIEvent uiEvent)
    {
        // Same as Pre but forward: the transition event is chosen from the chapter being left.
        EventChapterSkip(true);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterNext();
    }

    /// <summary>
    /// 菜单
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCommon_Menu(UIEvent uiEvent)
    {
        // Logs the menu click first, then returns to the chapter menu and broadcasts
        // HOMESEFE_CONTROL with false. The common view is not closed on this path.
        EventChapterMenu();

        MonoSingleton<HomeSafeSceneMgr>.GetInstance().BackChapter();
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);
    }
    #endregion

    #region 埋点

    public void EventChapterMenu()
    {
        // The payload is the current chapter number built by CreateJson, sent under the menu-click
        // event id.
        string param = CreateJson(MonoSingleton<HomeSafeSceneMgr>.GetInstance().ChapterId);
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.CHARTER_MENU_CLICK, param);
    }

    public void EventChaterZhuiHuiXing()
    {
        // Same payload as EventChapterMenu, sent under the go-back event id instead.
        string param = CreateJson(MonoSingleton<HomeSafeSceneMgr>.GetInstance().ChapterId);
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.CHARTER_GOBACK_CLICK, param);
    }

    /// <summary>
    /// 创建埋点参数json
    /// </summary>
    /// <param name="chapterNumber"></param>
    /// <returns></returns>
    public string CreateJson(int chapterNumber)
    {
        // Builds a one-key object whose value is the chapter number as a string; chapter 3 gives
        // {"chapterNumber":"3"}.
        JsonData dataRLJ = new JsonData();
        dataRLJ["chapterNumber"] = chapterNumber.ToString();

        string jsonStr = dataRLJ.ToJson();

        return jsonStr;
    }

    /// <summary>
    /// Maps the current ChapterId and direction to one transition event with a null payload. For
    /// example, chapter 4 with add true sends FOUR2FIVE, and with add false sends FOUR2THREE.
    /// Chapter 1 going back, chapter 11 going forward and any id outside 1 to 11 send nothing.
    /// ChapterId is read at call time, so callers must log before loading another chapter.
    /// </summary>
    public void EventChapterSkip(bool add)
    {
        switch (MonoSingleton<HomeSafeSceneMgr>.GetInstance().ChapterId)
        {
            // Chapter 1 has only a forward event; going back from it is not logged.
            case 1:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.ONE2TWO, null);
                }               
                break;
            case 2:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.TWO2THREE, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.TWO2ONE, null);
                }
                break;
            case 3:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.THREE2FOUR, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.THREE2TWO, null);
                }
                break;
            case 4:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.FOUR2FIVE, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.FOUR2THREE, null);
                }
                break;
            case 5:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.FIVE2SIX, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.FIVE2FOUR, null);
                }
                break;
            case 6:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.SIX2SEVEN, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.SIX2FIVE, null);
                }
                break;
            case 7:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.SEVEN2EIGHT, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.SEVEN2SIX, null);
                }
                break;
            case 8:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.EIGHT2NINE, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.EIGHT2SEVEN, null);
                }
                break;
            case 9:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.NINE2TEN, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.NINE2EIGHT, null);
                }
                break;
            case 10:
                if (add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.TEN2ELEVEN, null);
                }
                else
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.TEN2NINE, null);
                }
                break;
            // Chapter 11 has only a backward event; going forward from it is not logged.
            case 11:
                if (!add)
                {
                    Singleton<GameDataCenter>.GetInstance().ResquestUseEvent((int)EventType.ELEVEN2TEN, null);
                }
                break;
            default:
                break;
        }
    }
    #endregion

    #region 拖动来自其他view的ui 放在主UI里时 不会被裁剪掉

    /// <summary>
    /// 打开拖动道具界面
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="pos"></param>
    public void OpenDragItemUIForm(Sprite sprite, Vector3 pos)
    {
        // The three drag helpers are called in sequence: open the form with the sprite at the
        // start position, move it on each drag update, then end the drag at the final position.
        // Each one returns silently if the view was never created, that is, before Init.
        if (m_homeSafeDragItemView == null)
        {
            return;
        }
        m_homeSafeDragItemView.OpenForm(sprite, pos);
    }

    public void OnDragUIForm(Vector3 pos)
    {
        if (m_homeSafeDragItemView == null)
        {
            return;
        }
        m_homeSafeDragItemView.Drag(pos);
    }

    public void DragEndUIForm(Vector3 pos)
    {
        if (m_homeSafeDragItemView == null)
        {
            return;
        }
        m_homeSafeDragItemView.DragEnd(pos);
    }
    #endregion

    #region 第二章 打电话界面
    /// <summary>
    /// Closes the form that OnCatEye opens.
    /// </summary>
    private void OnUIBack(UIEvent uiEvent)
    {
        m_chapterTwoView.CloseUIForm();
    }

    /// <summary>
    /// 打电话报警
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCallPolice(UIEvent uiEvent)
    {
        // The three Chapter2 handlers below each forward one button press to the chapter two view,
        // which updates itself for that choice.
        m_chapterTwoView.RefreshPolice();
    }

    /// <summary>
    /// 打电话给家长
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCallParent(UIEvent uiEvent)
    {
        m_chapterTwoView.RefreshParent();
    }

    /// <summary>
    /// 点击门 开门出去
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnOpenDoor(UIEvent uiEvent)
    {
        m_chapterTwoView.RefreshOpenDoor();
    }

    /// <summary>
    /// 1章启启飞进来
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnQiQi(UIEvent uiEvent)
    {
        // The chapter 1 handlers each forward one click to the matching entrance in the chapter
        // one view.
        m_chapterOneView.QiQiCome();
    }

    /// <summary>
    /// 1章离离飞进来
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnLiLi(UIEvent uiEvent)
    {
        m_chapterOneView.LiLiCome();
    }

    /// <summary>
    /// 1章大灰狼紧追过来
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnDaHuiLang(UIEvent uiEvent)
    {
        m_chapterOneView.DaHuiLangCome();
    }

    /// <summary>
    /// 猫眼望远镜
    /// </summary>
    /// <param name="uiEvent"></param>
    private void OnCatEye(UIEvent uiEvent)
    {
        // Stops other sounds and removes the hand-guide pointer before showing the form. It opens
        // m_chapterTwoView's form, not m_chapterTwoCatEyeView's, and OnUIBack closes that same
        // form.
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuidePoint();
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoView.OpenForm();
    }

    private void OnCar(UIEvent uiEvent)
    {
        // The chapter 10 handlers reach their view through the ChapterSystem singleton instead of
        // the field on this instance.
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.RefreshCar();
    }

    private void OnExtinguisher(UIEvent uiEvent)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.RefreshExtinguisher();
    }

    private void OnBasin(UIEvent uiEvent)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.RefreshBasin();
    }

    /// <summary>
    /// Each drag handler passes the whole UIEvent to the chapter ten view, which reads the pointer
    /// data itself. The view receives start, then drag updates, then end, in the order the UI
    /// raises them.
    /// </summary>
    private void Chapter10_ComDragStart(UIEvent uiEvent)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.Chapter10_ComDragStart(uiEvent);
    }
    private void Chapter10_ComOnDrag(UIEvent uiEvent)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.Chapter10_ComOnDrag(uiEvent);
    }

    private void Chapter10_ComDragEnd(UIEvent uiEvent)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.Chapter10_ComDragEnd(uiEvent);
    }
    #endregion
}
