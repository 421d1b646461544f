/*
 * Gives every chapter a shared drag lifecycle, and builds the first chapter on top of it. The base
 * class keeps the chapter's sprite items and hides the dragged item's renderer during a drag. A
 * subclass's OnCollider sets IsSpriteFinish, and OnEndDrag reads that flag to decide whether the
 * drop counts. HomeChapter1 swaps a stand sprite's image when the right collision happens. A
 * counted drop goes to the scene manager's OnReverse, and any other drop snaps back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public abstract class HomeChapter
{
    protected SpriteRenderer mSpriteRender;
    /// <summary>
    /// Subclasses set this in OnCollider and test it in OnEndDrag.
    /// </summary>
    protected bool IsSpriteFinish = false;
    protected List<SpriteItem> mSpriteList;
    private SpriteItem mDragItem;


    public virtual void Init(List<SpriteItem> list)
    {
        this.mSpriteList = list;
        // Items start locked, and the Show overrides here unlock them with SetOpra(true).
        SetOpra(false);
    }


    public virtual void OnClick(SpriteItem item)
    {
    }

    public virtual void OnBeginDrag(SpriteItem item)
    {
        this.mDragItem = item;
        // May be null if the item's object has no SpriteRenderer. Subclasses check mSpriteRender
        // to learn whether anything was hidden.
        mSpriteRender = item.CachedGo.GetComponent<SpriteRenderer>();
        if (mSpriteRender != null)
        {
            mSpriteRender.enabled = false;
        }
    }

    public virtual void OnDrag(SpriteItem item)
    {
    }

    public virtual void OnEndDrag(SpriteItem item)
    {
        this.mDragItem = null;

    }
    public virtual void OnCollider(SpriteItem item)
    {
    }
    public virtual void Show()
    {
        //场景变化
        Singleton<EventRouter>.GetInstance().BroadCastEvent("HOMESEFE_CAMERAROTATION");
    }
    public virtual void Reverse()
    {

    }
    public virtual void OnFocus(bool focus)
    {
        // Losing focus mid-drag would otherwise leave the item hidden and away from its place.
        // This puts it back, shows it again, and tells ChapterSystem the drag ended.
        if (!focus && this.mDragItem != null)
        {
            this.mDragItem.ResetPosition();
            if (mSpriteRender != null)
            {
                mSpriteRender.enabled = true;
            }
            this.mDragItem = null;
            Singleton<ChapterSystem>.GetInstance().DragEndUIForm(Vector3.zero);
        }
    }
    public virtual bool IsChapterFinish()
    {
        return false;
    }
    public void SetOpra(bool opra)
    {
        // Returns quickly when there is no list or it is empty.
        if (mSpriteList == null || mSpriteList.Count <= 0)
            return;
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            mSpriteList[i].IsOpra = opra;
        }
    }
}

public class HomeChapter1 : HomeChapter
{
    private int mSequese;
    

    public override void Show()
    {
        base.Show();
        this.SetOpra(true);

        Singleton<SoundManager>.GetInstance().PlaySE(2);
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.OpenForm("UGUI/Form/System/HomeSafe/HandGuideUIForm");
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.InitHandGuideDrag(new Vector2(0, -142.8f), new Vector2(469, -46));
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.ShowHandGuideDrag();

    }

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
    }
    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
        // If nothing was hidden at drag start, the drop cannot count and the item just returns.
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        // Shows again the renderer that OnBeginDrag hid.
        item.spriteRender.enabled = true;
        if (!IsSpriteFinish)
        {
            item.ResetPosition();
        }
        else
        {
            MonoSingleton<HomeSafeSceneMgr>.GetInstance().OnReverse(item);

        }
        // Cleared so the next drag must collide again before it can succeed.
        IsSpriteFinish = false;

    }
    public override void OnCollider(SpriteItem item)
    {
        //图片替换
        if (item.mEntity.event_type == 3 && item.gameObject.name == "dd_stand(Clone)")
        {
            // The new image comes from a pooled object at the entity's path plus this name. Only
            // its sprite is kept, and the object is destroyed right after.
            string path = item.mEntity.path + "dd_dadianhua";

            GameObject temp = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
            if (temp != null)
            {
                item.spriteRender.sprite = temp.GetComponent<SpriteRenderer>().sprite;
                GameObject.Destroy(temp);
                Singleton<ChapterSystem>.GetInstance().m_chapterOneView.OpenForm();
                // Setting this only when the pooled object was found means a failed load leaves
                // the drop unsuccessful.
                IsSpriteFinish = true;
            }
        }
    }

    public override void Reverse()
    {
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese);
    }
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }

}
