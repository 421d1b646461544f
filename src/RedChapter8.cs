/*
 * Runs a scripted chapter scene. Show walks lieren to the door, and timers then chain OnKnock,
 * OnOpenDoor and ChangeIdleAndDis, which slide the house group up and finally show a tap hint.
 * Tapping yiwenkuang or scissors switches to the zoomed view. There the three boxes must be
 * dropped onto a guizi target in the order box1, box2, box3: OnCollider records the target and
 * OnEndDrag checks the order. The third box starts lieren_yansu's tween chain, which opens the
 * chapter view and then loads the next chapter. Reverse stops the tweens, timers, hint view and
 * sounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using DragonBones;
using Transform = UnityEngine.Transform;
public class RedChapter8 : HomeChapter
{
    /// <summary>
    /// Timer ids returned by AddTimer, kept so Reverse can cancel them: mSquence is for OnOpenDoor,
    /// mSquence1 for ChangeIdleAndDis and mSquence2 for lierenMove.
    /// </summary>
    int mSquence;
    int mSquence1;
    int mSquence2;
    GameObject lieren;
    GameObject men;
    GameObject home;
    GameObject jianDao;
    UnityArmatureComponent lierenArmature;
    List<Transform> m_FgameObject; //大图状态下为消失状态的物体
    List<Transform> m_Bgameobject; //大图状态下为出现状态的物体
    List<Transform> m_Boxobject; //盒子

    Transform Box1;
    Transform Box2;
    Transform Box3;
    public Tweener t;
    GameObject m_Go;
    /// <summary>
    /// Drop target recorded by OnCollider; OnEndDrag checks whether its name starts with guizi.
    /// </summary>
    SpriteItem mTargetItem;
    /// <summary>
    /// Counts wrong-order drops since the last correct drop or hint. Box2 and box3 share it, and
    /// every second miss shows a drag hint and resets it to zero.
    /// </summary>
    int mDragErrorCount;
    /// <summary>
    /// Boxes placed so far, set to 1 or 2 here. It picks the hint start point after repeated wrong
    /// box3 drops.
    /// </summary>
    int boxIndex;
    /// <summary>
    /// Looked up only when lierenMove runs, so this stays null until the third box is placed;
    /// Reverse checks it for that reason.
    /// </summary>
    GameObject lieren0;
    UnityArmatureComponent liereno;
    /// <summary>
    /// Splits the sprite list by position. The first 10 are the zoomed-view objects and are hidden
    /// now; the last 3 are the box transforms and are also hidden; everything between stays visible
    /// as the normal view. The ranges are disjoint only with at least 13 entries: with 15 entries
    /// they are indices 0-9, 10-11 and 12-14.
    /// </summary>
    public override void Init(List<SpriteItem> list)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();
        m_FgameObject = new List<Transform>();
        m_Bgameobject = new List<Transform>();
        m_Boxobject = new List<Transform>();

        mSpriteList = list;
        for (int i = 0; i < 10; i++)
        {
            Transform tran = mSpriteList[i].GetComponent<Transform>();
            m_FgameObject.Add(tran);
            tran.gameObject.SetActive(false);

            // jianDao is the sprite OnClick pulses later; it is found only if it is among the
            // first 10 entries.
            if (mSpriteList[i].name == "jiandao1(Clone)")
            {
                jianDao = mSpriteList[i].gameObject;
            }
           
        }
        
        for(int j = 10; j < mSpriteList.Count - 3; j++)
        {  
            m_Bgameobject.Add(mSpriteList[j].GetComponent<Transform>());            
        }

        for (int i = mSpriteList.Count - 3; i < mSpriteList.Count; i++)
        {
            Transform tran = mSpriteList[i].GetComponent<Transform>();
            m_Boxobject.Add(mSpriteList[i].GetComponent<Transform>());
            tran.gameObject.SetActive(false);
        }
        // Scene objects are looked up by clone name, so they must already exist when Init runs, or
        // the armature lookup below fails.
        lieren = GameObject.Find("lieren(Clone)");
        men = GameObject.Find("men(Clone)");
        home = GameObject.Find("home(Clone)");
        lierenArmature = lieren.transform.GetComponent<UnityArmatureComponent>();
        lierenArmature.animation.Play("zoulu");

        // Maps box names to fields so OnEndDrag can show the matching box whatever the list order.
        foreach (var item in m_Boxobject)
        {
            if(item.name== "box3(Clone)")
            {
                Box3 = item;
            }else if(item.name == "box1(Clone)")
            {
                Box1 = item;
            }else if(item.name == "box2(Clone)")
            {
                Box2 = item;
            }
            
        }
    }

    public void OnOpenDoor(int a)
    {
        GameObject.Destroy(m_Go);
        // Vector3.Lerp clamps its factor to 0..1, so the factor 4 sets the door straight to (0,
        // 260, 0) instead of animating it.
        men.transform.eulerAngles = Vector3.Lerp(new Vector3(0f,180.0f,0f), new Vector3(0f, 260.0f, 0f),4f);
        mSquence1 = Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, ChangeIdleAndDis);
    }
    public override void Show()
    {
        base.Show();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(163);
        // Starts the chain: after the 4 s walk to x = -2.5, the tween's OnComplete calls OnKnock.
        t =  lieren.transform.DOMoveX(-2.5f, 4f);
        t.SetLoops(0);
        t.OnComplete(OnKnock);
        t.SetAutoKill(true);
    }

    public void OnKnock()
    {
        lierenArmature.animation.Play("daiji");
        // OnOpenDoor runs after 2000 ms; the id is kept so Reverse can cancel it.
        mSquence = Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, OnOpenDoor);
    }

    public void ChangeIdleAndDis(int a)
    {
        // Every chuanghu sprite, plus lieren, men and home, moves to y = 18 over 2 s so the house
        // group leaves together. The 3500 ms delay below lets that finish before the hint appears.
        for (int i = 0; i < mSpriteList.Count; ++i)
        {
            if (mSpriteList[i].mName.StartsWith("chuanghu"))
            {
                Tweener t1 =mSpriteList[i].transform.DOMoveY(18f, 2f);
                t1.SetAutoKill(true);
            }
        }
        Tweener t = lieren.transform.DOMoveY(18f, 2f);
        t.SetAutoKill(true);
        Tweener t2 = men.transform.DOMoveY(18f, 2f);
        t2.SetAutoKill(true);
        Tweener t3 = home.transform.DOMoveY(18f, 2f);
        t3.SetAutoKill(true);


        Singleton<TimerManager>.GetInstance().AddTimer(3500, 1, OnChangeBack);    
    }
    void OnChangeBack(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(141);
        // Shows a tap hint at (-113, 150). OnClick removes this timer and closes the point hint
        // when the player taps yiwenkuang or scissors.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(-113f, 150f, 0f));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();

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

        // A drop with no renderer left by the base drag is sent back. Otherwise the renderer is
        // taken from the dropped item itself before the checks below.
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        else
        {
            mSpriteRender = item.CachedTrans.GetComponent<SpriteRenderer>();

        }

        // IsSpriteFinish is set by OnCollider only for event_type 3 targets; without that hit, the
        // sprite is shown again and returned.
        if (IsSpriteFinish == false)
        {
            mSpriteRender.enabled = true;
            item.ResetPosition();
        }
        else if (mTargetItem.name.StartsWith("guizi") && item.name == "box1(Clone)")
        {
            // Box1 has no precondition: the dragged sprite is hidden, the placed box is shown and
            // the error count is cleared.
            mSpriteRender.enabled = false;
            Box1.gameObject.SetActive(true);
            mDragErrorCount = 0;
            boxIndex = 1;
            Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();

        }
        else if (mTargetItem.name.StartsWith("guizi") && item.name == "box2(Clone)")
        {
            // Box2 counts only after box1 is shown. A second wrong drop shows a drag hint from
            // (15, -203) to (-85, -145).
            if (Box1.gameObject.activeSelf == true)
            {
                mDragErrorCount = 0;
                boxIndex = 2;
                mSpriteRender.enabled = false;
                Box2.gameObject.SetActive(true);
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
            }
            else
            {
                item.ResetPosition();
                mDragErrorCount++;
                if (mDragErrorCount >= 2)
                {
                    Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
                    Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuideDrag(new Vector2(15f, -203f), new Vector2(-85f, -145f));
                    Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuideDrag();
                    mDragErrorCount = 0;
                }
            }
        }
        else if (mTargetItem.name.StartsWith("guizi") && item.name == "box3(Clone)")
        {
            // Box3 needs both earlier boxes; on success, lierenMove starts 1000 ms later.
            if (Box1.gameObject.activeSelf == true && Box2.gameObject.activeSelf == true)
            {
                mDragErrorCount = 0;
                mSpriteRender.enabled = false;
                Box3.gameObject.SetActive(true);
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
                mSquence2 = Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, lierenMove);

            }
            else
            {
                item.ResetPosition();
                mDragErrorCount++;
                if (mDragErrorCount >= 2)
                {
                    mDragErrorCount = 0;
                    // The hint start depends on progress. With no box placed it starts at (15,
                    // -203), the same point OnClick uses; after box1 it starts at (-256, -300).
                    // Both end at (-85, -123).
                    if (boxIndex == 0)
                    {
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuideDrag(new Vector2(15f, -203f), new Vector2(-85f, -123f));
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuideDrag();
                    }
                    else if (boxIndex == 1)
                    {
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuideDrag(new Vector2(-256f, -300f), new Vector2(-85f, -123f));
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuideDrag();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Second tween chain, each step 2 s. Lieren_yansu walks to (3.75, 3.79, 1.35), then OnComplete
    /// plays tiao and moves it to (-0.84, 6.04, 1.35), and OpenUI follows.
    /// </summary>
    public void lierenMove(int a)
    {
        lieren0 = GameObject.Find("lieren_yansu(Clone)");
        liereno = lieren0.GetComponent<UnityArmatureComponent>();
        liereno.animation.Play("zoulu");
        Tweener t = lieren0.transform.DOMove(new Vector3(3.75f, 3.79f, 1.35f), 2f);
        t.SetAutoKill(true);
        t.OnComplete(OnComplete);
    }

    public void OnComplete()
    {
        liereno.animation.Play("tiao");
        Tweener t = lieren0.transform.DOMove(new Vector3(-0.84f, 6.04f, 1.35f), 2f);
        t.SetAutoKill(true);
        t.OnComplete(OpenUI);
    }
    public void OpenUI()
    {
        liereno.animation.Play("daiji");
        // The chapter view stays open for 2000 ms; OnLoadNext then closes it and asks
        // RedHatSceneMgr for the next chapter.
        Singleton<RedHatChapterSys>.GetInstance().m_redHatEightView.OpenForm();
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, OnLoadNext);

        
    }

    void OnLoadNext(int timerSequence)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatEightView.CloseForm();
        MonoSingleton<RedHatSceneMgr>.GetInstance().LoadChapterNext();
        // Removed by callback, since no id is kept for this timer.
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnLoadNext);
    }
    /// <summary>
    /// Only event_type 3 items become drop targets; nothing in this class clears IsSpriteFinish
    /// once it is set here.
    /// </summary>
    public override void OnCollider(SpriteItem item)
    {
        if (item.mEntity.event_type==3)
        {
            mTargetItem = item;
            IsSpriteFinish = true;
        }
    }


    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
        if (item.mEntity.event_type == 1)
        {

            // Tapping yiwenkuang or scissors switches to the zoomed view. The pending hint timer
            // is dropped, the normal-view objects are hidden, the zoomed ones are shown and the
            // first drag hint appears.
            if (item.name == "yiwenkuang(Clone)"|| item.name == "scissors(Clone)")
            {
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnChangeBack);
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                MonoSingleton<RedHatSceneMgr>.GetInstance().ChangeIpadMaterial2(1);
                Singleton<SoundManager>.GetInstance().StopOtherSound();
                for (int i=0;i< m_Bgameobject.Count;i++)
                {
                    m_Bgameobject[i].gameObject.SetActive(false);
                }
                for(int j =0;j< m_FgameObject.Count;j++)
                {
                    m_FgameObject[j].gameObject.SetActive(true);
                }
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuideDrag(new Vector2(15f, -203f), new Vector2(-85f, -123f));
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuideDrag();
                // JianDao scales toward 1 and back without end (Yoyo with -1 loops) to draw
                // attention to it.
                Tweener t = jianDao.transform.DOScale(1f,1f);
                t.SetLoops(-1, LoopType.Yoyo);
                t.SetEase(Ease.Linear);
                t.SetAutoKill();
            }
        }
    }

    public override void Reverse()
    {
        base.Reverse();
        // Kills tweens on both lieren objects, checking each for null, since lieren0 exists only
        // after lierenMove.
        if(lieren0 != null)
        {
            lieren0.transform.DOKill();
        }
        if(lieren != null)
        {
           lieren.transform.DOKill();
        }
        
        // Cancels the stored timer ids; OnChangeBack has no stored id, so it is removed by
        // callback.
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSquence);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSquence1);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSquence2);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnChangeBack);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.Close();
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }

}
