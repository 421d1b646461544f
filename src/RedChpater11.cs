/*
 * Runs one chapter scene. Init splits the supplied sprites into a hidden front group and a visible
 * seven-item back group, and arms an opening clip after a 3000 ms delay. Show starts four endless
 * walk tweens. Clicks on back items play clips, and clicking either of two of them starts a
 * two-clip dialogue chained by timers; at its end the two groups swap and a side view opens.
 * Reverse undoes all of this by closing the view, killing the tweens and cancelling every timer
 * this class may have pending.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;



/// <summary>
/// 章节：红帽子章节11
/// </summary>
public class RedChpater11:HomeChapter {
    #region -----Var  变量-----
    /// <summary>
    /// These four transforms are found in Init by exact item name ("Tiger(Clone)", "wolf(Clone)",
    /// "gui(Clone)" and "hongtu(Clone)") and only among the back group. Each stays null if no item
    /// matches, which is why Reverse checks for null.
    /// </summary>
    private Transform laohu;
    private Transform lang;
    private Transform wugui;
    private Transform tuzi;


 
    /// <summary>
    /// Set when the dialogue starts and never cleared in this class. The dialogue therefore runs at
    /// most once, and the "Tiger(Clone)" and "wolf(Clone)" clips stop answering clicks after it
    /// starts.
    /// </summary>
    bool m_isTalk;
    /// <summary>
    /// Every sprite except the last seven; hidden in Init and shown when the dialogue ends.
    /// </summary>
    private List<Transform> m_FgameObject;
    /// <summary>
    /// The last seven sprites; visible at start and hidden when the dialogue ends.
    /// </summary>
    private List<Transform> m_Bgameobject;
    #endregion   

    #region  PrivateFun
    /// <summary>
    /// These hold the current outward tweens, one per walker. The return tweens made in the Back
    /// methods are not stored, so Reverse stops both kinds through DOKill on the transforms.
    /// </summary>
    private Tweener L;
    private Tweener A;
    private Tweener W;
    private Tweener T;
    #endregion

    public override void Init(List<SpriteItem> list)
    {
        mSpriteList = list;
        m_FgameObject = new List<Transform>();
        m_Bgameobject = new List<Transform>();
        // Precondition: the list holds at least seven items. Example: with 10 items, indices 0 to
        // 2 go to the front group and indices 3 to 9 go to the back group.
        for (int i = 0; i < mSpriteList.Count - 7; i++)
        {
            m_FgameObject.Add(mSpriteList[i].transform);
            mSpriteList[i].gameObject.SetActive(false);
        }
        for (int i = mSpriteList.Count - 7; i < mSpriteList.Count; i++)
        {
            m_Bgameobject.Add(mSpriteList[i].transform);
            if (mSpriteList[i].name == "Tiger(Clone)")
            {
                laohu = mSpriteList[i].transform;
            }

            if (mSpriteList[i].name == "wolf(Clone)")
            {
                lang = mSpriteList[i].transform;
            }

            if (mSpriteList[i].name == "hongtu(Clone)")
            {
                tuzi = mSpriteList[i].transform;
            }

            if (mSpriteList[i].name == "gui(Clone)")
            {
                wugui = mSpriteList[i].transform;
            }
        }

        // Plays the opening clip once after the delay, unless a click on an event_type 1 item
        // removes this timer first.
        TimerManager.GetInstance().AddTimer(3000, 1, OnKaiChangTalkBack);
    }

    private void OnKaiChangTalkBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(150);
    }

    #region -----TWEEN动画-----
    /// <summary>
    /// Starts the outward leg of one walker's patrol; num 0 to 3 picks the walker, and any other
    /// value does nothing. Each outward tween completes into a Back method, whose return tween
    /// calls this again with the same num, so the walk repeats until Reverse kills the tweens.
    /// </summary>
    public void dotweenMove(int num)
    {
        switch (num)
        {
            case 0:
                // Rotation is reset to zero so the walker faces outward; the matching Back method
                // turns it 180 degrees for the return leg.
                laohu.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("newAnimation");
                laohu.eulerAngles = Vector3.zero;
                L =  laohu.DOMoveX(-2.28f, 5);
                L.SetLoops(0);
                L.SetAutoKill(true);
                L.OnComplete(BackH);
                break;

            case 1:
                lang.GetComponent<DragonBones.UnityArmatureComponent>().animation.Play("zoulu");
                lang.eulerAngles = Vector3.zero;
                A =  lang.DOMoveX(-0.84f, 3);
                A.SetLoops(0);
                A.SetAutoKill(true);
                A.OnComplete(BackA);
                break;

            case 2:
                // These two walkers use the legacy Animation component, and they turn to -90 and
                // 90 degrees around y instead of 0 and 180.
                tuzi.GetComponent<Animation>().Play("walk");
                tuzi.eulerAngles = new Vector3(0, -90, 0);
                T = tuzi.DOMoveX(-3.1f, 3);
                T.SetLoops(0);
                T.SetAutoKill(true);
                T.OnComplete(BackT);
                break;

            case 3:
                wugui.GetComponent<Animation>().Play("walk");
                wugui.eulerAngles = new Vector3(0, -90, 0);
                // Example trace: 8 seconds to x = -1.28, then BackW takes 8 seconds to x = 1.96,
                // then this case starts again.
                W =  wugui.DOMoveX(-1.28f, 8);
                W.SetLoops(0);
                W.SetAutoKill(true);
                W.OnComplete(BackW);
                break;

            default:
                break;

        }
    }

    /// <summary>
    /// Snaps the walker to a fixed point at the outward end before turning, so the return always
    /// starts from the same y and z. BackT and BackW only turn and keep the current position.
    /// </summary>
    public void BackH()
    {
        laohu.eulerAngles = new Vector3(0, 180, 0);
        laohu.position = new Vector3(-2.28f, 2.63f, 3.17f);
        laohu.DOMoveX(2.63f, 5).SetLoops(0).SetAutoKill(true).OnComplete(() => { dotweenMove(0); });
    }

    public void BackA()
    {
        lang.eulerAngles = new Vector3(0, 180, 0);
        lang.position = new Vector3(-0.84f, 2.62f, -0.28f);
        lang.DOMoveX(2.17f, 3).SetLoops(0).SetAutoKill(true).OnComplete(()=> { dotweenMove(1); });
    }

    public void BackT()
    {
        tuzi.eulerAngles = new Vector3(0, 90, 0);
        tuzi.DOMoveX(0.25f, 3).SetLoops(0).SetAutoKill(true).OnComplete(()=> { dotweenMove(2); });
    }

    public void BackW()
    {
        wugui.eulerAngles = new Vector3(0, 90, 0);
        wugui.DOMoveX(1.96f, 8).SetLoops(0).SetAutoKill(true).OnComplete(()=> { dotweenMove(3); });
    }
    #endregion
    public override void OnClick(SpriteItem item)
    {
        // Only items with event_type 1 react below. Any such click cancels the opening clip if it
        // has not played yet.
        base.OnClick(item);
        if (item.mEntity.event_type == 1)
        {
            TimerManager.GetInstance().RemoveTimer(OnKaiChangTalkBack);
            if (item.name== "Tiger(Clone)"&&!m_isTalk)
            {
                SoundManager.GetInstance().PlayRedHatSE(151);
            }
            if (item.name == "wolf(Clone)" && !m_isTalk)
            {
                SoundManager.GetInstance().PlayRedHatSE(152);
            }

            // Either of these two names starts the dialogue. The m_isTalk guard makes repeated
            // clicks during or after it do nothing.
            if (item.name == "hongtu(Clone)"||item.name == "gui(Clone)")
            {
                if (!m_isTalk)
                {
                    SoundManager.GetInstance().PlayRedHatSE(159);
                    var lenght = SoundManager.GetInstance().GetRedHatLength(159);
                    // The clip length is converted to the timer's milliseconds. Example: a 2.4 s
                    // clip schedules OnTalkOneBack after 2400.
                    TimerManager.GetInstance().AddTimer((int)(lenght*1000), 1, OnTalkOneBack);
                    m_isTalk = true;
                }
            }
        }
    }

    /// <summary>
    /// Second dialogue step: plays the next clip and schedules the last step after that clip's
    /// length, the same way OnClick scheduled this one.
    /// </summary>
    private void OnTalkOneBack(int timerSequence)
    {
        SoundManager.GetInstance().PlayRedHatSE(153);
        var lenght = SoundManager.GetInstance().GetRedHatLength(153);
        TimerManager.GetInstance().AddTimer((int)(lenght * 1000), 1, OnTalkBack);
        TimerManager.GetInstance().RemoveTimer(OnTalkOneBack);
    }

    /// <summary>
    /// Last dialogue step: hides every back sprite and shows every front sprite, then opens the
    /// side view that Reverse later closes.
    /// </summary>
    private void OnTalkBack(int timerSequence)
    {
        TimerManager.GetInstance().RemoveTimer(OnTalkBack);
        for(int i=0;i< m_Bgameobject.Count;i++)
        {
            m_Bgameobject[i].gameObject.SetActive(false);
        }
        for(int i=0;i< m_FgameObject.Count;i++)
        {
            m_FgameObject[i].gameObject.SetActive(true);
        }

        //主页左侧按钮显示与隐藏
        RedHatChapterSys.GetInstance().m_redHatElevenView.OpenForm();

    }

    public override void Show()
    {
        base.Show();
        SetOpra(true);
        // Starts all four patrol loops, cases 0 to 3 of dotweenMove. Init must have run first so
        // the four transforms are set.
        for (int i = 0; i < 4; i++)
        {
            dotweenMove(i);
        }
    }


    /// <summary>
    /// Tears the chapter down before the next one loads, so no tween or timer callback fires after
    /// the chapter is gone.
    /// </summary>
    public override void Reverse()
    {
        base.Reverse();

        //主页左侧按钮显示与隐藏
        RedHatChapterSys.GetInstance().m_redHatElevenView.CloseForm();
        if (laohu != null)
        {
            // DOKill on a transform kills every tween targeting it, covering the stored outward
            // tween and the unstored return tween alike. Killed tweens do not run OnComplete, so
            // the patrol loop ends here.
            laohu.DOKill();
        }
        if (lang!=null)
        {
            lang.DOKill();
        }
        if (wugui != null)
        {
            wugui.DOKill();
        }
        if (tuzi != null)
        {
            tuzi.DOKill();
        }

        TimerManager.GetInstance().RemoveTimer(OnTalkBack);
        TimerManager.GetInstance().RemoveTimer(OnTalkOneBack);
        TimerManager.GetInstance().RemoveTimer(OnKaiChangTalkBack);
        SoundManager.GetInstance().StopOtherSound();
    }

}
