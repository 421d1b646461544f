/*
 * Runs a door chapter driven by sound clips that are chained through TimerManager callbacks. Show
 * opens the drag and point guides, plays clip 6, and spawns a door_2 object. That object lasts
 * until clip 6 has played twice and clip 7 starts, unless a drag begins first and StopTimer
 * removes it early. A collision with the object named door(Clone) sets IsSpriteFinish. The drop
 * then pins the item in place, locks all items, and opens the cat-eye view. Other public callbacks
 * chain further clips that end by resetting parts of the chapter-two view, and Reverse cancels the
 * pending timers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HomeChapter2 : HomeChapter
{
    private GameObject mGo;


    public override void Show()
    {
        base.Show();
        this.SetOpra(true);
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.OpenForm("UGUI/Form/System/HomeSafe/HandGuideUIForm");
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.InitHandGuideDrag(new Vector2(0, 0), new Vector2(-340, (1627f - 1482f)/*145*/));
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.InitHandGuidePoint(new Vector2(-400, (1627f - 1427f)/*200*/));
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.ShowHandGuideDrag();
        Singleton<SoundManager>.GetInstance().PlaySE(6);
        var resource = Singleton<ResourceManager>.GetInstance().GetResource("Scenes/HomeSafe/SceneTexture/Chapter2/door_2", typeof(GameObject), enResourceType.ScenePrefab, false, false).content as GameObject;
        // Keeps the instance in mGo so that SoundCallback7, StopTimer or Reverse can destroy it
        // later.
        mGo = GameObject.Instantiate<GameObject>(resource);
        mGo.transform.position = new Vector3(-5f, 5.14f, 3.7f);
        mGo.transform.localScale = new Vector3(0.8f, 0.9f, 1);
        float length = Singleton<SoundManager>.GetInstance().GetLength(6);
        // If clip 6 is 2.5 seconds long, SoundCallback6 fires after 2500, plays the clip again,
        // and schedules SoundCallback7 another 2500 later. The door_2 object is therefore gone
        // about 5 seconds after Show.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, SoundCallback6);
    }

    private void SoundCallback6(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(6);

        float length = Singleton<SoundManager>.GetInstance().GetLength(6);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, SoundCallback7);
    }

    private void SoundCallback7(int value)
    {
        // The object may already have been destroyed by StopTimer or Reverse.
        if (mGo != null)
        {
            GameObject.Destroy(mGo);
        }
        Singleton<SoundManager>.GetInstance().PlaySE(7);
    }
    public void StopTimer()
    {
        if (mGo != null)
        {
            GameObject.Destroy(mGo);
        }
        // Timers are removed by callback, so whichever stage of the clip 6 chain is pending gets
        // cancelled.
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback6);
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback7);
    }


    private void SoundCallback8(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(8);
        OpenCatEye();

    }
    public void OpenCatEye()
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoCatEyeView.OpenForm();
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.ShowHandGuidePoint();
    }


    public void SoundCallback9(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(9);

    }
    public void SoundCallback10(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(10);
        float length = Singleton<SoundManager>.GetInstance().GetLength(10);
        // The view's button is reset only once clip 10 has finished playing.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, Sound10End);

    }
    public void Sound10End(int sequence)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoView.ResetButton();
    }
    public void SoundCallback12(int value)
    {
        // Waits 500 before clip 12 starts, and clip 11 follows when clip 12 ends.
        Singleton<TimerManager>.GetInstance().AddTimer(500, 1, DelaySoundCallBack12);
    }
    public void DelaySoundCallBack12(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(12);
        float length = Singleton<SoundManager>.GetInstance().GetLength(12);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, SoundCallback11);
    }


    public void SoundCallback11(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(11);
        float length = Singleton<SoundManager>.GetInstance().GetLength(11);
        // ResetParent runs a fixed 12000 after clip 11 starts, regardless of the clip's length.
        Singleton<TimerManager>.GetInstance().AddTimer(12000, 1, ResetParent);

    }

    public void SoundStop13(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(13);
        float length = Singleton<SoundManager>.GetInstance().GetLength(13);
        // Clip 13 is followed by clip 67, and ResetPolice runs when clip 67 ends.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, SoundCallback13);
    }

    public void SoundCallback13(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(67);
        float length = Singleton<SoundManager>.GetInstance().GetLength(67);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, ResetPolice);
    }


    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);

    }
    public override void OnClick(SpriteItem item)
    {

    }
    public override void OnBeginDrag(SpriteItem item)
    {
        // The base method is not called, so mDragItem stays unset and the base OnFocus reset does
        // not act on this drag.
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        StopTimer();
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuideDrag();
        mSpriteRender = item.CachedGo.GetComponent<SpriteRenderer>();
        mSpriteRender.enabled = false;
        Singleton<ChapterSystem>.GetInstance().m_homeSafeDragItemView.RefreshScale(new Vector3(0.6f, 0.6f, 0.6f));
        // Rotating 180 degrees about y shows the dragged image mirrored from left to right.
        Singleton<ChapterSystem>.GetInstance().m_homeSafeDragItemView.RefreshRotation(new Vector3(0, 180, 0));

    }


    public override void OnDrag(SpriteItem item)
    {

    }
    public override void OnEndDrag(SpriteItem item)
    {
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        if (!IsSpriteFinish)
        {
            item.ResetPosition();
        }
        else
        {
            // A successful drop pins the item at a fixed world position instead of sending it
            // back.
            item.transform.position = new Vector3(-1.2f, 5.34f, -0.86f);
            // DestroyImmediate removes the collider within this call, not at the end of the frame
            // as Destroy would.
            GameObject.DestroyImmediate(mSpriteRender.GetComponent<BoxCollider>());
            // Locks every item, so nothing else can be used while the cat-eye step runs.
            SetOpra(false);
            SoundCallback8(8);

        }
        // Runs for both outcomes to undo the hiding done in OnBeginDrag.
        mSpriteRender.enabled = true;

    }
    public override void OnCollider(SpriteItem item)
    {
        // Only a collision with this exact clone name counts, and it also hides the drag guide.
        if (item.mEntity.event_type == 3 && item.gameObject.name == "door(Clone)")
        {
            IsSpriteFinish = true;
            Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuideDrag();
        }
    }
    public override void Reverse()
    {
        base.Reverse();
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoCatEyeView.CloseForm();
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuideDrag();
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback6);
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback7);
        Singleton<TimerManager>.GetInstance().RemoveTimer(Sound10End);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetPolice);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ResetParent);
        Singleton<TimerManager>.GetInstance().RemoveTimer(DelaySoundCallBack12);
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback11);
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundStop13);
        // Removes the door_2 object if the chapter is reversed before clip 7 destroys it.
        if (mGo != null)
        {
            GameObject.Destroy(mGo);
        }
    }

    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }

    public void ResetPolice(int sequence)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoView.ClosePolice();
    }

    public void ResetParent(int sequence)
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoView.CloseParent();
    }
}
