/*
 * Plays the opening of the alarm-clock chapter. Show pulses the clock and starts a chain of three
 * voice clips, each with its talk and idle animations, that ends in a hand-guide prompt. Each step
 * schedules the next through TimerManager using its clip length, so OnClick and Reverse remove
 * every pending step to cut the chain short. The first handled click hides the chapter's sprites,
 * adds more scene parts and picks the sky and tip sprites out of mSpriteList. Two seconds later it
 * opens the UI form and may start the finger hint.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public enum DayOrNight
{
    Day,
    Night
}
public class RedChapter1 : HomeChapter
{
    public List<SpriteItem> tempList;

    public GameObject mSky;
    public SpriteItem mTip;
    /// <summary>
    /// World position the finger hint moves toward in OnTipRatate; with Restart loops it jumps back
    /// and repeats.
    /// </summary>
    public Vector3 mTarget=new Vector3(-4.49f,5.74f,-4.66f);
    public SpriteItem mShouZhiTip;
    public Tweener mTipTweener;

    public GameObject mHandClock;


    public DayOrNight mDayOrNight;
    public DailyPlan mDailyPlan;
    private DragonBones.UnityArmatureComponent m_MamaArmature;
    private DragonBones.UnityArmatureComponent m_XiaomaoArmture;
    /// <summary>
    /// Set by the first handled click so later clicks return early; only Reverse clears it.
    /// </summary>
    private bool m_IsClickClock = false;
    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);

        tempList = new List<SpriteItem>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].name == "naozhong(Clone)")
            {
                mHandClock = list[i].gameObject;
            }
        }

        // Found by name in the whole scene rather than in list, so both armatures must already
        // exist when Init runs.
        m_MamaArmature = GameObject.Find("mama(Clone)").GetComponent<DragonBones.UnityArmatureComponent>();
        m_XiaomaoArmture = GameObject.Find("xiaohongmao0_sy(Clone)").GetComponent<DragonBones.UnityArmatureComponent>();
    }
    public override void Show()
    {
        base.Show();
        SetOpra(true);
        // Pulses the clock toward 0.8 scale and back every 0.5 s, forever, until OnClick kills it.
        Tweener mTweener = mHandClock.transform.DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.5f);
        mTweener.SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);

        Singleton<SoundManager>.GetInstance().PlayRedHatSE(87);
        // The first step hands over after a third of clip 87: a 3 s clip gives 1 s, scheduled as
        // 1000 ms.
        float delayTime = Singleton<SoundManager>.GetInstance().GetRedHatLength(87) / 3f;
        Singleton<TimerManager>.GetInstance().AddTimer((int)(delayTime * 1000f), 1, OnAlarmClose);
    }

    void OnAlarmClose(int timerSequence)
    {
        m_XiaomaoArmture.animation.Play("shuohua", -1);
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(88);
        // Later steps wait for the full clip, so each talk animation lasts as long as its voice.
        float delayTime = Singleton<SoundManager>.GetInstance().GetRedHatLength(88);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(delayTime * 1000f), 1, OnBabbyTalkClose);
    }

    void OnBabbyTalkClose(int timerSequence)
    {
        m_XiaomaoArmture.animation.Play("daiji", -1);
        m_MamaArmature.animation.Play("shuohua", -1);
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(89);
        float delayTime = Singleton<SoundManager>.GetInstance().GetRedHatLength(89);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(delayTime * 1000f), 1, OnMonTalkClose);
    }

    void OnMonTalkClose(int timerSequence)
    {
        m_MamaArmature.animation.Play("daiji", -1);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector2(-8, -39));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
    }
    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);

        if(m_IsClickClock)
        {
            return;
        }
        m_IsClickClock = true;


        mHandClock.transform.DOKill(true);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.Close();
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        // Removing all three narration steps stops the chain wherever it is, so no later voice or
        // animation plays over the new scene.
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnAlarmClose);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnBabbyTalkClose);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnMonTalkClose);
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            mSpriteList[i].gameObject.SetActive(false);
        }
        // Parts 7 and 8 are always added; 11 and 12 only when the tip is enabled.
        MonoSingleton<RedHatSceneMgr>.GetInstance().AddScenePart(7);
        MonoSingleton<RedHatSceneMgr>.GetInstance().AddScenePart(8);

        if (MonoSingleton<RedHatSceneMgr>.GetInstance().isShowTip)
        {
            MonoSingleton<RedHatSceneMgr>.GetInstance().AddScenePart(11);
            MonoSingleton<RedHatSceneMgr>.GetInstance().AddScenePart(12);
        }
        

        // This lookup runs after the new parts are added; a name with no match leaves its field
        // unchanged, and while mSky is null the sky methods do nothing.
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            if (mSpriteList[i].name == "tiankong(Clone)")
            {
                mSky = mSpriteList[i].gameObject;
            }
            if (mSpriteList[i].name == "shouzhiTip(Clone)")
            {
                mShouZhiTip = mSpriteList[i];
            }
            if (mSpriteList[i].name == "tip(Clone)")
            {
                mTip = mSpriteList[i];
            }
        }
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, onTimeUpHandler);
    }
    void onTimeUpHandler(int timerSequence)
    {
        Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.OpenUIForm();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(157);
        Singleton<TimerManager>.GetInstance().RemoveTimer(onTimeUpHandler);
        if (MonoSingleton<RedHatSceneMgr>.GetInstance().isShowTip)
        {
            // The finger hint belongs to parts 11 and 12, which OnClick adds under the same
            // isShowTip check.
            OnTipRatate();
        }
    }
    public void OnTipRatate()
    {
        // Moves the finger to mTarget over 1.5 s with ease-out, then snaps back and repeats
        // forever.
        mTipTweener = mShouZhiTip.transform.DOMove(mTarget, 1.5f).SetLoops(-1, LoopType.Restart).SetEase(Ease.OutQuad);
    }
    public void OnReverse(SpriteItem spriteItem)
    {
        tempList.Add(spriteItem);
        spriteItem.gameObject.SetActive(false);
    }
    public void ChangeDaySky()
    {
        if (mSky !=null)
        {
            // eulerAngles gives z in 0 to 360, so an unrotated sky reads 0 and a second call does
            // nothing.
            if(mSky.transform.eulerAngles.z != 0f)
            {
                mSky.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                mDayOrNight = DayOrNight.Day;
                // The state and the rotation are both set before the clock hands are repositioned.
                ClockControll.SetHourPosition();
            }
        }
    }

    public void ChangeNightSky()
    {
        if (mSky != null)
        {
            // Night is the sky turned 180 degrees about z; a sky already at 180 is left alone.
            if ( mSky.transform.eulerAngles.z != 180)
            {
                mDayOrNight = DayOrNight.Night;
                mSky.transform.rotation = Quaternion.Euler(0f, 0f, 180);
                ClockControll.SetHourPosition();
            }
        }
    }
    public override void Reverse()
    {
        // Clearing the latch lets the next click rerun the whole OnClick sequence.
        m_IsClickClock = false;
        Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.CloseUIForm();
        // Removes the delayed form opening and all three narration steps.
        Singleton<TimerManager>.GetInstance().RemoveTimer(onTimeUpHandler);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnAlarmClose);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnBabbyTalkClose);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnMonTalkClose);
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }
}
