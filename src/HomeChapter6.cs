/*
 * Runs a feeding mini-game: the player drags food and object items, and dropping one on a target
 * either plays an eat animation or a refusal animation. Show plays an opening sound and schedules
 * a follow-up sound after three seconds. Starting any drag cancels that pending sound. OnCollider
 * marks a drop as valid and remembers the item, and OnEndDrag then decides which animation to
 * show. Three counters let pudding, candy and chutty be eaten only once each. Init must run before
 * a drop, because it resets those counters and opens the eat-animation view that OnEndDrag drives.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class HomeChapter6 : HomeChapter
{ 
    /// <summary>
    /// Item last passed to OnCollider with event_type 3; OnEndDrag hides it when a drop is
    /// resolved, and ItemShow makes it visible again.
    /// </summary>
    private SpriteItem m_Item;
    /// <summary>
    /// Each counter goes from 0 to 1 on the first accepted drop of its item and never goes higher,
    /// because the increment only happens when it is 0; only Init sets them back to 0.
    /// </summary>
    private int mPudding;
    private int mCandy;
    private int mChutty;
    public HomeChapter6()
    {
         
    } 

    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        mPudding = 0;
        mCandy = 0;
        mChutty = 0;
        // The eat-animation view is opened here because every accepted or refused drop in
        // OnEndDrag calls into it.
        Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.OpenForm();
        SetOpra(false);
    }
    public override void OnClick(SpriteItem item)
    {
         
    }
    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
        // Removes the delayed sound that Show scheduled, so it cannot play over the sound of the
        // item now being dragged.
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlaySound);
        switch (item.name)
        {
            case "apple(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(39);
                break;
            case "bread(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(38);
                break;
            case "cake(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(40);
                break;
            case "candy(Clone)":
                // Candy, chutty and pudding play a different sound once their counter is non-zero,
                // which means that item has already been eaten.
                if (mCandy == 0)
                {
                    Singleton<SoundManager>.GetInstance().PlaySE(36);
                }
                else {
                    Singleton<SoundManager>.GetInstance().PlaySE(83);
                }
                break;
            case "chutty(Clone)":
                if (mChutty == 0)
                {
                    Singleton<SoundManager>.GetInstance().PlaySE(37);
                } else {
                    Singleton<SoundManager>.GetInstance().PlaySE(81);
                }
                break;
            case "cookies(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(41);
                break;
            case "pudding(Clone)":
                if (mPudding == 0)
                {
                    Singleton<SoundManager>.GetInstance().PlaySE(35);
                }
                else {
                    Singleton<SoundManager>.GetInstance().PlaySE(82);
                }
                break;
            case "battery(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(34);
                break;
            case "hoodle(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(42);
                break;
            case "pen(Clone)":
                Singleton<SoundManager>.GetInstance().PlaySE(43);
                break;
        }
    }

    public override void OnDrag(SpriteItem item)
    {
        
    }
    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
        // With no inherited mSpriteRender there is nothing to re-enable, so the item only snaps
        // back to its start.
        if(mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        } 
        // IsSpriteFinish is only set by OnCollider, so a drop that never touched an event_type 3
        // target just returns the item and shows the renderer again.
        if(!this.IsSpriteFinish)
        {
            mSpriteRender.enabled = true;
            item.ResetPosition();
        }else
        {
            // These four foods can be eaten any number of times and are handed to the scene
            // manager's OnReverse rather than reset. Every accepted branch sets the animation
            // scale to 0.9 after ShowEatAni.
            if(item.name == "apple(Clone)" ||item.name== "bread(Clone)" ||item.name== "cake(Clone)" ||item.name== "cookies(Clone)")
            {
                mSpriteRender.enabled = true;
                MonoSingleton<HomeSafeSceneMgr>.GetInstance().OnReverse(item);
                m_Item.gameObject.SetActive(false);
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.ShowEatAni();
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.m_EatAni.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            } else if (item.name == "pudding(Clone)" && mPudding == 0)
            {
                mPudding++;
                item.ResetPosition();
                mSpriteRender.enabled = true;
                m_Item.gameObject.SetActive(false);
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.ShowEatAni();
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.m_EatAni.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            } else if (item.name == "candy(Clone)" && mCandy == 0)
            {
                mCandy++;
                item.ResetPosition();
                mSpriteRender.enabled = true;
                m_Item.gameObject.SetActive(false);
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.ShowEatAni();
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.m_EatAni.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }else if(item.name =="chutty(Clone)"&& mChutty ==0)
            {
                mChutty++;
                item.ResetPosition();
                mSpriteRender.enabled = true;
                m_Item.gameObject.SetActive(false);
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.ShowEatAni();
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.m_EatAni.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            } else
            {
                m_Item.gameObject.SetActive(false);
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.ShowNotEat();
                Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.m_EatAni.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                mSpriteRender.enabled = true;
                item.ResetPosition();
            }
            // Cleared so the next drag needs a fresh collision before it can be accepted again.
            IsSpriteFinish = false;
        }
    }
    public override void OnCollider(SpriteItem item)
    {
        // Only targets whose entity event_type is 3 count as a valid drop; other collisions leave
        // IsSpriteFinish unchanged.
        if(item.mEntity.event_type == 3)
        {
            m_Item = item;
            IsSpriteFinish = true;
        }
    }
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }
    public override void Show()
    {
        base.Show();
        this.SetOpra(true);
        Singleton<SoundManager>.GetInstance().PlaySE(32);
        // One-shot timer of 3000 ms that calls OnPlaySound; OnBeginDrag and Reverse remove it.
        Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, OnPlaySound);
    }
    private static Dictionary<string, int> dj;
    private void OnPlaySound(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(33);
    }
    void OnPlaySoundCallBack(int timerSequence)
    {
        this.SetOpra(true);
    }
    public  void ItemShow()
    {
        // m_Item is null until the first valid collision, so there may be nothing to show yet.
        if(m_Item !=null)
        {
            m_Item.gameObject.SetActive(true);
        }
    }
    public override void Reverse()
    {
        base.Reverse();
        // Both views are checked before closing because either reference can be null here.
        if(Singleton<ChapterSystem>.GetInstance().m_homeSafeDragItemView != null)
        {
            Singleton<ChapterSystem>.GetInstance().m_homeSafeDragItemView.CloseForm();
        }
        if (Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView != null)
        {
            Singleton<ChapterSystem>.GetInstance().m_chapterSixEatAniView.CloseForm() ;
        }
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlaySound);
    }
}
