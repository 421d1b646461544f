/*
 * Plays a timed cutscene of a bird and two characters, then opens a form with one button. Init
 * finds the two character sprites in the shared sprite list by their clone names and registers the
 * button's click handler. Show starts a chain in which each step schedules the next with a
 * TimerManager timer or a DOTween OnComplete: the bird flies a first path, the characters move and
 * change poses, the bird flies a second path, the buddy sprite moves twice, and finally the form
 * opens. Reverse removes every timer by callback reference, kills the stored tweens and
 * unregisters the click handler.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

public class HomeChapter9 : HomeChapter {

	public const string BIRD_PATH = "Scenes/HomeSafe/SceneTexture/Chapter9/bird";
    public const string PATH_PREFAB = "UGUI/Form/System/HomeSafe/Canvas7";

    /// <summary>
    /// Set by UIShow2 and not cleared when the form is closed, so one instance opens the form at
    /// most once.
    /// </summary>
    UIFormScript mForm = null;

	private SpriteItem mBirdSprite;

    private SpriteItem mBuddySprite;

    private SpriteItem mLiliSprite;

	private Animator mBirdAnimator;

	/// <summary>
	/// Holds the bird's latest path tween from SetPathAnim. LiliCallback overwrites it, so Reverse
	/// can only kill the second path once that step has started.
	/// </summary>
	private TweenerCore<Vector3, Path, PathOptions> path;
    private Tweener mBuddyTween;
    private Tweener mLiliTween;

	public override void Init (List<SpriteItem> list) 
	{
        // Paired with the RemoveUIEventListener call in Reverse, which needs the same method
        // reference to unregister it.
        Singleton <UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter9_Click2,OnChapter9_Clck2);
		mSpriteList = list;
        // Matching is by exact instance name, and the last match wins. BuddyCallback and the later
        // steps use both sprites without null checks, so both must be in the list.
        for(int i=0;i<mSpriteList.Count;i++)
        {
            if(mSpriteList[i].name == "dd_yihuo(Clone)")
            {
                mBuddySprite = mSpriteList[i];
            }
            if (mSpriteList[i].name == "lily_zhanli(Clone)")
            {
                mLiliSprite = mSpriteList[i];
            }
        }
        
	}

	public override void Show () 
	{
        base.Show();
        // Starts the chain. Reverse removes timers by callback, so each timed step has to stay a
        // named method.
        Singleton<TimerManager>.GetInstance().AddTimer(2000,1,StartTime);

	}

    public void StartTime(int value)
    {
        GameObject  birdGo = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(BIRD_PATH, SceneObjType.HomeSprite, new Vector3(-6.27f,5.38f,5.04f));
        if (birdGo != null)
        {
            birdGo.transform.localPosition = new Vector3(-6.27f,5.38f,5.04f);
            // The bird is added to mSpriteList so it is handled like the other sprites in the
            // list.
            mBirdSprite = birdGo.AddComponent<SpriteItem>();
            if (mBirdSprite != null)
            {
                mBirdSprite.Init();
                mSpriteList.Add(mBirdSprite);
                mBirdSprite.CachedTrans.DORotate(new Vector3(0, 180, 0), 0.5f, RotateMode.Fast);
                mBirdAnimator = mBirdSprite.GetComponent<Animator>();
                if (mBirdAnimator != null)
                {
                    mBirdAnimator.enabled = true;
                }

                Vector3[] Path = new Vector3[]
                    {
                        new Vector3(-2.02f,9.27f ,-0.336f)
                    };

                // A single-waypoint path is used, so the bird flies straight to (-2.02, 9.27). Its
                // completion, not a timer, drives the next step.
                path = mBirdSprite.SetPathAnim(Path, 4);
                path.OnComplete(Path1Complete);


            }
        }

    }

    /// <summary>
    /// Stops the bird's animation and gives it the still sprite. To get that sprite, it fetches a
    /// temporary pooled "bird2" object, copies its SpriteRenderer sprite and destroys the object.
    /// </summary>
    public void Path1Complete()
    {
        if(mBirdSprite != null )
	    {
	        if(mBirdAnimator != null)
            {
                mBirdAnimator.enabled = false;
            }

            string birdPath = "Scenes/HomeSafe/SceneTexture/Chapter9/bird2";
            GameObject birdGo = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(birdPath, SceneObjType.HomeSprite, Vector3.zero);
            if(birdGo != null)
            {
                Sprite birdSprite = birdGo.GetComponent<SpriteRenderer>().sprite;
                mBirdSprite.GetComponent<SpriteRenderer>().sprite = birdSprite;
                Object.Destroy(birdGo);
            }
            Singleton<TimerManager>.GetInstance().AddTimer(1000,1,BuddyCallback);
	    }
    }

    public void BuddyCallback(int value)
    {
        //buddy 移动开始
        Singleton<SoundManager>.GetInstance().PlaySE(51);
        string path = "Scenes/HomeSafe/SceneTexture/Common/dd_catch";
        mBuddySprite.SetTagetSprite(path);
        // A linear 2-second move. The 2000 timer below matches it, so the next pose starts as the
        // move ends.
        mBuddyTween = mBuddySprite.CachedTrans.DOMove(new Vector3(-3.84f,4.14f,3.69f),2);
        mBuddyTween.SetEase(Ease.Linear);
        Singleton<TimerManager>.GetInstance().AddTimer(2000,1,BuddyTwoCallback);

    }

    public void BuddyTwoCallback(int value)
    {

        Singleton<SoundManager>.GetInstance().PlaySE(52);
        string path = "Scenes/HomeSafe/SceneTexture/Common/dd_pachuang";
        mBuddySprite.SetTagetSprite(path);
        path = "Scenes/HomeSafe/SceneTexture/Common/lily_zuzhi";
        mLiliSprite.SetTagetSprite(path);
        // Adds 180 degrees to turn Lili around for her move. BuddyMoveCallback2 later sets her
        // rotation back to zero.
        mLiliSprite.transform.localEulerAngles += new Vector3(0,180,0);

        mLiliTween = mLiliSprite.CachedTrans.DOMove(new Vector3(-1.11f,4.21f,1.07f),2f);
        mLiliTween.SetEase(Ease.Linear);

        Singleton<TimerManager>.GetInstance().AddTimer(2000,1,LiliCallback);
    }

    public void LiliCallback(int value)
    {
        if(mBirdAnimator != null)
            mBirdAnimator.enabled = true;
       
        // The second flight uses three waypoints and ends at (8.11, 6). It is stored in path in
        // place of the first flight.
        Vector3[] Path2 = new Vector3[]
        {
            new Vector3(1.95f,8.58f,-0.338f),
            new Vector3(7.8f,7.7f,-0.48f),
            new Vector3(8.11f,6f,-0.336f)
        };
        mBirdSprite.CachedTrans.DORotate(new Vector3(0,180,0),0.5f);
        path = mBirdSprite.SetPathAnim(Path2, 4);
        path.OnComplete(Path2Complete);
    }

    public void Path2Complete()
    {
        // Turns the bird back from the 180-degree Y facing it was given before the flight, then
        // swaps in the still sprite the same way Path1Complete does.
        mBirdSprite.CachedTrans.DORotate(new Vector3(0,0,0),0.5f);
        if(mBirdAnimator != null)
            mBirdAnimator.enabled = false;
        
        string birdPath = "Scenes/HomeSafe/SceneTexture/Chapter9/bird2";
        GameObject birdGo = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(birdPath, SceneObjType.HomeSprite, Vector3.zero);
        if(birdGo != null)
        {
            Sprite birdSprite = birdGo.GetComponent<SpriteRenderer>().sprite;
            mBirdSprite.GetComponent<SpriteRenderer>().sprite = birdSprite;
            Object.Destroy(birdGo);
        }

        //buddy 接住鸟

        Singleton<SoundManager>.GetInstance().PlaySE(54);
        string path = "Scenes/HomeSafe/SceneTexture/Common/dd_catch";
        mBuddySprite.SetTagetSprite(path);
        // From here on the buddy's moves are chained by OnComplete. Each move replaces
        // mBuddyTween, so Reverse kills only the one that is running.
        mBuddyTween = mBuddySprite.CachedTrans.DOMove(new Vector3(-1.54f,4.72f,-3.23f),1.5f);
        mBuddyTween.OnComplete(BuddyMoveTwo);

    }

    public void BuddyMoveTwo()
    {
        //buddy 移动到lily旁边去冲撞lily
        mBuddyTween = mBuddySprite.CachedTrans.DOMove(new Vector3( 6.81f, 3.89f, 0.89f),2);
        mBuddyTween.OnComplete(BuddyMoveCallback2);
    }

    public void BuddyMoveCallback2()
    {
        Singleton<SoundManager>.GetInstance().PlaySE(55);
        string path = "Scenes/HomeSafe/SceneTexture/Common/dd_pachuang";
        mBuddySprite.SetTagetSprite(path);

        mLiliSprite.transform.localEulerAngles = new Vector3(0,0,0);
        // No ease is set here, unlike the earlier linear moves. The 5000 timer opens the form
        // after this 3-second move has ended.
        mLiliTween = mLiliSprite.CachedTrans.DOMove(new Vector3( 4.39f, 4.09f, -0.44f),3);
        Singleton<TimerManager>.GetInstance().AddTimer(5000,1,UIShow2);
        
    }

    public void UIShow2(int value)
    {
        if (mForm == null && mForm == null)
        {
		    mForm = Singleton<UIManager>.GetInstance().OpenForm(PATH_PREFAB, false, true) as UIFormScript;
            // Sends the middle button's clicks to Chapter9_Click2, which OnChapter9_Clck2 handles
            // after Init has registered it.
            UIEventScript eventScript =  UITools.FindChild<UIEventScript>(mForm, "Panel_Bg/Button_Mid");
            if (eventScript != null)
            {
                eventScript.m_onClickEventID = enUIEventID.Chapter9_Click2;
            }
        }
    }

    public void OnChapter9_Clck2(UIEvent uiEvent)
    {
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }
    }

    /// <summary>
    /// Timers are removed before the tweens are killed, so no pending step can start new tweens
    /// once cleanup has run.
    /// </summary>
    public override void Reverse () 
	{
        Singleton<TimerManager>.GetInstance().RemoveTimer(StartTime);
        Singleton<TimerManager>.GetInstance().RemoveTimer(BuddyCallback);
        Singleton<TimerManager>.GetInstance().RemoveTimer(BuddyTwoCallback);
        Singleton<TimerManager>.GetInstance().RemoveTimer(LiliCallback);
        Singleton<TimerManager>.GetInstance().RemoveTimer(UIShow2);

        if (mBuddyTween != null)
        {
            mBuddyTween.Kill(false);
        }
        if (mLiliTween != null)
        {
            mLiliTween.Kill(false);
        }
        if (mBirdSprite != null)
        {
            mBirdSprite.DOKill(false);
        }
        if (path != null)
		{
            path.Kill(false);
		}

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter9_Click2, OnChapter9_Clck2);
	}
	

}
