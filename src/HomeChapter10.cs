/*
 * Runs a chapter where a drop onto the cake lights a candle and sends it falling. A collision with
 * the cake creates the flame, and the candle if needed, through CreateSpriteItem, and marks the
 * drop as successful. OnEndDrag then hides the dragged item and calls CandleFall. CandleFall uses
 * a timer to start a DOTween spin and move of the candle, and WallAppear then adds the wall, hides
 * the candle and flame, and opens the chapter-ten view. ReurntReset removes those three created
 * items and restores the dragged item. Reverse cancels timers, views and tweens.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class HomeChapter10 : HomeChapter
{
    private int mTimeSequese;
    private SpriteItem m_ignitionSprite;
    private SpriteItem m_glimFire;
    private SpriteItem m_candleSprite;
    private SpriteItem m_wall;
    /// <summary>
    /// Target z angle for the spin. It alternates between 180 and 0.
    /// </summary>
    private int m_angle;


    public override void Show()
    {
        base.Show();
        this.SetOpra(true);
        m_glimFire = null;
        m_ignitionSprite = null;
        m_candleSprite = null;


        Singleton<SoundManager>.GetInstance().PlaySE(57);
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.OpenForm("UGUI/Form/System/HomeSafe/HandGuideUIForm");
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.InitHandGuideDrag((Vector2)(new Vector3(-790f, 250, 0)), (Vector2)(new Vector3(-35, 20, 0)));
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.ShowHandGuideDrag();
    }

    private void SoundCallback58(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(58);

    }
    public void DelaySoundBack58(int sequence)
    {

    }

    public void SoundCallback59(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(59);
        float length = Singleton<SoundManager>.GetInstance().GetLength(59);
        // The clip length is scaled by 1000 to set the timer delay, so the basin resets once clip
        // 59 has finished. The handle returned by the timer overwrites mTimeSequese.
        mTimeSequese = Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, Singleton<ChapterSystem>.GetInstance().m_chapterTenView.ResetBasin);
    }
    public void SoundCallback60(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(60);
        float length = Singleton<SoundManager>.GetInstance().GetLength(60);
        mTimeSequese = Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, Singleton<ChapterSystem>.GetInstance().m_chapterTenView.ResetExtinguisher);
    }
    public void SoundCallback61(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(61);
        float length = Singleton<SoundManager>.GetInstance().GetLength(61);
        mTimeSequese = Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, Singleton<ChapterSystem>.GetInstance().m_chapterTenView.ResetCar);
    }
    public void ChangeChapterNext(int sequence)
    {
    }


    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);


    }
    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
        if (item != null)
        {
            Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        }

    }
    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
    }
    public override void OnDrag(SpriteItem item)
    {
        base.OnDrag(item);
        if (item != null)
        {
            Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        }
    }

    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);

        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        item.spriteRender.enabled = true;
        if (!IsSpriteFinish)
        {
            item.ResetPosition();
        }
        else
        {
            // The dragged item is hidden, not destroyed, so ReurntReset can show it again later.
            m_ignitionSprite = item;
            m_ignitionSprite.gameObject.SetActive(false);
            CandleFall();
        }
        IsSpriteFinish = false;


    }

    public override void OnCollider(SpriteItem item)
    {
        base.OnCollider(item);
        if (item.mEntity.event_type == 3)
        {
            AddCandleFire(item);
        }
    }

    //蜡烛下落
    public void CandleFall()
    {
        // Without a flame, meaning no cake collision happened, the candle does not fall.
        if (m_glimFire == null)
        {
            return;
        }
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        // The fall starts from a timer callback, not right away, so it can still be cancelled by
        // Reverse removing DelayCandleFall.
        Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, DelayCandleFall);
    }

    public void DelayCandleFall(int sequence)
    {
        m_angle = 0;
        SoundCallback58(0);
        CandleRoationTween();
        // The move lasts 1.2 seconds and each half-turn lasts 0.4, so about three half-turns run
        // before WallAppear stops them.
        m_candleSprite.CachedTrans.DOLocalMove(new Vector3(0, 1.71f, -4.3f), 1.2f).OnComplete(WallAppear);
    }

    public void CandleRoationTween()
    {
        // Starting from 0, the values go 180, 0, 180 and so on, and the candle turns to -180, then
        // 0, and back again. OnComplete calls this method again, so the loop only ends when DOKill
        // stops the tweens.
        m_angle += 180;
        m_angle = m_angle % 360;
        Tweener tweener = m_candleSprite.CachedTrans.DORotate(new Vector3(0, 0, -m_angle), 0.4f).OnComplete(CandleRoationTween);
        tweener.SetEase(Ease.Linear);
    }
    public void WallAppear()
    {
        // Ends the spin that keeps restarting itself, since its OnComplete would otherwise queue
        // another turn.
        m_candleSprite.CachedTrans.DOKill();
        SpriteItem temp = CreateSpriteItem(236);
        m_wall = temp;

        // The flame is moved from the candle to the candle's parent before both are hidden.
        m_glimFire.transform.parent = m_candleSprite.transform.parent;

        m_candleSprite.CachedGo.SetActive(false);
        m_glimFire.CachedGo.SetActive(false);

        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.OpenForm();

    }

    //添加蜡烛火焰
    public void AddCandleFire(SpriteItem item)
    {
        // The "(Clone)" suffix matches the name Unity gives an instantiated prefab.
        if (item.gameObject.name == "cake(Clone)")
        {
            // Each matching collision builds a new flame and replaces the reference to any earlier
            // one.
            m_glimFire = CreateSpriteItem(237);
            // The candle is created on the first matching collision only, and later ones reuse it.
            if (m_candleSprite == null)
            {
                FindCandle();
            }
            m_glimFire.CachedTrans.parent = m_candleSprite.CachedTrans;

            IsSpriteFinish = true;
        }
    }

    //寻找蜡烛
    public SpriteItem FindCandle()
    {
        m_candleSprite = CreateSpriteItem(235);
        return m_candleSprite;
    }

    //创建场景物体
    public SpriteItem CreateSpriteItem(int key)
    {
        var info = GameDataMgr.spriteInfoDatabin.GetDataByKey(key);
        string path = info.path + info.name;
        GameObject temp = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
        if (temp != null)
        {
            SpriteItem item = temp.GetComponent<SpriteItem>();
            // A pooled object may lack the component, so it is added when missing.
            if (item == null)
            {
                item = temp.AddComponent<SpriteItem>();
            }
            item.Init(info, 0, 0);

            // Position and scale come from the table row's target fields, set as local values
            // relative to the object's parent.
            item.CachedTrans.localPosition = new Vector3(info.target_x, info.target_y, info.target_z);
            item.CachedTrans.localScale = new Vector3(info.target_scale_x, info.target_scale_y, info.target_scale_z);
            // Added to mSpriteList so that SetOpra also locks or unlocks it.
            mSpriteList.Add(item);
            return item;
        }
        // Returns null when the pool gives no object.
        return null;
    }
    //重置
    public void ReurntReset()
    {
        // The items are taken out of the list before they are destroyed, so SetOpra no longer
        // reaches them.
        mSpriteList.Remove(m_candleSprite);
        mSpriteList.Remove(m_glimFire);
        mSpriteList.Remove(m_wall);

        GameObject.Destroy(m_candleSprite.gameObject);
        GameObject.Destroy(m_glimFire.gameObject);
        GameObject.Destroy(m_wall.gameObject);

        // Shows again the dragged item that OnEndDrag hid, and puts it back in its place.
        m_ignitionSprite.gameObject.SetActive(true);
        m_ignitionSprite.ResetPosition();
    }

    public override void Reverse()
    {
        base.Reverse();
        Singleton<TimerManager>.GetInstance().RemoveTimer(DelaySoundBack58);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ChangeChapterNext);
        Singleton<TimerManager>.GetInstance().RemoveTimer(DelayCandleFall);
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        Singleton<ChapterSystem>.GetInstance().m_chapterTenView.CloseUIForm();
        Singleton<ChapterSystem>.GetInstance().DragEndUIForm(Vector3.zero);
        if (m_ignitionSprite != null)
        {
            m_ignitionSprite.transform.DOKill();
        }

        if (m_glimFire != null)
        {
            m_glimFire.transform.DOKill();
        }
        // Unity's bool test is false both for null and for a destroyed object, so a candle
        // destroyed by ReurntReset is skipped.
        if (m_candleSprite)
        {
            m_candleSprite.transform.DOKill();
        }

    }
}
