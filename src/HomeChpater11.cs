/*
 * Runs an interactive chapter in which two sprites wobble and react when clicked, while a schedule
 * of timers plays sounds, shows an effect and opens an end form. Show locks input with
 * SetOpra(false), starts the background music and four timers whose ids are kept for Reverse, and
 * starts both idle wobbles. A click is accepted only while that sprite's flag is true. The flag is
 * cleared for the reaction (a spin for the first sprite, a bounce for the second) and set again
 * when the wobble restarts. Reverse resets the flags, removes the timers, kills the tweens,
 * recycles the effect and closes the form.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// 第十一章
/// </summary>
public class HomeChpater11 : HomeChapter {

	private SpriteItem m_spriteItem1;
	private SpriteItem m_spriteItem2;
	/// <summary>
	/// Degrees turned so far in the current spin. The spin ends when this reaches exactly 360,
	/// which is reached exactly because it only grows in steps of 180.
	/// </summary>
	private float m_totalAngle;
	private bool flagItem2;
	private bool flagItem1;
    
    /// <summary>
    /// Timer ids returned by AddTimer. Reverse passes them to RemoveTimer.
    /// </summary>
    private int mSequese;
    private int mSequese1;
    private int mSequese2;
    private int mSequese3;
	/// <summary>
	/// The next Y target of the spin, kept between spins and not reset by Reverse.
	/// </summary>
	private float m_angle = 180f;

    GameObject effectGo = null;
    UIFormScript mForm = null;
    const string PATH_PREFAB = "UGUI/Form/System/HomeSafe/Canvas11";

	public HomeChpater11()
	{
	}

	public override void Init (List<SpriteItem> list) 
	{
        base.Init(list);
		for (var i = 0; i < mSpriteList.Count; i++)
		{
			if (mSpriteList[i].name == "dd_wanteat(Clone)")
			{
				m_spriteItem1 = mSpriteList[i];
			}
			else if (mSpriteList[i].name == "qiqi_huanhu(Clone)")
			{
				m_spriteItem2 = mSpriteList[i];
			}	
		}
	}


    public void UIShow(int value)
    {
        if (mForm == null)
        {
            // Opened by the last timer (50000). The two buttons are routed to the common menu and
            // back events.
            mForm = Singleton<UIManager>.GetInstance().OpenForm(PATH_PREFAB, false, true) as UIFormScript;
            UIEventScript eventScript = UITools.FindChild<UIEventScript>(mForm, "Panel_Bg/Button_Again");
            if (eventScript != null)
            {
                eventScript.m_onClickEventID = enUIEventID.ChapterCommon_Menu;
            }

            UIEventScript eventScript2 = UITools.FindChild<UIEventScript>(mForm, "Panel_Bg/Button_Exit");
            if (eventScript2 != null)
            {
                eventScript2.m_onClickEventID = enUIEventID.ChapterCommon_Back;
            }
        }
    }

	public override void OnClick (SpriteItem item)
	{
        // Clicks are matched by name, and m_spriteItem1 must have been found in Init. The wobble
        // is killed and the rotation zeroed so that the spin starts from a known pose.
        if (item.name == m_spriteItem1.name && flagItem1)
        {
        	m_totalAngle = 0f;
        	flagItem1 = false;
        	m_spriteItem1.CachedTrans.DOKill(false);
			m_spriteItem1.CachedTrans.rotation = Quaternion.Euler(Vector3.zero);
        	PlayFrontItem1Tween();
        }
        else if (item.name == m_spriteItem2.name  && flagItem2)
        {
         	flagItem2 = false;
        	m_spriteItem2.CachedTrans.DOKill(false);
        	// The second sprite's resting pose faces Y 180, the same Y that its wobble tweens
        	// keep.
        	m_spriteItem2.CachedTrans.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
        	PlayClickItem2Tween();
        }
	}

	public override void OnBeginDrag (SpriteItem item)
	{
        mSpriteRender = item.CachedGo.GetComponent<SpriteRenderer>();
        // Hides the dragged item. OnEndDrag shows it again, or resets its position if no renderer
        // was stored.
        mSpriteRender.enabled = false;
	}

	public override void OnDrag (SpriteItem item)
	{

	}

	public override void OnEndDrag (SpriteItem item)
	{
        if (mSpriteRender == null)
		{
			item.ResetPosition();
			return;
		}
		mSpriteRender.enabled = true;
	}

	public override void OnCollider (SpriteItem item)
	{
	}

    public override void Show()
    {
        base.Show();
        SetOpra(false);
        Singleton<SoundManager>.GetInstance().PlaySE(62);

        // 1000 * 4.5 = 4500. NextSound is what unlocks input with SetOpra(true).
        mSequese = Singleton<TimerManager>.GetInstance().AddTimer((int)(1000*4.5), 1, NextSound);
        TableProto.sound_info nextAudio = GameDataMgr.soundInfoDatabin.GetDataByKey(1);
        if (nextAudio != null)
        {
            Singleton<SoundManager>.GetInstance().PlayBGM(nextAudio.name, true,0.5f);
        }
        // Timers at 43000, 46000 and 50000 play a second sound, show the effect and open the form,
        // in that order.
        mSequese1 = Singleton<TimerManager>.GetInstance().AddTimer(43000, 1, NextTwoSound);
        mSequese3 = Singleton<TimerManager>.GetInstance().AddTimer(46000,1,EffectShow);
        mSequese2 = Singleton<TimerManager>.GetInstance().AddTimer(50000, 1, UIShow);

		m_totalAngle = 0f;
		flagItem1 = true;
		flagItem2 = true;
		
		PlayStartItem1Tween();
		PlayStartItem2Tween();
    }

    public void EffectShow(int value)
    {
        if (effectGo == null)
        {
            string effectPath = "Effect/HomeSafe/Effect_Caidai";
            effectGo = Singleton<GameObjectPool>.GetInstance().GetGameObject(effectPath, enResourceType.Effect);
        }
    }

    public void NextSound(int value)
    {
        SetOpra(true);
        TableProto.sound_info nextAudio = GameDataMgr.soundInfoDatabin.GetDataByKey(1);
        // The offset becomes 0.9 and is passed to PlayBGM, where Show passed 0.5.
        float offset = 1;
        if (nextAudio != null)
        {
            offset -= 0.1f;
            if (offset <= 0)
            {
                Singleton<SoundManager>.GetInstance().StopBgmSound();
            }
            Singleton<SoundManager>.GetInstance().PlayBGM(nextAudio.name, true,offset);
        }

        Singleton<SoundManager>.GetInstance().PlaySE(63);
    }

    public void NextTwoSound(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(64);
    }

	public void PlayStartItem1Tween()
	{
		Tweener tween = m_spriteItem1.CachedTrans.DORotate(new Vector3(0f, 0f, 6f), 0.8f).OnComplete(PlayLoopItem1Tween);
	}
    
	public void PlayLoopItem1Tween()
	{
		// Swings back and forth between Z 6 and Z -12 without end, since -1 loops never complete.
		Tweener tween = m_spriteItem1.CachedTrans.DORotate(new Vector3(0f, 0f, -12f), 1.6f).SetLoops(-1, LoopType.Yoyo);
	}

	/// <summary>
	/// With m_angle at 180, the first call turns to Y -180 (total 180) and the second turns to Y 0
	/// (total 360). The third call accepts clicks again and restarts the wobble.
	/// </summary>
	public void PlayFrontItem1Tween()
	{
		if (m_totalAngle == 360f)
		{
			flagItem1 = true;
			m_totalAngle = 0f;
       	 	m_spriteItem1.CachedTrans.DOKill(false);
			PlayStartItem1Tween();
		}
		else
		{
			m_angle = m_angle % 360f;
			Tweener tween = m_spriteItem1.CachedTrans.DORotate(new Vector3(0f, -m_angle, 0f), 0.5f).OnComplete(PlayFrontItem1Tween);
			tween.SetEase(Ease.Linear);
			m_angle += 180f;
			m_totalAngle += 180f;
		}
	}

	public void PlayStartItem2Tween()
	{
		Tweener tween = m_spriteItem2.CachedTrans.DORotate(new Vector3(0f, 180f, 6f), 0.8f).OnComplete(PlayLoopItem2Tween);
	}

	public void PlayLoopItem2Tween()
	{
		Tweener tween = m_spriteItem2.CachedTrans.DORotate(new Vector3(0f, 180f, -12), 1.6f).SetLoops(-1, LoopType.Yoyo);
	}

	public void PlayClickItem2Tween()
	{
		// Four yoyo loops go up, down, up and down, so the sprite ends where it started.
		// OnComplete fires only after all of them.
		Tweener tween = m_spriteItem2.CachedTrans.DOMoveY(5f, 0.5f).OnComplete(()=>{ flagItem2 = true;PlayStartItem2Tween();}).SetLoops(4, LoopType.Yoyo);
	}

    public override void Reverse()
    {
        m_totalAngle = 0f;
        flagItem2 = true;
        flagItem1 = true;
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese1);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese2);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese3);

        m_spriteItem1.transform.DOKill(false);
		m_spriteItem2.transform.DOKill(false);
        // effectGo is not cleared after recycling, so EffectShow will not fetch the effect again
        // on this instance.
        if (effectGo)
        {
            Singleton<GameObjectPool>.GetInstance().RecycleGameObject(effectGo);
        }

        Singleton<UIManager>.GetInstance().CloseForm(mForm);
    }

	public override bool IsChapterFinish()
	{
		return false;
	}
}
