/*
 * Runs this chapter as a timed chain of UI panels: Show opens PanelWin1, then a timer replaces it
 * with the Friday/Saturday question in PanelWin2, and a Friday click opens PanelWin3. In PanelWin3
 * the buttons One, Two and Three only work in that order, because each handler removes its own
 * listener and registers the next one's. Together they fly apples 0, 1–2 and 3–5 away and rewrite
 * the equation text from 6-1=5 through 5-2=3 to 3-3=0. Init supplies the apples and the Friday
 * handler caches the panel. Every timer id is kept so Reverse can cancel pending callbacks, close
 * all three panels and drop every listener.
 */
using LitJson;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// 龟兔赛跑第二章
/// </summary>
public class HareTortoiseChapter2 : HomeChapter
{
    private string PanelWin1Path = "UGUI/Form/System/HareTortoise/Chapter2/PanelWin1";  //小朋友，想知道昨天发生了什么吗？...
    private string PanelWin2Path = "UGUI/Form/System/HareTortoise/Chapter2/PanelWin2";  //昨天是星期几
    private string PanelWin3Path = "UGUI/Form/System/HareTortoise/Chapter2/PanelWin3";

    /// <summary>
    /// Set by the Friday handler and read by all three PanelWin3 button handlers and their timer
    /// callbacks, so those handlers must not run before Friday is clicked.
    /// </summary>
    private UIFormScript m_formPanelWin3;

    /// <summary>
    /// Filled in the scene's list order; the click handlers index entries 0 to 5, so Init must find
    /// at least six apple clones.
    /// </summary>
    private List<DOTweenAnimation> m_apples;

    /// <summary>
    /// Ids of every timer this chapter starts. Show creates the list, so Reverse assumes Show has
    /// already run.
    /// </summary>
    private List<int> m_timerManagers;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        m_apples = new List<DOTweenAnimation>();
        for (int i = 0; i < list.Count; i++)
        {
            // Matches items by their exact object name, as Unity names instantiated copies with a
            // "(Clone)" suffix; other sprites are ignored.
            if (string.Equals(list[i].name, "apple(Clone)"))
            {
                m_apples.Add(list[i].gameObject.AddComponent<DOTweenAnimation>());
            }
        }
    }

    /// <summary>
    /// 章节开始
    /// </summary>
    public override void Show()
    {
        base.Show();
        m_timerManagers = new List<int>();
        Singleton<UIManager>.GetInstance().OpenForm(PanelWin1Path, false, true);
        Debug.Log("小朋友，想知道昨天发生了什么吗？我们一起坐时光机回到昨天看一下吧？今天星期六，那昨天是星期几呢？小心不要选错哟，选错了就看不到啦。");
        // Runs once after 3000 so PanelWin1 stays up for a fixed time. The answer listeners are
        // added only here, after PanelWin2 exists, so clicks cannot arrive earlier.
        int timer = Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, (int obj) =>
        {
            Singleton<UIManager>.GetInstance().CloseForm(PanelWin1Path);
            UIFormScript formPanelWin2 = Singleton<UIManager>.GetInstance().OpenForm(PanelWin2Path, false, true);
            formPanelWin2.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_Chapter2_Friday);
            formPanelWin2.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_Chapter2_Saturday);
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter2_Friday, Btn_Friday_ClickEvent);
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter2_Saturday, Btn_Saturday_ClickEvent);
        });
        // Stored so Reverse can cancel the swap if the chapter is left before the timer fires.
        m_timerManagers.Add(timer);
    }

    /// <summary>
    /// 开始拖拽
    /// </summary>
    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    /// <summary>
    /// 拖拽
    /// </summary>
    public override void OnDrag(SpriteItem item)
    {
        base.OnDrag(item);
    }

    /// <summary>
    /// 结束拖拽
    /// </summary>
    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
    }

    /// <summary>
    /// 碰撞
    /// </summary>
    public override void OnCollider(SpriteItem item)
    {
        base.OnCollider(item);
    }

    /// <summary>
    /// 游戏中点击功能图物品的处理
    /// </summary>
    /// <param name="item"></param>
    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
    }

    public override void Reverse()
    {
        base.Reverse();
        Singleton<UIManager>.GetInstance().CloseForm(PanelWin1Path);
        Singleton<UIManager>.GetInstance().CloseForm(PanelWin2Path);
        Singleton<UIManager>.GetInstance().CloseForm(PanelWin3Path);
        // Cancels any timers still pending, so no callback can reopen a panel or move apples after
        // the chapter is reset.
        for (int i = 0; i < m_timerManagers.Count; i++)
        {
            Singleton<TimerManager>.GetInstance().RemoveTimer(m_timerManagers[i]);
        }
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Friday, Btn_Friday_ClickEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Saturday, Btn_Saturday_ClickEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_One, Btn_PanelWin3One_ClickEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Two, Btn_PanelWin3Two_ClickEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Three, Btn_PanelWin3Three_ClickEvent);
    }

    public override void OnFocus(bool focus)
    {
        base.OnFocus(focus);
    }

    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();

    }
    private void Btn_Friday_ClickEvent(UIEvent uIEvent)
    {
        Debug.Log("播放正确音效和群星闪烁动画");
        // Both answer listeners are dropped, so further clicks on PanelWin2 cannot open PanelWin3
        // a second time.
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Friday, Btn_Friday_ClickEvent);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Saturday, Btn_Saturday_ClickEvent);
        Singleton<UIManager>.GetInstance().CloseForm(PanelWin2Path);
        m_formPanelWin3 = Singleton<UIManager>.GetInstance().OpenForm(PanelWin3Path, false, true);
        m_formPanelWin3.formWidgets[0].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_Chapter2_One);
        m_formPanelWin3.formWidgets[1].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_Chapter2_Two);
        m_formPanelWin3.formWidgets[2].GetComponent<UIEventScript>().SetUIEvent(enUIEventType.Click, enUIEventID.HareTortoise_Chapter2_Three);
        // Button One's listener is registered only when this 2000 timer fires, after its tween
        // group "101" starts, so One cannot be pressed before the prompt appears.
        int timer = Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, (int obj) =>
        {
            m_formPanelWin3.formWidgets[0].GetComponent<DOTweenAnimation>().DOPlayAllById("101");
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter2_One, Btn_PanelWin3One_ClickEvent);
            m_formPanelWin3.formWidgets[4].CustomSetActive(false);
            m_formPanelWin3.formWidgets[8].CustomSetActive(true);
        });
        m_timerManagers.Add(timer);
    }

    /// <summary>
    /// A wrong answer only logs. The listeners stay in place, so the child can try again until
    /// Friday is chosen.
    /// </summary>
    private void Btn_Saturday_ClickEvent(UIEvent uIEvent)
    {
        Debug.Log("播放错误音效");
    }

    private void Btn_PanelWin3One_ClickEvent(UIEvent uIEvent)
    {
        // Swaps One's listener for Two's, so a repeated click cannot run this step again and Two
        // works only after One.
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_One, Btn_PanelWin3One_ClickEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter2_Two, Btn_PanelWin3Two_ClickEvent);
        m_formPanelWin3.formWidgets[4].CustomSetActive(true);
        // Six apples minus the one removed in this step leaves five.
        m_formPanelWin3.formWidgets[3].GetComponent<Text>().text = "6-1=5";
        m_formPanelWin3.formWidgets[0].GetComponent<DOTweenAnimation>().DOPauseAllById("101");
        m_formPanelWin3.formWidgets[0].GetComponent<DOTweenAnimation>().DOPauseAllById("103");
        m_formPanelWin3.formWidgets[1].GetComponent<DOTweenAnimation>().DOPlayAllById("105");

        // Delays the colour change and apple 0's flight by 500 after button One's tweens are
        // paused.
        int timer = Singleton<TimerManager>.GetInstance().AddTimer(500, 1, (int obj) =>
        {
            m_formPanelWin3.formWidgets[5].GetComponent<Text>().color = Color.white;
            m_formPanelWin3.formWidgets[0].GetComponent<Image>().color = Color.white;
            for (int i = 0; i < 1; i++)
            {
                // Copies the loop variable, because the lambda captures the single shared i.
                // Without the copy, callbacks that run after the loop ends would read i == 1 and
                // hide or index the wrong apple.
                int _index = i;
                // DOMove moves the apple to (-6, 5, -1) over one second; the completion callback
                // then hides it.
                m_apples[i].transform.DOMove(new Vector3(-6, 5, -1), 1).onComplete = () =>
                {
                    m_apples[_index].gameObject.CustomSetActive(false);
                };
            }
        });
        m_timerManagers.Add(timer);
    }

    private void Btn_PanelWin3Two_ClickEvent(UIEvent uIEvent)
    {
        m_formPanelWin3.formWidgets[1].GetComponent<DOTweenAnimation>().DOPauseAllById("105");
        m_formPanelWin3.formWidgets[1].GetComponent<DOTweenAnimation>().DOPauseAllById("107");
        m_formPanelWin3.formWidgets[6].GetComponent<Text>().color = Color.white;
        m_formPanelWin3.formWidgets[1].GetComponent<Image>().color = Color.white;
        m_formPanelWin3.formWidgets[2].GetComponent<DOTweenAnimation>().DOPlayAllById("109");
        // Passes control on to button Three, so the steps run in strict order.
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Two, Btn_PanelWin3Two_ClickEvent);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.HareTortoise_Chapter2_Three, Btn_PanelWin3Three_ClickEvent);
        // 5 - 2 = 3, matching apples 1 and 2 removed by the loop below.
        m_formPanelWin3.formWidgets[3].GetComponent<Text>().text = "5-2=3";
        // Apples 1 and 2 are indices 1 and 2; _index keeps each callback tied to its own apple, as
        // in the One step.
        for (int i = 1; i < 3; i++)
        {
            int _index = i;
            m_apples[i].transform.DOMove(new Vector3(-6, 5, -1), 1).onComplete = () =>
            {
                m_apples[_index].gameObject.CustomSetActive(false);
            };
        }

    }

    private void Btn_PanelWin3Three_ClickEvent(UIEvent uIEvent)
    {
        m_formPanelWin3.formWidgets[2].GetComponent<DOTweenAnimation>().DOPauseAllById("109");
        m_formPanelWin3.formWidgets[2].GetComponent<DOTweenAnimation>().DOPauseAllById("111");
        m_formPanelWin3.formWidgets[7].GetComponent<Text>().color = Color.white;
        m_formPanelWin3.formWidgets[2].GetComponent<Image>().color = Color.white;
        // Removes the last step's listener without adding another, so the sequence ends here.
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.HareTortoise_Chapter2_Three, Btn_PanelWin3Three_ClickEvent);
        // 3 - 3 = 0: apples 3, 4 and 5 fly away below, leaving none.
        m_formPanelWin3.formWidgets[3].GetComponent<Text>().text = "3-3=0"; ;
        for (int i = 3; i < 6; i++)
        {
            int _index = i;
            m_apples[i].transform.DOMove(new Vector3(-6, 5, -1), 1).onComplete = () =>
            {
                m_apples[_index].gameObject.CustomSetActive(false);
                // Only the callback for apple 5, the last one started, hides widgets 4 and 8. All
                // three moves last one second, so this runs as the final apples disappear.
                if (_index == 5)
                {
                    m_formPanelWin3.formWidgets[4].CustomSetActive(false);
                    m_formPanelWin3.formWidgets[8].CustomSetActive(false);
                }
            };
        }
    }
}
