/*
 * Runs a sorting game in which dragged items count only when dropped on a box target whose list
 * holds them. Init finds the red and green boxes and hides their children. OnCollider records the
 * box under the item and sets IsSpriteFinish, which OnEndDrag reads and then clears. Each accepted
 * item shows its matching box child, is handed to the scene manager and raises rubbishCount. At
 * nine, a star effect and a sound play. PlaySound gives each item its own voice clip and ignores
 * the same item again until a timer as long as that clip has run out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


public class HomeChapter3 : HomeChapter
{

    /// <summary>
    /// 目标对象
    /// </summary>
    private SpriteItem mTargetItem;
    /// <summary>
    /// 垃圾数量
    /// </summary>
    private int rubbishCount;
    /// <summary>
    /// 音效播放时长
    /// </summary>
    private float length;
    /// <summary>
    /// 绿色垃圾箱对象
    /// </summary>
    private SpriteItem mBoxgreenItem;
    /// <summary>
    /// 红色垃圾箱对象
    /// </summary>
    private SpriteItem mBoxredItem;
    /// <summary>
    /// 垃圾箱子物体transform
    /// </summary>
    private Transform mTran;
    /// <summary>
    /// 上一个对象
    /// </summary>
    private SpriteItem temp;
    //初始化Home
    public override void Init(List<SpriteItem> list)
    {
        // Each box's children are looked up by item name in BoxDispose. They all start hidden and
        // only show once the matching item is sorted.
        base.Init(list);
        rubbishCount = 0;
        for (int j = 0; j < list.Count; j++)
        {
            if (list[j].mName == "box green_1")
            {
                mBoxgreenItem = list[j];
                for (int i = 0; i < mBoxgreenItem.transform.childCount; i++)
                {
                    UITools.NewSetActive(mBoxgreenItem.transform.GetChild(i).gameObject, false);
                }
            }
            if (list[j].mName == "box red_1")
            {
                mBoxredItem = list[j];
                for (int i = 0; i < mBoxredItem.transform.childCount; i++)
                {
                    UITools.NewSetActive(mBoxredItem.transform.GetChild(i).gameObject, false);
                }
            }
        }
    }
    //显示
    public override void Show()
    {
        base.Show();
        SetOpra(true);
        Singleton<SoundManager>.GetInstance().PlaySE(15);
        length = Singleton<SoundManager>.GetInstance().GetLength(2);
    }
    //开启回调
    public void TimeCallback(int value)
    {
        SetOpra(true);
    }
    /// <summary>
    /// 点击回调
    /// </summary>
    /// <param name="item"></param>
    public override void OnClick(SpriteItem item)
    {
        PlaySound(item);
        if (item.mName == "window_1")
        {
            // Toggles the window by checking the current sprite name. While it still shows
            // window_1 it switches to the window_2 texture, and otherwise it goes back to the
            // start sprite.
            if (item.spriteRender.sprite.name == "window_1")
            {
                string srcPath = "Scenes/HomeSafe/SceneTexture/Chapter3/window_2";
                item.SetTagetSprite(srcPath);
            }
            else
            {
                item.SetStartSprite();
            }
        }
    }
    /// <summary>
    /// 拖动开始
    /// </summary>
    /// <param name="item"></param>
    public override void OnBeginDrag(SpriteItem item)
    { 
        base.OnBeginDrag(item);
        // Starting a drag plays the item's voice clip the same way a click does.
        PlaySound(item);
    }

    /// <summary>
    /// 重置
    /// </summary>
    public override void Reverse()
    {
        base.Reverse();
        rubbishCount = 0;
        // Timers are removed by their handler delegates rather than by stored ids.
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(TimeCallback));
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(SoundCallback));
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(FinishTimeCallback));
    }
    /// <summary>
    /// 拖动结束
    /// </summary>
    /// <param name="item"></param>
    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
        // mSpriteRender is inherited drag state. When it is null, the drop is ignored and the item
        // just goes back to its start position.
        if (mSpriteRender == null)
        {
            item.ResetPosition();
            return;
        }
        // Re-read from the dropped item, so the branches below turn that item's own renderer back
        // on.
        mSpriteRender = item.CachedTrans.GetComponent<SpriteRenderer>();
        // A drop without a recorded collision since the last drag always bounces back.
        if (IsSpriteFinish == false)
        {
            mSpriteRender.enabled = true;
            item.ResetPosition();
            return;
        }

        // The box is matched by its clone GameObject name, while the item is matched by its
        // GameObject name. The red list names five items and the green list four, which makes the
        // nine that rubbishCount is checked against.
        if (mTargetItem.transform.name == "box red_1(Clone)")
        {
            if (item.name == "bulb(Clone)" || item.name == "knife(Clone)" || item.name == "screwdriver(Clone)" || item.name == "scissors(Clone)" || item.name == "pen(Clone)")
            {
                mSpriteRender.enabled = true;
                // Passes mName, not the clone name, because BoxDispose looks for a direct child
                // with that exact name.
                BoxDispose(item.mName);
                MonoSingleton<HomeSafeSceneMgr>.GetInstance().OnReverse(item);
                rubbishCount++;
                if (rubbishCount >= 9)
                {
                    string path = "Effect/HomeSafe/Effect_Star";
                    GameObject go = Singleton<GameObjectPool>.GetInstance().GetGameObject(path, enResourceType.Effect);
                    go.transform.position += new Vector3(0f, 2.5f, 0f);
                    SpriteItem spriteItem = go.AddComponent<SpriteItem>();
                    spriteItem.Init();
                    Singleton<SoundManager>.GetInstance().PlaySE(14);
                }
            }
            else
            {
                mSpriteRender.enabled = true;
                item.ResetPosition();
            }
        }
        else if (mTargetItem.transform.name == "box green_1(Clone)")
        {
            if (item.name == "hat(Clone)" || item.name == "clothes(Clone)" || item.name == "socks(Clone)" || item.name == "pants(Clone)")
            {
                mSpriteRender.enabled = true;
                BoxDispose(item.mName);
                MonoSingleton<HomeSafeSceneMgr>.GetInstance().OnReverse(item);
                rubbishCount++;
                if (rubbishCount >= 9)
                {
                    string path = "Effect/HomeSafe/Effect_Star";
                    GameObject go = Singleton<GameObjectPool>.GetInstance().GetGameObject(path, enResourceType.Effect);
                    go.transform.position += new Vector3(0f, 2.5f, 0f);
                    SpriteItem spriteItem = go.AddComponent<SpriteItem>();
                    spriteItem.Init();
                    Singleton<SoundManager>.GetInstance().PlaySE(14);
                }
            }
            else
            {
                mSpriteRender.enabled = true;
                item.ResetPosition();
            }
        }
        else
        {
            mSpriteRender.enabled = true;
            item.ResetPosition();
        }
        // Cleared after every drop so the next drag needs a fresh collision to be accepted.
        IsSpriteFinish = false;
    }
    public override void OnCollider(SpriteItem item)
    {
        // Only target-type items are recorded. Colliding with anything else leaves the previous
        // target and flag untouched.
        if (item.mEntity.event_type == (int)EventType.MubiaoObj)
       {
            mTargetItem = item;
            IsSpriteFinish = true;
        }
    }
    /// <summary>
    /// 完成回调
    /// </summary>
    /// <param name="value"></param>
    public void FinishTimeCallback(int value)
    {
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterNext();
    }
    /// <summary>
    /// Looks in both boxes for a direct child named after the item and shows it in whichever box
    /// has it. mTran is overwritten by each lookup.
    /// </summary>
    private void BoxDispose(string name)
    {
        if (mBoxgreenItem != null)
        {
            mTran = mBoxgreenItem.transform.Find(name);
            if (mTran != null)
            {
                mTran.gameObject.SetActive(true);
            }
        }
        if (mBoxredItem != null)
        {
            mTran = mBoxredItem.transform.Find(name);
            if (mTran != null)
            {
                mTran.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound(SpriteItem item)
    {
        // If the same item is touched again while its clip is still running, nothing is replayed.
        // temp is cleared by SoundCallback when the clip timer fires.
        if (temp != null)
        {
            if (temp == item)
            {
                return;
            }
        }
        temp = item;
        // mName has no "(Clone)" suffix. The nine names map to clips 16 to 24, and any other name
        // plays nothing but still becomes temp.
        if (item.mName == "clothes")
        {
            PlaySound(16);
        }
        if (item.mName == "pants")
        {
            PlaySound(17);
        }
        if (item.mName == "socks")
        {
            PlaySound(18);
        }
        if (item.mName == "hat")
        {
            PlaySound(19);
        }
        if (item.mName == "pen")
        {
            PlaySound(20);
        }
        if (item.mName == "scissors")
        {
            PlaySound(21);
        }
        if (item.mName == "knife")
        {
            PlaySound(22);
        }
        if (item.mName == "screwdriver")
        {
            PlaySound(23);
        }
        if (item.mName == "bulb")
        {
            PlaySound(24);
        }

    }
    private void PlaySound(int resId)
    {
        Singleton<SoundManager>.GetInstance().PlaySE(resId);
        length = Singleton<SoundManager>.GetInstance().GetLength(resId);
        // Removing before adding keeps a single pending timer, so only the newest clip decides
        // when temp clears.
        Singleton<TimerManager>.GetInstance().RemoveTimer(new Timer.OnTimeUpHandler(SoundCallback));
        // The timer fires once after the clip length in milliseconds, so a 1.5 s clip gives 1500
        // ms.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, new Timer.OnTimeUpHandler(SoundCallback));
    }
    private void SoundCallback(int value)
    {
        temp = null;
    }
}
