/*
 * Runs a two-stage scene built from the sprite list passed to Init. The first 30 sprites form the
 * opening stage, and the rest are hidden until a flower is clicked. Init starts a chain of timers
 * in which each callback plays a sound, swaps the two characters' animations and schedules the
 * next callback. Clicking a flower with event_type 1 cancels that chain and reveals the second
 * stage. In that stage, OnCollider and OnEndDrag place dragged flowers into three baskets, which
 * must be filled in order with 2, 3 and 4 flowers. Reverse recycles the pooled objects, kills the
 * tweens and removes the timers.
 */
using UnityEngine;
using System.Collections.Generic;
using DragonBones;
using DG.Tweening;

public class RedChapter5 : HomeChapter
{
    /// <summary>
    /// Folder prefix for pooled prefabs; it is joined either with "yes" or with the first five
    /// characters of a dragged flower's name.
    /// </summary>
    private string m_Path = "Scenes/RedHat/SceneTexture/Chapter5/";
    /// <summary>
    /// World positions for the pooled "yes" markers: the Two position is used when basket 1
    /// completes, Three when basket 2 completes, and Four when basket 3 completes.
    /// </summary>
    private Vector3 m_YesTwoPosition = new Vector3(-4.6f,2.11f,-6.83f);
    private Vector3 m_YesThreePosition = new Vector3(-0.16f,1.99f,-6.83f);
    private Vector3 m_YesFourPosition = new Vector3(4.64f,1.93f,-6.83f);
    /// <summary>
    /// Last event_type 3 item reported by OnCollider; OnEndDrag reads its name to pick the basket.
    /// </summary>
    private SpriteItem mTargetItem;
    private UnityArmatureComponent m_XiaomaoArmture;
    private UnityArmatureComponent m_WolfArmture;
    /// <summary>
    /// Sprites from index 30 onward, hidden in Init and shown when a flower is clicked.
    /// </summary>
    private List<Transform> m_ScendObjectList;
    /// <summary>
    /// First 30 sprites, shown at start and hidden when the second stage begins.
    /// </summary>
    private List<Transform> m_CurObjectList;
    private SpriteItem mBoxOneItem;
    private SpriteItem mBoxTwoItem;
    private SpriteItem mBoxThreeItem;
    private GameObject m_NumberTwo;
    private GameObject m_NumberThree;
    private GameObject m_NumberFour;
    /// <summary>
    /// One entry per placed flower copy, sized 2 + 3 + 4 = 9 to match the three basket capacities.
    /// </summary>
    private GameObject[] m_GoHua = new GameObject[9];
    /// <summary>
    /// These flags gate the baskets: basket 2 needs basket 1 done, and basket 3 needs both.
    /// </summary>
    private bool m_isHuaLanTwoComplete = false;
    private bool m_isHuaLanThreeComplete = false;
    private Transform mTran;
    /// <summary>
    /// Flowers placed per basket; each count is also the index of the next child slot to fill.
    /// </summary>
    private int mOneCount = 0;
    private int mTwoCount = 0;
    private int mThreeCount = 0;
    private GameObject m_GoYesOne;
    private GameObject m_GoYesTwo;
    private GameObject m_GoYesThree;

    /// <summary>
    /// Assumes the list holds at least 30 entries, because the first loop indexes 0..29 without
    /// checking Count.
    /// </summary>
    public override void Init(List<SpriteItem> list)
    {
        m_ScendObjectList = new List<Transform>();
        m_CurObjectList = new List<Transform>();

        this.mSpriteList = list;
        // Besides collecting transforms, this loop finds the two character armatures by name
        // prefix and starts their looping animations.
        for (int i = 0; i < 30; i++)
        {
            if (mSpriteList[i].name.StartsWith("xiaohongmao_2"))
            {
                m_XiaomaoArmture = mSpriteList[i].transform.GetComponent<UnityArmatureComponent>();
                m_XiaomaoArmture.animation.Play("daiji");
            }

            if (mSpriteList[i].name.StartsWith("wolf(Clone)"))
            {
                m_WolfArmture = mSpriteList[i].transform.GetComponent<UnityArmatureComponent>();
                m_WolfArmture.animation.Play("zoulu");
            }
            Transform t = mSpriteList[i].GetComponent<Transform>();
            m_CurObjectList.Add(t);
        }

        // Second-stage sprites start inactive; the three baskets are found here by exact name so
        // BoxDispose can reach their child slots.
        for (int i = 30; i < mSpriteList.Count; i++)
        {
            Transform t = mSpriteList[i].GetComponent<Transform>();
            m_ScendObjectList.Add(t);
            t.gameObject.SetActive(false);

            if (mSpriteList[i].name == "hualan1(Clone)")
            {
                mBoxOneItem = mSpriteList[i];
            }

            else if (mSpriteList[i].name == "hualan2(Clone)")
            {
                mBoxTwoItem = mSpriteList[i];
            }

            else if (mSpriteList[i].name == "hualan3(Clone)")
            {
                mBoxThreeItem = mSpriteList[i];
            }
        }
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.OpenForm();
        // Starts the dialogue chain after 2000 ms; each later step waits for the previous sound to
        // end.
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, OnWolfFirstTalk);
    }

    void OnWolfFirstTalk(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(107);
        float seLength = Singleton<SoundManager>.GetInstance().GetRedHatLength(107);
        // The delay is the clip length in milliseconds, truncated; for example, a 2.35 s clip
        // gives (int)2350 = 2350 ms before OnWolfFirstTalkBack runs.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(seLength * 1000), 1, OnWolfFirstTalkBack);
        m_WolfArmture.animation.Play("shuohua");
    }

    public override void Show()
    {
        base.Show();
        SetOpra(true);
    }

    /// <summary>
    /// Each callback in the chain plays one sound and puts the speaker in "shuohua" and the
    /// listener in "daiji". It then schedules the next callback for when that sound ends, so the
    /// order runs 107, 108, 109, 110, 118, 119.
    /// </summary>
    void OnWolfFirstTalkBack(int timerSequence)
    {
        m_WolfArmture.animation.Play("daiji");
        m_XiaomaoArmture.animation.Play("shuohua");
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(108);
        float seLength = Singleton<SoundManager>.GetInstance().GetRedHatLength(108);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(seLength * 1000), 1, OnRedFirstTalkBack);
    }

    void OnRedFirstTalkBack(int timerSequence)
    {
        m_WolfArmture.animation.Play("shuohua");
        m_XiaomaoArmture.animation.Play("daiji");
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(109);
        float seLength = Singleton<SoundManager>.GetInstance().GetRedHatLength(109);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(seLength * 1000), 1, OnWolfSecondTalkBack);
    }

    void OnWolfSecondTalkBack(int timerSequence)
    {
        m_WolfArmture.animation.Play("daiji");
        m_XiaomaoArmture.animation.Play("shuohua");
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(110);
        float seLength = Singleton<SoundManager>.GetInstance().GetRedHatLength(110);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(seLength * 1000), 1, OnRedSecondTalkBack);
    }

    void OnRedSecondTalkBack(int timerSequence)
    {
        m_WolfArmture.animation.Play("shuohua");
        m_XiaomaoArmture.animation.Play("daiji");
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(118);
        float seLength = Singleton<SoundManager>.GetInstance().GetRedHatLength(118);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(seLength * 1000), 1, OnWolfThirdTalkBack);
    }

    void OnWolfThirdTalkBack(int timerSequence)
    {
        m_WolfArmture.animation.Play("daiji");
        m_XiaomaoArmture.animation.Play("shuohua");
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(119);
        float seLength = Singleton<SoundManager>.GetInstance().GetRedHatLength(119);
        Singleton<TimerManager>.GetInstance().AddTimer((int)(seLength * 1000), 1, OnRedThirdTalkBack);
    }

    /// <summary>
    /// Last step of the chain: no timer follows, and the click hint is shown to prompt the player.
    /// </summary>
    void OnRedThirdTalkBack(int timerSequence)
    {
        m_XiaomaoArmture.animation.Play("daiji");
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuidePoint(new Vector3(147f, -236, 0f));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuidePoint();
    }

    /// <summary>
    /// Only event_type 1 clicks on the four flower sprites start the second stage; other clicks
    /// only reach the base handler.
    /// </summary>
    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
        if (item.mEntity.event_type == 1)
        {
            if (item.name == "hua_1(Clone)" ||
                item.name == "hua_2(Clone)" ||
                item.name == "hua_3(Clone)" ||
                item.name == "hua_4(Clone)")
            {
                Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuidePoint();
                Singleton<SoundManager>.GetInstance().StopOtherSound();
                // Every dialogue callback is removed, since any one of them may be pending
                // depending on how far the chain has run.
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfFirstTalk);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfFirstTalkBack);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnRedFirstTalkBack);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfSecondTalkBack);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnRedSecondTalkBack);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfThirdTalkBack);
                Singleton<TimerManager>.GetInstance().RemoveTimer(OnRedThirdTalkBack);
                MonoSingleton<RedHatSceneMgr>.GetInstance().ChangeIpadMaterial2(12);
                for (int i = 0; i < m_CurObjectList.Count; i++)
                {
                    m_CurObjectList[i].gameObject.SetActive(false);
                }

                // The number objects are looked up while revealing, because they are only known by
                // name among the second-stage sprites.
                for (int i = 0; i < m_ScendObjectList.Count; i++)
                {
                    m_ScendObjectList[i].gameObject.SetActive(true);

                    if (m_ScendObjectList[i].name == "2(Clone)")
                    {
                        m_NumberTwo = m_ScendObjectList[i].gameObject;
                    }

                    else if (m_ScendObjectList[i].name == "3(Clone)")
                    {
                        m_NumberThree = m_ScendObjectList[i].gameObject;
                    }

                    else if (m_ScendObjectList[i].name == "4(Clone)")
                    {
                        m_NumberFour = m_ScendObjectList[i].gameObject;
                    }
                }
                // Starts the pulse and drag hint for the first basket; the later numbers are
                // highlighted only when the previous basket fills.
                NumberTwoHighLight();
            }
        }
    }

    /// <summary>
    /// Pulses number two between its scale and 0.7 over 1 s, forever (loops -1, yoyo), until
    /// BoxDispose or RestHuaLan kills the tween.
    /// </summary>
    public void NumberTwoHighLight()
    {
        Tweener shenSuoTwo = m_NumberTwo.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 1f);
        shenSuoTwo.SetLoops(-1, LoopType.Yoyo);
        shenSuoTwo.SetEase(Ease.Linear);
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.InitHandGuideDrag(new Vector2(-50f, -96f), new Vector2(-356f, -318f));
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.ShowHandGuideDrag();
    }

    /// <summary>
    /// Called once basket 1 is full; it places the first "yes" marker and starts pulsing number
    /// three.
    /// </summary>
    public void NumberThreeHighLight()
    {
        string goPath = string.Format("{0}{1}", m_Path, "yes");
        m_GoYesOne = SetObjectActive(goPath, m_YesTwoPosition, new Vector3(1.2f, 1.2f, 1.2f));
        Tweener shenSuoThree = m_NumberThree.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 1f);
        shenSuoThree.SetLoops(-1, LoopType.Yoyo);
        shenSuoThree.SetEase(Ease.Linear);
    }

    /// <summary>
    /// Called once basket 2 is full; it places the second "yes" marker and starts pulsing number
    /// four.
    /// </summary>
    public void NumberFourHighLight()
    {
        string goPath = string.Format("{0}{1}", m_Path, "yes");
        m_GoYesTwo = SetObjectActive(goPath, m_YesThreePosition, new Vector3(1.2f, 1.2f, 1.2f));
        Tweener shenSuoFour = m_NumberFour.transform.DOScale(new Vector3(0.7f, 0.7f, 0.7f), 1f);
        shenSuoFour.SetLoops(-1, LoopType.Yoyo);
        shenSuoFour.SetEase(Ease.Linear);
    }

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    /// <summary>
    /// Decides the outcome of a drag from state set by OnCollider during it. Without a recorded
    /// collision (IsSpriteFinish false), the flower snaps back; otherwise the target and flower
    /// names choose between BoxDispose and snapping back.
    /// </summary>
    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        mSpriteRender = item.CachedTrans.GetComponent<SpriteRenderer>();

        if (!IsSpriteFinish)
        {
            mSpriteRender.enabled = true;
            item.ResetPosition();
        }

        else if (mTargetItem.transform.name == "hualan1(Clone)" ||
                 mTargetItem.transform.name == "hualan2(Clone)" ||
                 mTargetItem.transform.name == "hualan3(Clone)" &&
                 (item.name == "hua_3(Clone)" ||
                  item.name == "hua_2(Clone)" ||
                  item.name == "hua_1(Clone)" ||
                  item.name == "hua_4(Clone)"))
        {
            mSpriteRender.enabled = true;
            BoxDispose(item, mTargetItem.transform.name);
        }

        else
        {
            mSpriteRender.enabled = true;
            item.ResetPosition();
        }

        // Cleared so that the next drag needs a fresh OnCollider hit before it can count as a
        // drop.
        IsSpriteFinish = false;
    }

    /// <summary>
    /// Only event_type 3 items are treated as drop targets; the last one touched wins.
    /// </summary>
    public override void OnCollider(SpriteItem item)
    {
        if (item.mEntity.event_type == 3)
        {
            mTargetItem = item;
            IsSpriteFinish = true;
        }
    }

    /// <summary>
    /// Puts a pooled copy of the dragged flower into the next free child slot of the target basket,
    /// or snaps the flower back when that basket is full or not yet unlocked.
    /// </summary>
    private void BoxDispose(SpriteItem item, string targetItemName)
    {
        // For example, "hua_3(Clone)" gives "hua_3" and the path m_Path + "hua_3". A name shorter
        // than five characters would make Substring throw.
        string huaName = item.name.Substring(0, 5);
        string huaPath = string.Format("{0}{1}", m_Path, huaName);
        switch (targetItemName)
        {
            case "hualan1(Clone)":
                if (mOneCount < 2)
                {
                    mTran = mBoxOneItem.transform.GetChild(mOneCount);
                    if (mTran != null)
                    {
                        // The original flower is moved to the origin and handed to OnReverse,
                        // while a pooled copy takes its visible place in the slot.
                        item.gameObject.transform.position = new Vector3(0, 0, 0);

                        MonoSingleton<RedHatSceneMgr>.GetInstance().OnReverse(item);
                        // Basket 1 fills m_GoHua[0] and m_GoHua[1].
                        m_GoHua[mOneCount] = SetObjectActive(huaPath, mTran, mTran.localScale);
                        mOneCount++;
                        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.CloseHandGuideDrag();
                    }

                    else
                    {
                        item.ResetPosition();
                    }

                    if (mOneCount == 2)
                    {
                        // DOKill(true) completes the pulse before killing it, then the scale is
                        // set to 1.2 so the number stops in a fixed state.
                        m_NumberTwo.transform.DOKill(true);
                        m_NumberTwo.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                        m_isHuaLanTwoComplete = true;
                        Singleton<SoundManager>.GetInstance().PlayRedHatSE(159);
                        NumberThreeHighLight();
                    }
                }

                else
                {
                    item.ResetPosition();
                }
                break;

            case "hualan2(Clone)":
                if (mTwoCount < 3 && m_isHuaLanTwoComplete)
                {
                    mTran = mBoxTwoItem.transform.GetChild(mTwoCount);
                    if (mTran != null)
                    {
                        item.gameObject.transform.position = new Vector3(0, 0, 0);

                        MonoSingleton<RedHatSceneMgr>.GetInstance().OnReverse(item);
                        // Indexes continue after basket 1's two entries: with mOneCount at 2,
                        // basket 2 fills indexes 2, 3 and 4.
                        m_GoHua[mOneCount + mTwoCount] = SetObjectActive(huaPath, mTran, mTran.localScale);
                        mTwoCount++;
                    }

                    else
                    {
                        item.ResetPosition();
                    }

                    if (mTwoCount == 3)
                    {
                        m_NumberThree.transform.DOKill(true);
                        m_NumberThree.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                        m_isHuaLanThreeComplete = true;
                        Singleton<SoundManager>.GetInstance().PlayRedHatSE(159);
                        NumberFourHighLight();
                    }
                }

                else
                {
                    item.ResetPosition();
                }
                break;

            case "hualan3(Clone)":
                if (mThreeCount < 4 && m_isHuaLanTwoComplete && m_isHuaLanThreeComplete)
                {
                    mTran = mBoxThreeItem.transform.GetChild(mThreeCount);
                    if (mTran != null)
                    {
                        item.gameObject.transform.position = new Vector3(0, 0, 0);

                        MonoSingleton<RedHatSceneMgr>.GetInstance().OnReverse(item);
                        // With counts 2 and 3 before it, basket 3 fills indexes 5 through 8, the
                        // last of the nine entries.
                        m_GoHua[mOneCount + mTwoCount + mThreeCount] = SetObjectActive(huaPath, mTran, mTran.localScale);
                        mThreeCount++;
                    }

                    else
                    {
                        item.ResetPosition();
                    }

                    // Completing basket 3 ends the sequence, so no further highlight is started.
                    if (mThreeCount == 4)
                    {
                        m_NumberFour.transform.DOKill(true);
                        m_NumberFour.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                        string goPath = string.Format("{0}{1}", m_Path, "yes");
                        m_GoYesThree = SetObjectActive(goPath, m_YesFourPosition, new Vector3(1.2f, 1.2f, 1.2f));
                        Singleton<SoundManager>.GetInstance().PlayRedHatSE(159);
                    }
                }

                else
                {
                    item.ResetPosition();
                }
                break;
        }
    }

    /// <summary>
    /// Places a pooled object at a world position; used for the "yes" markers.
    /// </summary>
    public GameObject SetObjectActive(string path, Vector3 position, Vector3 scale)
    {
        GameObject go = MonoSingleton<SceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, position);
        go.transform.position = position;
        go.transform.localScale = scale;

        return go;
    }

    /// <summary>
    /// Parents a pooled flower under a basket slot at local origin. It disables the copy's
    /// SpriteItem so the placed flower stays put; RestHuaLan enables it again before recycling.
    /// </summary>
    public GameObject SetObjectActive(string path, Transform transform, Vector3 scale)
    {
        GameObject go = MonoSingleton<SceneMgr>.GetInstance().GetPooledGameObj(path, SceneObjType.HomeSprite, new Vector3(0f, 0f, 0f));
        go.GetComponent<SpriteItem>().enabled = false;
        go.transform.SetParent(transform);
        go.transform.localPosition = new Vector3(0f, 0f, 0f);
        go.transform.localScale = scale;
        return go;
    }

    /// <summary>
    /// Undoes the second stage's visible state: it reactivates the basket slots, stops the number
    /// pulses at scale 1.2, and returns the markers and flower copies to the pool.
    /// </summary>
    public void RestHuaLan()
    {
        for (int i = 0; i < mBoxOneItem.transform.childCount; i++)
        {
            mBoxOneItem.transform.GetChild(i).gameObject.SetActive(true);
        }

        for (int i = 0; i < mBoxTwoItem.transform.childCount; i++)
        {
            mBoxTwoItem.transform.GetChild(i).gameObject.SetActive(true);
        }

        for (int i = 0; i < mBoxThreeItem.transform.childCount; i++)
        {
            mBoxThreeItem.transform.GetChild(i).gameObject.SetActive(true);
        }

        if (m_NumberTwo != null)
        {
            m_NumberTwo.transform.DOKill(true);
            m_NumberTwo.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }

        if (m_NumberThree != null)
        {
            m_NumberThree.transform.DOKill(true);
            m_NumberThree.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }

        if (m_NumberFour != null)
        {
            m_NumberFour.transform.DOKill(true);
            m_NumberFour.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
        }

        if (m_GoYesOne != null)
        {
            Singleton<GameObjectPool>.GetInstance().RecycleGameObject(m_GoYesOne);
        }
        if (m_GoYesTwo != null)
        {
            Singleton<GameObjectPool>.GetInstance().RecycleGameObject(m_GoYesTwo);
        }
        if (m_GoYesThree != null)
        {
            Singleton<GameObjectPool>.GetInstance().RecycleGameObject(m_GoYesThree);
        }

        for (int i = 0; i < m_GoHua.Length; i++)
        {
            if (m_GoHua[i] != null)
            {
                // SpriteItem is enabled again before recycling because SetObjectActive disabled
                // it, and a reused pooled object would otherwise come back disabled.
                m_GoHua[i].GetComponent<SpriteItem>().enabled = true;
                Singleton<GameObjectPool>.GetInstance().RecycleGameObject(m_GoHua[i]);
            }
        }
    }

    /// <summary>
    /// Resets the basket state, then removes every dialogue timer and stops sounds, so that no
    /// pending callback runs after the scene is reversed.
    /// </summary>
    public override void Reverse()
    {
        base.Reverse();
        RestHuaLan();
        Singleton<RedHatChapterSys>.GetInstance().m_redHatHandGuideView.Close();
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfFirstTalk);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfFirstTalkBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnRedFirstTalkBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfSecondTalkBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnRedSecondTalkBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnWolfThirdTalkBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnRedThirdTalkBack);
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }
}
