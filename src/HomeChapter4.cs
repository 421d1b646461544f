/*
 * Runs a cleaning scene. Clicking the floor cabinet switches it between open and closed sprites by
 * the parity of m_Count. The first opening moves the mop to the cabinet, shows a drag hand guide
 * and schedules two prompt clips, and closing hides the mop and the guide again. The wall cabinet
 * switches the same way with its own counter. While an item is dragged it is hidden, and each
 * frame over the water shrinks the water until it is hidden and a star effect appears. Show chains
 * four narration clips on timers. Timer ids are kept in fields so RemoveTimer and Reverse can
 * cancel them.
 */
using UnityEngine;
using DG.Tweening;

public class HomeChapter4 : HomeChapter
{
    private int m_FdelayTime = 2000;
    private int msequense;
    private int mSequese1;
    private int mSequese2;
    private int mSequese3;
    private int mSequese4;
    private int mSequese5;
    private int mSequese6;

    /// <summary>
    /// 0 until the cabinet is first opened or any drag happens, then 1, so the guide and prompts
    /// start only once. Reverse sets it back to 0.
    /// </summary>
    private int m_limit;

    /// <summary>
    /// An even count means the cabinet is closed and an odd count means it is open. The count rises
    /// only when the swap sprite loads, so a failed load leaves the state as it was.
    /// </summary>
    private int m_Count;
    private int m_wallCabinetCount;
    private string path;
    //拖布Prefab
    private GameObject prefabmop;
    //清水特效
    private GameObject effectGo;
    //清水颜色
    private Color color;

    public override void OnClick(SpriteItem item)
    {

        if (item.mEntity.event_type==(int)EventType.ClickObj)
        {
            // Any click on a clickable object cancels the narration chain that is still pending.
            RemoveTimer();
            if (item.gameObject.name == "Cabinet_1(Clone)")
            {
                if (m_Count % 2 == 0)
                {
                    path = item.mEntity.path + "Cabinet_2";
                    // The new sprite is taken from a pooled copy of the sprite object, copied onto
                    // the item, and then the copy is destroyed.
                    GameObject go = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
                    if (go != null)
                    {
                        item.spriteRender.sprite = go.GetComponent<SpriteRenderer>().sprite;
                        m_Count += 1;
                        UnityEngine.GameObject.Destroy(go);
                    }
                    if (prefabmop == null)
                    {
                        // Looked up by name only the first time and cached after that.
                        prefabmop = GameObject.Find("mop(Clone)");
                    }
                    prefabmop.transform.localScale = Vector3.one;
                    prefabmop.transform.position = item.transform.position + new Vector3(0f, -0.22f, -0.25f);
                    if (m_limit == 0)
                    {
                        // The mop clip plays after 100 ms. The water prompt is timed at 1.1 times
                        // the mop clip's length, so a 2 s clip puts it at 2200 ms.
                        mSequese4 =  Singleton<TimerManager>.GetInstance().AddTimer(100, 1, FindMopSound);
                        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.InitHandGuideDrag(new Vector2(-428f, -82f), new Vector3(39f, -302f));
                        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.ShowHandGuideDrag();
                        float a = Singleton<SoundManager>.GetInstance().GetLength(14);
                        mSequese6 =  Singleton<TimerManager>.GetInstance().AddTimer((int)(a * 1100), 1, ClearWaterSoungTip);
                        m_limit = 1;
                    }                  
                }
                else if (m_Count % 2 == 1)
                {
                    // Closing the cabinet cancels prompts that have not played yet and hides the
                    // mop by giving it zero scale.
                    Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese4);
                    Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese6);
                    prefabmop.transform.localScale = Vector3.zero;
                    path = item.mEntity.path + "Cabinet_1";
                    GameObject go = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
                    if (go != null)
                    {
                        item.spriteRender.sprite = go.GetComponent<SpriteRenderer>().sprite;
                        m_Count += 1;
                        UnityEngine.GameObject.Destroy(go);
                    }
                    //点击相同引导Stop
                    Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuideDrag();
                }
            }
            // A separate if rather than an else if, but the two clone names differ, so a single
            // click changes at most one cabinet.
            if(item.gameObject.name == "wall cabinet_1(Clone)")
            {
                if (m_wallCabinetCount % 2 == 0)
                {
                    path = item.mEntity.path + "wall cabinet_2";
                }
                else if(m_wallCabinetCount % 2 == 1)
                {
                    path = item.mEntity.path + "wall cabinet_1";
                }
                GameObject go = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
                if (go != null)
                {
                    item.spriteRender.sprite = go.GetComponent<SpriteRenderer>().sprite;
                    m_wallCabinetCount += 1;
                    UnityEngine.GameObject.Destroy(go);
                }
            }
        }    
    }

    public override void OnBeginDrag(SpriteItem item)
    {
        
    }


    public override void OnDrag(SpriteItem item)
    {
        // Dragging counts as having seen the guide, so opening the cabinet later does not restart
        // it.
        m_limit = 1;
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese4);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese6);
        //拖动结束该引导
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.CloseHandGuideDrag();
        // The raycast at the pointer decides what is being scrubbed, not where the hidden item is.
        SpriteItem hitItem = item.PhysicsRayCheck(Input.mousePosition);
        // The dragged item stays hidden for the whole drag, and OnEndDrag restores its scale to
        // one.
        item.transform.localScale = Vector3.zero;
        if (hitItem!=null)
        {
            WaterClear(hitItem);
        }

    }
    public void WaterClear(SpriteItem item)
    {
        if (item.mEntity.event_type == (int)EventType.MubiaoObj )
        {
            if (item.gameObject.name == "water(Clone)" )
            {
                // Shrinks the water a little on every drag frame that hits it. Starting from scale
                // 1, it takes 28 frames to reach the 0.18 cutoff below.
                item.transform.localScale -= new Vector3(0.03f, 0.03f, 0.03f);
                if (item.transform.GetComponent<SpriteRenderer>() != null)
                {
                    color = item.transform.GetComponent<SpriteRenderer>().color;
                    color.a -= 0.03f;
                    if (color.a < 0.2f)
                    {
                        color.a = 0f;
                        
                    }
                }
                // The bubble effect is created once, on the first frame that hits the water, and
                // is reused after that.
                if (effectGo == null)
                {
                    string path = "Effect/HomeSafe/Effect_bubble";
                    effectGo = Singleton<GameObjectPool>.GetInstance().GetGameObject(path, enResourceType.Effect);
                    effectGo.transform.position += new Vector3(0f, 1.2f, 0f);
                }
                if (Mathf.Abs(item.transform.localScale.x)<=0.18f)
                {
                    // When done, the water is hidden and the bubble effect is destroyed. effectGo
                    // is then replaced by the star effect, and the success clip is queued under
                    // mSequese5 so Reverse can cancel it.
                    item.gameObject.SetActive(false);
                    effectGo.transform.localScale = Vector3.zero;
                    GameObject.Destroy(effectGo.gameObject);
                    mSequese5 = Singleton<TimerManager>.GetInstance().AddTimer(100, 1, new Timer.OnTimeUpHandler(FindMopSound));
                    string path = "Effect/HomeSafe/Effect_Star";
                    effectGo = Singleton<GameObjectPool>.GetInstance().GetGameObject(path, enResourceType.Effect);
                    effectGo.transform.position += new Vector3(0f, 2.5f, 0f);
                }
            }
        }
    }

    public override void OnEndDrag(SpriteItem item)
    {
        // The item's scale is restored before it returns to its start position, undoing the zero
        // scale set in OnDrag.
        item.transform.localScale =Vector3.one;
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        item.ResetPosition();
    }

    public override void OnCollider(SpriteItem item)
    {
        
    }

    public override void Show()
    {
        base.Show();
        SetOpra(true);
        // Narration starts after 100 ms. Clip 26 is set at 1.1 times clip 25's length from now, so
        // a 3 s clip gives 3300 ms.
        msequense = Singleton<TimerManager>.GetInstance().AddTimer(100, 1, new Timer.OnTimeUpHandler(FirstSound));
        float time = Singleton<SoundManager>.GetInstance().GetLength(25);
        mSequese1 = Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1100), 1, new Timer.OnTimeUpHandler(SecondSound));
        //打开引导
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.OpenForm("UGUI/Form/System/HomeSafe/HandGuideUIForm");
    }
    public void FirstSound(int a)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(25);
    }
    public void SecondSound(int a)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(26);
        float time = Singleton<SoundManager>.GetInstance().GetLength(26);
        // Each link in the chain schedules the next one at 1.1 times the length of its own clip
        // and stores the id for RemoveTimer.
        mSequese2 = Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1100), 1, new Timer.OnTimeUpHandler(ThirdSound));
    }
    public void ThirdSound(int a)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(27);
        float time = Singleton<SoundManager>.GetInstance().GetLength(27);
        mSequese3 = Singleton<TimerManager>.GetInstance().AddTimer((int)(time * 1100), 1, new Timer.OnTimeUpHandler(FourSound));
    }
    public void FourSound(int a)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(28);
    }

    public void FindMopSound(int a)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(14);
    }
    public void ClearWaterSoungTip(int a)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(86);
    }

    public override void Reverse()
    {
        // Resetting m_limit lets the cabinet guide and prompts play again after a restart.
        m_limit = 0;
        RemoveTimer();
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese4);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese5);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese6);
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        Singleton<ChapterSystem>.GetInstance().DragEndUIForm(Vector3.zero);
    }

    /// <summary>
    /// Cancels only the narration chain. The prompt and success timers are cancelled separately in
    /// the click, drag and Reverse paths.
    /// </summary>
    public void RemoveTimer()
    {
        Singleton<TimerManager>.GetInstance().RemoveTimer(msequense);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese1);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese2);
        Singleton<TimerManager>.GetInstance().RemoveTimer(mSequese3);
    }

    /// <summary>
    /// Matches the timer handler signature. The argument is ignored.
    /// </summary>
    public void ChangeChapter(int a)
    {
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterNext();
    }

    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }

}
