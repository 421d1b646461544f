/*
 * Runs a trace puzzle: clicking the scene item with ID 7 opens a form whose widgets 0 to 9 must be
 * entered in order while the left mouse button is held. OnClick registers the Enter and DragStart
 * listeners and tags each widget with its index. The drag handler restarts the trace at widget 0
 * and the enter handler advances m_point; reaching 9 swaps item 7's sprite and schedules two
 * timers. Reverse removes the listeners, cancels those timers and closes the form, and the other
 * overrides only forward to HomeChapter.
 */
using DG.Tweening;
using System.Collections.Generic;
using TableProto;
using UnityEngine;
using UnityEngine.UI;

public class HareTortoiseChapter3 : HomeChapter
{
    /// <summary>
    /// Form opened by clicking item 7; widgets 0 to 9 are the trace points, and widgets 10 and 11
    /// are shown before and after completion.
    /// </summary>
    private UIFormScript m_formWin1;
    private SpriteItem m_spriteItemNiu;
    private string PanelWin1Path = "UGUI/Form/System/HareTortoise/Chapter3/PanelWin1";
    /// <summary>
    /// Last trace point reached in order; starting at -1 lets the enter handler accept widget 0,
    /// since -1 equals 0 - 1.
    /// </summary>
    private int m_point = -1;
    /// <summary>
    /// Timer IDs from the completion step, kept so Reverse can remove them; Show makes a new list
    /// each time.
    /// </summary>
    private List<int> m_timeIDs;
    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        // If more than one item has ID 7, the last one in the list is kept.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].mEntity.ID == 7)
            {
                m_spriteItemNiu = list[i];
            }
        }
    }

    public override void Show()
    {
        base.Show();
        SetOpra(true);
        m_timeIDs = new List<int>();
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
        // IDs 4, 5 and 6 only write a log line.
        if (item.mEntity.ID == 4)
        {
            Debug.Log("播放猫叫声音");
        }
        if (item.mEntity.ID == 5)
        {
            Debug.Log("播放狗叫声音");
        }
        if (item.mEntity.ID == 6)
        {
            Debug.Log("播放鸭子叫声音");
        }
        if (item.mEntity.ID == 7)
        {
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter3_Enter, Btn_TotalEnter_Event);
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter3_Drag, Btn_TotalDrag_Event);
            m_formWin1 = Singleton<UIManager>.GetInstance().OpenForm(PanelWin1Path, false, true);

            m_formWin1.formWidgets[10].CustomSetActive(true);
            m_formWin1.formWidgets[11].CustomSetActive(false);

            if (m_formWin1 != null)
            {
                for (int i = 0; i < 10; i++)
                {
                    // Both events carry the widget index in tag, which the handlers compare with
                    // m_point.
                    m_formWin1.formWidgets[i].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Enter, enUIEventID.HareTortoise_Chapter3_Enter, new stUIEventParams { tag = i });
                    m_formWin1.formWidgets[i].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.DragStart, enUIEventID.HareTortoise_Chapter3_Drag, new stUIEventParams { tag = i });
                }
            }
        }
    }

    public override void Reverse()
    {
        base.Reverse();
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter3_Drag, Btn_TotalDrag_Event);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter3_Enter, Btn_TotalEnter_Event);
        // Removes any completion timer still pending, so its callback does not run after
        // m_formWin1 is cleared below.
        for (int i = 0; i < m_timeIDs.Count; i++)
        {
            Singleton<TimerManager>.GetInstance().RemoveTimer(m_timeIDs[i]);
        }
        Singleton<UIManager>.GetInstance().CloseForm(PanelWin1Path);
        m_formWin1 = null;
    }

    public override void OnFocus(bool focus)
    {
        base.OnFocus(focus);
    }

    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }

    /// <summary>
    /// Accepts widget n only when n - 1 was the last point reached: with m_point at 3, entering
    /// widget 4 sets it to 4, while entering widget 6 only logs and leaves m_point at 3.
    /// </summary>
    private void Btn_TotalEnter_Event(UIEvent uIEvent)
    {
        // Passing over a widget without the left button held is ignored.
        if (!Input.GetMouseButton(0))
        {
            return;
        }
        Debug.Log(uIEvent.eventParams.tag);
        if (m_point == uIEvent.eventParams.tag - 1)
        {
            m_point = uIEvent.eventParams.tag;
            // Reaching point 9, the last, completes the trace, so the listeners are removed before the win
            // sequence starts and it cannot fire twice.
            if (m_point == 9)
            {
                Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter3_Drag, Btn_TotalDrag_Event);
                Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter3_Enter, Btn_TotalEnter_Event);
                // The row at index 7 of chapter 3's table gives the path and name of item 7's new
                // sprite.
                sprite_info spriteinfo = GameDataMgr.haretortoiseChapterMapDatabin[3].GetDataByIndex(7);
                string path = spriteinfo.path + spriteinfo.name;
                m_spriteItemNiu.SetTagetSprite(path);
                // The timer started with 1000 swaps widget 10 for widget 11, and the one started
                // with 3000 closes the form.
                int time = Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, (num) =>
                {
                    m_formWin1.formWidgets[10].CustomSetActive(false);
                    m_formWin1.formWidgets[11].CustomSetActive(true);
                });
                m_timeIDs.Add(time);
                time = Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, (num) =>
                {
                    Singleton<UIManager>.GetInstance().CloseForm(PanelWin1Path);
                });
                m_timeIDs.Add(time);
            }
        }
        else
        {
            Debug.Log("连接失败");
        }
    }

    /// <summary>
    /// A drag that starts on widget 0 restarts the trace, so the next accepted point is 1; drags
    /// from other widgets change nothing.
    /// </summary>
    private void Btn_TotalDrag_Event(UIEvent uIEvent)
    {
        if (uIEvent.eventParams.tag == 0)
        {
            m_point = 0;
        }
    }
}
