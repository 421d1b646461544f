/*
 * Plays a scripted cutscene with no player input until a closing UI form appears. Show plays two
 * sounds back to back, each timed by its own length, and then starts a chain of DOTween callbacks.
 * Bubby moves, swaps its sprite, spawns a lightning effect and moves again. Then the robot moves,
 * a third sound plays, and after that sound ShowUI opens a form whose middle button closes it
 * through the Chapter7_Click event. Reverse undoes the shared state: it closes the form, removes
 * timers and the event listener, and kills every tween.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class HomeChapter7 : HomeChapter
{
     public const string PATH_PREFAB = "UGUI/Form/System/HomeSafe/Canvas7";
    private SpriteItem mBubbySprite;
    /// <summary>
    /// World positions for Bubby's two moves: first to mTargetPos1, then to mTargetPos2 after the
    /// sprite swap.
    /// </summary>
    private Vector3 mTargetPos1 = new Vector3(2.3f,4.59f,0.9f);
    private Vector3 mTargetPos2 = new Vector3(-1.73f,4.59f,-1.4f);
    private SpriteItem mRobotSprite;
    private Vector3 mRobotMoveTaget = new Vector3(7f,3.4f,-1.1f);
    private Tweener mTweener;
    private UIFormScript mForm;
    private Tweener mBubbyTweener;

    private Tweener mBubbyMoveTweener;
    public HomeChapter7() : base()
    {
    }

    public override void Init(List<SpriteItem> list)
    {
        // Registers the button click handler that ShowUI's form raises; Reverse removes it again.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Chapter7_Click, OnClick);
        base.Init(list);
        SpriteItem item = null;
        for (int i = 0, imax = list.Count; i < imax; i++)
        {
            item = list[i];
            // Sprites are found by their instantiated GameObject names; if several share a name,
            // the last one in the list wins, and if none matches, the field stays null.
            if (item.gameObject.name == "dd_wanteat(Clone)")
            {
                mBubbySprite = item;
            }
            if (item.gameObject.name == "qiqi_zhanli(Clone)")
            {
                mRobotSprite = item;
            }
        }
    }
    public override void Show()
    {
        base.Show();
        Singleton<SoundManager>.GetInstance().PlaySE(45);
        var len = Singleton<SoundManager>.GetInstance().GetLength(45);
        // The sound length in seconds becomes a delay in milliseconds, truncated by the int cast;
        // for example, 2.4567 s gives 2456 ms.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(len * 1000), 1, SoundCallback1);
    }

    public void SoundCallback1(int value)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(46);
        var len = Singleton<SoundManager>.GetInstance().GetLength(46);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(len * 1000), 1, TimeCallback);
    }
    public void SoundCallback2(int value)
    {        
        // Same entry into the movement chain as SoundCallback1, but after a fixed 3000 ms delay.
        Singleton<TimerManager>.GetInstance().AddTimer(3000, 1, TimeCallback);
    }
    public override void Reverse()
    {
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);
        }        
        // Removing these pending timers stops a Reverse from being followed by movement or by the
        // form opening later.
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback1);
        Singleton<TimerManager>.GetInstance().RemoveTimer(TimeCallback);
        Singleton<TimerManager>.GetInstance().RemoveTimer(ShowUI);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Chapter7_Click, OnClick);
        if (mBubbySprite != null)
        {
            mBubbySprite.CachedTrans.DOKill();
        }        
        if (mRobotSprite != null)
        {
            mRobotSprite.CachedTrans.DOKill();
        }
        if (mTweener != null)
        {
            mTweener.Kill();
        }
        if (mBubbyTweener != null)
        {
            mBubbyTweener.Kill();
        }
        if (mBubbyMoveTweener != null)
        {
            mBubbyMoveTweener.Kill();
        }
    }
    void OnClick(UIEvent uiEvent)
    {
        if (mForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(mForm);            
        }
    }
    void LoadNext(int value)
    {
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterNext();
    }
    void TimeCallback(int value)
    {

        if (mBubbySprite == null)
        {
            return;
        }
        // A null tweener check guards only the setup calls; the chain continues in
        // BubbyMoveCallback when this 2-second linear move finishes.
        mBubbyTweener = mBubbySprite.transform.DOMove(mTargetPos1, 2f);
        if(mBubbyTweener != null)
        {
            mBubbyTweener.SetEase(Ease.Linear);
            mBubbyTweener.OnComplete(BubbyMoveCallback);
        }
    }
    void BubbyMoveCallback()
    {
          // Takes the sprite from the loaded prefab's SpriteRenderer and puts it on Bubby without
          // instantiating the prefab.
          var lRes = Singleton<ResourceManager>.GetInstance().GetResource("Scenes/HomeSafe/SceneTexture/Common/dd_beijidao", typeof(GameObject), enResourceType.UISprite);
        if (lRes != null)
        {
            GameObject lObj = lRes.content as GameObject;
            mBubbySprite.spriteRender.sprite = lObj.GetComponent<SpriteRenderer>().sprite;
        }
        lRes = Singleton<ResourceManager>.GetInstance().GetResource("Effect/HomeSafe/Lightning", typeof(GameObject), enResourceType.UISprite);
        if (lRes != null)
        {
            GameObject lObj = lRes.content as GameObject;
            lObj = Object.Instantiate(lObj) as GameObject;
            if(lObj != null)
            {
                // The lightning effect is parented under the scene root at a fixed position and
                // scale 0.8. It is given a SpriteItem if it lacks one and joins mSpriteList with
                // the chapter's other sprites.
                MonoSingleton<HomeSafeSceneMgr>.GetInstance().AddToRoot(lObj, SceneObjType.HomeSprite, new Vector3(4.32f, 2.12f, -1.56f), Quaternion.identity);
                lObj.transform.localScale = Vector3.one * 0.8f;

                var sprite = lObj.GetComponent<SpriteItem>();
                if (sprite == null)
                {
                    sprite = lObj.AddComponent<SpriteItem>();
                    sprite.Init();
                }
                this.mSpriteList.Add(sprite);
            }
                 
        }

       // This 0.5-second move is stored in its own field so Reverse can kill it separately from
       // mBubbyTweener.
       mBubbyMoveTweener = mBubbySprite.transform.DOMove(mTargetPos2, 0.5f);
       mBubbyMoveTweener.SetEase(Ease.Linear);
       mBubbyMoveTweener.OnComplete(MoveCallback);
    }
    void MoveCallback()
    {
       mTweener = mRobotSprite.transform.DOMove(mRobotMoveTaget, 1.5f);
       mTweener.OnComplete(RobotMoveCallback);
    }
    void RobotMoveCallback()
    {
        Singleton<SoundManager>.GetInstance().PlaySE(47);
        var len = Singleton<SoundManager>.GetInstance().GetLength(47);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(len * 1000), 1, ShowUI);
    }
    void ShowUI(int value)
    {
        // mForm is not set back to null when the form is closed, so this instance opens the form
        // at most once.
        if (mForm == null)
        {
            mForm = Singleton<UIManager>.GetInstance().OpenForm(HomeChapter7.PATH_PREFAB, false, true);
            UIEventScript mid = UITools.FindChild<UIEventScript>(mForm, "Panel_Bg/Button_Mid"); 
            if (mid != null)
            {
                // Points the middle button at Chapter7_Click so that clicking it reaches OnClick,
                // which closes the form.
                mid.m_onClickEventID = enUIEventID.Chapter7_Click;
            }
        }
    }
}
