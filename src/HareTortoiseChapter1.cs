/*
 * Runs a two-page interactive scene. Page 0 is the list handed to Init; timers in Show reveal the
 * "lianxiang(Clone)" object and a hand guide. Clicking that object recycles page 0 and, 3000 ms
 * later, spawns page 1 from databin rows whose is_show is 1. Once every spawned part has raised
 * Scene_Resource_End, a click on one of four leg objects plays Jump and then opens an interaction
 * form with three drag sources. Dropping the widget at index 5 onto "gugui_1(Clone)" swaps the
 * icon for the walking model. m_page, totalMap and the load counter tie these steps together.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class HareTortoiseChapter1 : HomeChapter
{
    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        m_page = 0;
        m_cachePage = 0;
        // Page 0 is stored as the caller's list object itself, so removals from it during
        // recycling change that same list.
        totalMap = new Dictionary<int, List<SpriteItem>>();
        totalMap.Add(m_page, list);  

        // Every item is scanned, and the last one named "lianxiang(Clone)" is kept; it stays
        // hidden until the Show timer turns it on.
        for(int i = 0; i < list.Count; i++)
        {
            if (string.Equals(list[i].name, "lianxiang(Clone)"))
            {
                m_fancyGame = list[i].gameObject;
                m_fancyGame.SetActive(false);
            }
        }
    }

    public override void Show()
    {
        base.Show();

        // Resets both page indices and the load counter to their starting values before the timers
        // are armed.
        m_page = 0;
        m_cachePage = 0;
        m_loadResoueceCount = 0;

        SetOpra(true);
        Debug.Log("在一个星期六的上午，小矮人在家，突然听到收音机里播放了一则新闻，让他大吃一惊。");

        // Both timers use the same 2000 ms delay, so the broadcast log and the reveal of the
        // clickable object with its hand guide point happen together.
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, (int e) =>
        {
            Debug.Log("智慧星电视台为您播放一则新闻，昨天在智慧森林举办的龟兔赛跑中，乌龟赢了兔子，取得了最后的胜利。（此为收音机里传来广播的声音 ）");
        }
        );

        //gudeview
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, (int e) =>
        {
            m_fancyGame.SetActive(true);

            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.OpenForm(HareTortoiseSceneMgr.GetInstance().PanelHandGuideViewPath);
            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.InitHandGuidePoint(new Vector3(550, 100, 0));
            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.ShowHandGuidePoint();
        }
        );
    }

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    public override void OnDrag(SpriteItem item)
    {
        base.OnDrag(item);
    }

    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
    }

    public override void OnCollider(SpriteItem item)
    {
        base.OnCollider(item);
    }

    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);

        // The click counts only on page 0 and only for the object kept in m_fancyGame, matched by
        // name; on later pages the click gets only the base handling.
        if (m_page == 0 && string.Equals(item.name, m_fancyGame.name))
        {
            // 进入找兔子和乌龟页面
            OnGotoTuziWuGuiPage();

            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.CloseHandGuidePoint();
        }
    }

    public override void Reverse()
    {
        base.Reverse();
        // Closing the interaction form here also detaches the three drag-event listeners added in
        // OpenPanelInteraction.
        ClosePanelInteraction();
    }

    public override void OnFocus(bool focus)
    {
        base.OnFocus(focus);
    }

    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }

    public void OnGotoTuziWuGuiPage()
    {
        // The page number advances at once, while the new page's items appear only after the timer
        // below; during that gap m_page already reads 1, so OnClick no longer reacts.
        m_page++;

        if (totalMap.ContainsKey(m_cachePage))
        {
            // This walks back to front, so if a Reverse callback removes its item at once, the
            // earlier indices stay valid. The callbacks hold the old page's list, as its map entry
            // is removed before they run.
            List<SpriteItem> cachePageItems = totalMap[m_cachePage];
            for (int i = cachePageItems.Count - 1; i >= 0; i--)
            {
                cachePageItems[i].Reverse((SpriteItem e) =>
                    {
                        cachePageItems.Remove(e);
                        Singleton<GameObjectPool>.GetInstance().RecycleGameObject(e.gameObject);
                    }
                );
            }

            totalMap.Remove(m_cachePage);
        }

        // After 3000 ms the new page gets an empty list in totalMap, each table row is offered to
        // ExecuteGotoNextPage, and m_cachePage catches up so the next page change recycles this
        // page. The listener is added after Accept, so the counter already holds the full number
        // of spawned parts when counting starts.
        Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, (int e) =>
        {
            m_loadResoueceCount = 0;

            totalMap.Add(m_page, new List<SpriteItem>());
            DatabinTable<TableProto.sprite_info_ARRAY, TableProto.sprite_info> table = GameDataMgr.haretortoiseChapterMapDatabin[1];

            table.Accept(ExecuteGotoNextPage);

            m_cachePage = m_page;

            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Scene_Resource_End, EventLoadOnceResourceFinsh);
        }
        );
    }

    private void ExecuteGotoNextPage(TableProto.sprite_info info)
    {
        // Only rows whose is_show equals the current page are spawned, and each spawned row adds
        // one event to wait for; five matching rows mean five Scene_Resource_End events before the
        // guide appears.
        if(info.is_show == m_page)
        {
            SpriteItem spriteItem = HareTortoiseSceneMgr.GetInstance().AddScenePart(info.ID);

            // IDs 24, 25 and 27 are kept for later steps: 24's animation loops Ide, 25's object is
            // hidden on success, and 27's object loops walk but stays inactive until the shell
            // drop.
            if (info.ID == 24) // 大兔子
            {
                m_redTuziAnimationAdapter = new AnimationAdapter(spriteItem.GetComponent<Animation>());
                m_redTuziAnimationAdapter.PlayAnimation("Ide", 0.0f, true);
            }

            if (info.ID == 25) // 龟Icon
            {
                m_wuguiIconGame = spriteItem.gameObject;
            }

            if (info.ID == 27) // 龟动画
            {
                m_wuguiModelGame = spriteItem.gameObject;

                m_wuguiAnimationAdapter = new AnimationAdapter(spriteItem.GetComponent<Animation>());
                m_wuguiAnimationAdapter.PlayAnimation("walk", 0.0f, true);

                m_wuguiModelGame.CustomSetActive(false);
            }

            m_loadResoueceCount++;
        }
    }

    // 加载了一个资源结束
    private void EventLoadOnceResourceFinsh(UIEvent uIEvent)
    {
        // Each Scene_Resource_End lowers the counter; only the event that brings it to exactly 0
        // removes this listener, places the hand guide and arms the screen-click handler.
        m_loadResoueceCount--;

        if(m_loadResoueceCount == 0)
        {
            Debug.Log("小朋友们，你们有没有发现兔子前腿和后腿不是一样长哦？那么我们来比一比吧。");

            Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Scene_Resource_End, EventLoadOnceResourceFinsh);

            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.OpenForm(HareTortoiseSceneMgr.GetInstance().PanelHandGuideViewPath);
            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.InitHandGuidePoint(new Vector3(-260, 0, 0));
            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.ShowHandGuidePoint();

            Singleton<EventRouter>.GetInstance().AddEventHandler<GameObject>("TOTAL_SCREENCLICKRAY", Total_ScreenClickRayEvent);
        }
    }

    private void OpenPanelInteraction()
    {
        m_formInteraction = Singleton<UIManager>.GetInstance().OpenForm(PanelInteractionPath, false, true);

        // Widgets 3, 4 and 5 are the dragged images, hidden until a drag starts; widgets 0, 1 and
        // 2 are the drag sources, and each one's tag is the index of the image it moves.
        GameObjectExtension.CustomSetActive(m_formInteraction.formWidgets[3], false);
        GameObjectExtension.CustomSetActive(m_formInteraction.formWidgets[4], false);
        GameObjectExtension.CustomSetActive(m_formInteraction.formWidgets[5], false);

        m_formInteraction.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragStart, enUIEventID.HareTortoise_Chapter1_KeDragStart, (new stUIEventParams { tag = 3 }));
        m_formInteraction.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Drag, enUIEventID.HareTortoise_Chapter1_KeDraging, (new stUIEventParams { tag = 3 }));
        m_formInteraction.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragEnd, enUIEventID.HareTortoise_Chapter1_KeDragEnd, (new stUIEventParams { tag = 3 }));

        m_formInteraction.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragStart, enUIEventID.HareTortoise_Chapter1_KeDragStart, (new stUIEventParams { tag = 4 }));
        m_formInteraction.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Drag, enUIEventID.HareTortoise_Chapter1_KeDraging, (new stUIEventParams { tag = 4 }));
        m_formInteraction.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragEnd, enUIEventID.HareTortoise_Chapter1_KeDragEnd, (new stUIEventParams { tag = 4 }));

        m_formInteraction.formWidgets[2].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragStart, enUIEventID.HareTortoise_Chapter1_KeDragStart, (new stUIEventParams { tag = 5 }));
        m_formInteraction.formWidgets[2].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Drag, enUIEventID.HareTortoise_Chapter1_KeDraging, (new stUIEventParams { tag = 5 }));
        m_formInteraction.formWidgets[2].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragEnd, enUIEventID.HareTortoise_Chapter1_KeDragEnd, (new stUIEventParams { tag = 5 }));

        // The same three listeners are removed in ClosePanelInteraction.
        UIEventManager UIEvtMgr = Singleton<UIEventManager>.GetInstance();
        UIEvtMgr.AddUIEventListener(enUIEventID.HareTortoise_Chapter1_KeDragStart, Btn_Ke_DragStartEvent);
        UIEvtMgr.AddUIEventListener(enUIEventID.HareTortoise_Chapter1_KeDraging, Btn_Ke_DragingEvent);
        UIEvtMgr.AddUIEventListener(enUIEventID.HareTortoise_Chapter1_KeDragEnd, Btn_Ke_DragEndEvent);

        HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.OpenForm(HareTortoiseSceneMgr.GetInstance().PanelHandGuideViewPath);
        HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.InitHandGuideDrag(new Vector2(-150, -400), new Vector2(275, -105));
        HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.ShowHandGuideDrag();
    }

    private void ClosePanelInteraction()
    {
        Singleton<UIManager>.GetInstance().CloseForm(PanelInteractionPath);

        UIEventManager UIEvtMgr = Singleton<UIEventManager>.GetInstance();
        UIEvtMgr.RemoveUIEventListener(enUIEventID.HareTortoise_Chapter1_KeDragStart, Btn_Ke_DragStartEvent);
        UIEvtMgr.RemoveUIEventListener(enUIEventID.HareTortoise_Chapter1_KeDraging, Btn_Ke_DragingEvent);
        UIEvtMgr.RemoveUIEventListener(enUIEventID.HareTortoise_Chapter1_KeDragEnd, Btn_Ke_DragEndEvent);
    }

    private void Btn_Ke_DragStartEvent(UIEvent uIEvent)
    {
        // Sends false on HOMESEFE_CONTROL while dragging; Ke_DragEnd sends true to undo it.
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);

        HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.CloseHandGuideDrag();

        // Hides any image left from an earlier drag before switching to the one indexed by the
        // event tag; tag 4 shows formWidgets[4].
        if(m_dragGame != null)
        {
            m_dragGame.gameObject.CustomSetActive(false);
        }

        m_dragGame = m_formInteraction.formWidgets[(int)uIEvent.eventParams.tag];
        m_dragGame.gameObject.CustomSetActive(true);

        Ke_Draging();

        // The drag-ray handler is added on every drag start and removes itself after its first
        // non-null hit, so each drag gets one drop check.
        Singleton<EventRouter>.GetInstance().AddEventHandler<GameObject>("TOTAL_SCREENDRAGRAY", Total_ScreenDragRayEvent);
    }

    private void Btn_Ke_DragingEvent(UIEvent uIEvent)
    {
        Ke_Draging();
    }

    private void Btn_Ke_DragEndEvent(UIEvent uIEvent)
    {
        Ke_DragEnd();
    }

    private void Total_ScreenClickRayEvent(GameObject game)
    {
        // A null hit returns early and leaves the handler registered for the next click.
        if (game == null)
            return;

        if (
            string.Equals(game.name, "Right1") || // 右前腿
            string.Equals(game.name, "Right2") || // 右后腿
            string.Equals(game.name, "Left1") ||  // 左前腿
            string.Equals(game.name, "Left2")     // 左后腿
           )
        {
            // Any of the four leg names leads to the same result: Jump plays once, the click
            // handler and hand guide are removed so it cannot repeat, and the form opens after the
            // returned animation length.
            float time = m_redTuziAnimationAdapter.PlayAnimation("Jump", 0.0f);

            Singleton<EventRouter>.GetInstance().RemoveEventHandler<GameObject>("TOTAL_SCREENCLICKRAY", Total_ScreenClickRayEvent);

            HareTortoiseSceneMgr.GetInstance().chapterHandGuideView.Close();

            Debug.Log("兔子后腿比前腿长，而且后腿的肌肉比较发达，而兔子奔跑的时候主要靠后腿蹬地，前腿辅助，所以跑起来会比较快。");

            // The returned length is multiplied by 1000 for the timer; 1.2 gives a 1200 ms delay
            // before the interaction form opens and Ide loops again.
            Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1000), 1, (int e) =>
                {                   
                    OpenPanelInteraction();

                    Debug.Log("小朋友们，乌龟的壳不见了，我们帮他找一找吧。");

                    m_redTuziAnimationAdapter.PlayAnimation("Ide", 0.0f, true);
                }
                
            );
        }
    }

    private void Total_ScreenDragRayEvent(GameObject game)
    {
        if (game == null)
            return;

        // Drops are checked only on page 1, where the icon and model fields have been set.
        if (m_page != 1)
            return;

        // Success needs both a hit object named "gugui_1(Clone)" and the dragged image being
        // formWidgets[5]; dropping the images at index 3 or 4 on it changes nothing.
        if (string.Equals(game.name, "gugui_1(Clone)") && string.Equals(m_dragGame.name, m_formInteraction.formWidgets[5].name) )
        {
            // 隐藏图标
            m_wuguiIconGame.CustomSetActive(false);

            // 显示真龟模型
            m_wuguiModelGame.CustomSetActive(true);

            // 播放真龟动画
            m_wuguiAnimationAdapter.PlayAnimation("walk", 0.0f, true);

            Ke_DragEnd();

            ClosePanelInteraction();

            Debug.Log("小朋友们，因为乌龟有了重重的壳，所以才会爬的很慢哦，你们明白了吗？");
        }

        // Removed after every non-null hit, whether it matched or not; the next drag start adds it
        // back.
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<GameObject>("TOTAL_SCREENDRAGRAY", Total_ScreenDragRayEvent);
    }

    private void Ke_Draging()
    {
        if (m_dragGame == null)
            return;

        Vector2 pos;
        // Converts the mouse position into the form canvas's local space through the form camera
        // and places the dragged image there, so it follows the pointer.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(m_formInteraction.gameObject.GetComponent<Canvas>().transform as RectTransform, Input.mousePosition, Singleton<UIManager>.instance.formCamera, out pos);

        m_dragGame.gameObject.transform.localPosition = pos;
    }

    private void Ke_DragEnd()
    {
        // The null check means that after a successful drop has already cleared m_dragGame, a
        // later call only repeats the broadcast.
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", true);

        if (m_dragGame != null)
        {
            m_dragGame.gameObject.CustomSetActive(false);
            m_dragGame = null;
        }
    }

    /// <summary>
    /// Maps a page number to that page's items; only the entry at m_cachePage is recycled on a page
    /// change.
    /// </summary>
    private Dictionary<int, List<SpriteItem>> totalMap;

    private GameObject m_fancyGame;

    private GameObject m_wuguiIconGame;

    private GameObject m_wuguiModelGame;

    private AnimationAdapter m_wuguiAnimationAdapter;

    /// <summary>
    /// Trails m_page until the load timer fires, and names the page whose items the next page
    /// change recycles.
    /// </summary>
    private int m_cachePage;

    private int m_page;

    /// <summary>
    /// Number of spawned parts still awaiting a Scene_Resource_End event.
    /// </summary>
    private int m_loadResoueceCount;

    private AnimationAdapter m_redTuziAnimationAdapter;

    private string PanelInteractionPath = "UGUI/Form/System/HareTortoise/Chapter1/PanelInteraction";

    private UIFormScript m_formInteraction;

    /// <summary>
    /// The image widget moved by the current drag, or null between drags.
    /// </summary>
    private GameObject m_dragGame;
}
