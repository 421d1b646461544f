/*
 * Runs a kettle scene as a scripted sequence. Init finds the kettle, the rabbit and Lili by clone
 * name, turns off Lili's collider, and places a hidden vapour effect near the kettle. Three
 * seconds after Show, the vapour appears and the rabbit walks through two tweened moves, each
 * started from the OnComplete of the one before. A quick move back then opens a drag guide and
 * makes Lili draggable. Dropping Lili after OnCollider has seen the table sets her at a fixed
 * spot, and five seconds later the rabbit turns and walks away. Reverse destroys the vapour,
 * closes the guide, removes the timers and kills the rabbit's tweens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 水壶动画
/// </summary>
public class HomeChapter5 : HomeChapter
{
    /// <summary>
    /// 烟雾
    /// </summary>
    public GameObject m_Vapour;
    /// <summary>
    /// Lili对象
    /// </summary>
    public SpriteItem m_LiLi;
    /// <summary>
    /// 兔子对象
    /// </summary>
    public SpriteItem m_Walk;
    /// <summary>
    /// 壶对象
    /// </summary>
    public SpriteItem m_Kettle;
    /// <summary>
    /// doTween运动
    /// </summary>
    public Tweener doTween;

    /// <summary>
    /// The rabbit walks to this point first and comes back to it after the knock, so it is used
    /// twice.
    /// </summary>
    public Vector3 m_TuZiOnePosition = new Vector3(-0.44f, 3.95f, -5.24f);

    public Vector3 m_TuZiTwoPosition = new Vector3(2.31f, 3.95f, -5.24f);

    public Vector3 m_TuZiThreePosition = new Vector3(-4.69f, 3.95f, -5.24f);
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="list"></param>
    public override void Init(List<SpriteItem> list)
    {
        for (int a = 0; a < list.Count; a++)
        {
            if (list[a].name == "kettle(Clone)")
            {
                m_Kettle = list[a];
            }
            else if (list[a].name == "dd_stand(Clone)")
            {
                m_Walk = list[a];
            }
            else if (list[a].name == "lily_zhanli_2(Clone)")
            {
                m_LiLi = list[a];
            }
        }
        // Requires the list to contain Lili. If it does not, m_LiLi stays null and this line
        // throws. Her collider stays off until KnockedCallBack.
        m_LiLi.GetComponent<BoxCollider>().enabled = false;

        UnityEngine.Object go02 = Singleton<ResourceManager>.GetInstance().GetResource("Effect/HomeSafe/Cigarette", typeof(GameObject), enResourceType.Effect, true, false).content;
        m_Vapour = GameObject.Instantiate(go02 as GameObject) as GameObject;
        // Placed from the kettle's local position, moved 0.7 left and 10 down. A kettle at (1, 12,
        // 0) puts the vapour at (0.3, 2, 0).
        m_Vapour.transform.position = new Vector3(m_Kettle.transform.localPosition.x - 0.7f, m_Kettle.transform.localPosition.y - 10, m_Kettle.transform.localPosition.z);
        // Hidden until TimeCallBack.
        m_Vapour.GetComponent<SpriteRenderer>().enabled = false;
    }
    /// <summary>
    /// 显示
    /// </summary>
    public override void Show()
    {
        base.Show();
        SetOpra(true);
        Singleton<SoundManager>.GetInstance().PlaySE(29);
        Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, new Timer.OnTimeUpHandler(TimeCallBack));
    }

    /// <summary>
    /// 延迟时间
    /// </summary>
    /// <param name="timerSequence"></param>
    private void TimeCallBack(int timerSequence)
    {
        // Unity's null check is also true for an object that has been destroyed, so if Reverse
        // already ran, the sequence does not start.
        if (m_Vapour == null)
        {
            return;
        }
        m_Vapour.GetComponent<SpriteRenderer>().enabled = true;
        //兔子移动 - 1
        doTween = m_Walk.transform.DOMove(m_TuZiOnePosition, 2f);
        Singleton<SoundManager>.GetInstance().PlaySE(30);
        // Each OnComplete starts the next step: move one, move two, the knock back, then the
        // guide.
        doTween.OnComplete(MoveOneCallBack);
    }

    /// <summary>
    /// 动画回调 - MoveOne
    /// </summary>
    private void MoveOneCallBack()
    {
        GameObject tuZiImgModel = Singleton<ResourceManager>.GetInstance().GetResource("Scenes/HomeSafe/SceneTexture/Common/dd_walk", typeof(GameObject), enResourceType.Effect, true, false).content as GameObject;
        m_Walk.spriteRender.sprite = tuZiImgModel.GetComponent<SpriteRenderer>().sprite;
        doTween = m_Walk.transform.DOMove(m_TuZiTwoPosition, 2f);
        doTween.OnComplete(MoveTwoCallBack);
    }

    /// <summary>
    /// 动画回调 - MoveTwo
    /// </summary>
    private void MoveTwoCallBack()
    {
        GameObject tuZiImgModel = Singleton<ResourceManager>.GetInstance().GetResource("Scenes/HomeSafe/SceneTexture/Common/dd_beijidao", typeof(GameObject), enResourceType.Effect, true, false).content as GameObject;
        m_Walk.spriteRender.sprite = tuZiImgModel.GetComponent<SpriteRenderer>().sprite;
        // Goes back to the first point in 0.3 s instead of 2 s, which makes it a quick knock-back.
        doTween = m_Walk.transform.DOMove(m_TuZiOnePosition, 0.3f);
        doTween.OnComplete(KnockedCallBack);
    }

    /// <summary>
    /// 兔子碰撞后回调
    /// </summary>
    private void KnockedCallBack()
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.OpenForm("UGUI/Form/System/HomeSafe/HandGuideUIForm");
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.InitHandGuideDrag(new Vector2(185f, 0), new Vector2(260f, -275f));
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.ShowHandGuideDrag();

        //修改Lili素材可进行拖动
        string path = "Scenes/HomeSafe/SceneTexture/Common/lily_zuzhi";
        m_LiLi.SetTagetSprite(path);
        // Lili is turned 180 degrees around Y. OnBeginDrag gives the drag view the same turn so
        // the dragged copy matches.
        m_LiLi.transform.rotation = Quaternion.Euler(new Vector3(0, 180f, 0));
        m_LiLi.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// 点击回调
    /// </summary>
    /// <param name="item"></param>
    public override void OnClick(SpriteItem item)
    {
        //无点击事件
    }

    /// <summary>
    /// 开始拖动回调
    /// </summary>
    /// <param name="item"></param>
    public override void OnBeginDrag(SpriteItem item)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuideDrag();
        //拖动初始化
        mSpriteRender = item.CachedGo.GetComponent<SpriteRenderer>();
        // The real sprite is hidden while the drag view shows a 0.6-scale copy. OnEndDrag turns
        // the sprite back on in every branch.
        mSpriteRender.enabled = false; 
        Singleton<ChapterSystem>.GetInstance().m_homeSafeDragItemView.RefreshScale(new Vector3(0.6f, 0.6f, 0.6f));
        Singleton<ChapterSystem>.GetInstance().m_homeSafeDragItemView.RefreshRotation(new Vector3(0, 180, 0));
    }
    /// <summary>
    /// 拖动回调
    /// </summary>
    /// <param name="item"></param>
    public override void OnDrag(SpriteItem item)
    {
        
    }

    /// <summary>
    /// 结束拖动回调
    /// </summary>
    /// <param name="item"></param>
    public override void OnEndDrag(SpriteItem item)
    {
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        // IsSpriteFinish is set only by touching the table and is never cleared in this class, so
        // once it is set every later drop is accepted.
        if (IsSpriteFinish == false)
        {
            item.ResetPosition();
        }
        else
        {
            Singleton<SoundManager>.GetInstance().PlaySE(31);
            // An accepted drop sets Lili at a fixed world point instead of where she was released.
            item.transform.position = new Vector3(2.4f, 3.8f, -3.6f);

            UnityEngine.Object.DestroyObject(mSpriteRender.GetComponent<BoxCollider>());
            //位置归位
            Singleton<TimerManager>.GetInstance().AddTimer(5000, 1, OnTalkBack);
        }
        mSpriteRender.enabled = true;
    }

    private void OnTalkBack(int timerSequence)
    {
        GameObject tuZiImgModel = Singleton<ResourceManager>.GetInstance().GetResource("Scenes/HomeSafe/SceneTexture/Common/dd_walk", typeof(GameObject), enResourceType.Effect, true, false).content as GameObject;
        m_Walk.spriteRender.sprite = tuZiImgModel.GetComponent<SpriteRenderer>().sprite;
        // Rotate adds to the current rotation, so the rabbit turns around to face the way it came
        // before walking off.
        m_Walk.gameObject.transform.Rotate(new Vector3(0, 180, 0));
        doTween = m_Walk.transform.DOMove(m_TuZiThreePosition, 1f);
    }

    private void MoveThreeCallBack(int value)
    {
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterNext();
    }

    public override void OnCollider(SpriteItem item)
    {
        if (item.gameObject.name == "Zhuozi_03(Clone)")
        {
            IsSpriteFinish = true;
        }
    }
    /// <summary>
    /// 时间轴数据结束回调 - 是否继续进行提示
    /// </summary>
    /// <returns></returns>
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public override void Reverse()
    {
        base.Reverse();
        //销毁烟雾
        UnityEngine.Object.Destroy(m_Vapour);
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(TimeCallBack));
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(OnTalkBack));
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(MoveThreeCallBack));
        // DOKill stops the rabbit's running tweens without completing them, so their OnComplete
        // steps do not run after a reset.
        m_Walk.transform.DOKill();
    }
}
