/*
 * Runs a cutscene followed by a drag-and-place puzzle. Init sets the starting visibility of mesh
 * renderers by entity ID, and Show finds the table, Lily and Bubby items and starts two timers.
 * One timer starts a chain of tween callbacks in which Bubby walks, turns, is hit by an impact
 * effect and is stunned, and then Lily moves in. After Lily's sound ends, four more sprites for
 * IDs 176 to 179 are taken from the pool and shown. During the puzzle, OnBeginDrag hides the
 * dragged item and shows a UI copy of it. OnCollider reveals the hidden renderers of a target and
 * counts each first reveal. OnEndDrag either restores the item or hands it to the scene manager.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class HomeChapter8 : HomeChapter
{
    public const string PATH_PREFAB = "Scenes/HomeSafe/SceneTexture/Chapter8/ZJ_1";
    public const string PATH_SPRITE = "Scenes/HomeSafe/SceneTexture/Common/dd_beijidao"; 
    private SpriteItem mZhuoZiItem;
     private SpriteItem mBubbyItem;
     private SpriteItem mLilyItem;
     
     private GameObject mUISpriteObj;
     private int intSequese;
     private int soundSequese;
     private Tweener mBubbyTween;
     /// <summary>
     /// Counts targets whose renderers were revealed by OnCollider; a sound plays when it reaches
     /// 4, and Reverse resets it.
     /// </summary>
     private int spriteCount;
     private bool isEnable;
     public Vector3 mBubbyVect = new Vector3(6.86f,3.9f,-4.36f);
     
    public override void Init(List<SpriteItem> list)
    {
        // Stores the list directly instead of calling base.Init, so only the renderer toggling
        // below happens at setup.
        mSpriteList = list;        
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            // The true argument also reaches renderers on inactive children. Items with IDs 180 to
            // 183 start hidden, and items with IDs 176 to 179 start visible.
            if(mSpriteList[i].mEntity.ID  == 180 || mSpriteList[i].mEntity.ID  == 181|| mSpriteList[i].mEntity.ID  == 182|| mSpriteList[i].mEntity.ID  == 183)
            {
                var renders = mSpriteList[i].GetComponentsInChildren<MeshRenderer>(true);
                for (int j = 0; j < renders.Length; j++)
                {
                    renders[j].enabled = false;
                }
            }
            if (mSpriteList[i].mEntity.ID == 176 || mSpriteList[i].mEntity.ID == 177 || mSpriteList[i].mEntity.ID == 178 || mSpriteList[i].mEntity.ID == 179)
            {
                var renders = mSpriteList[i].GetComponentsInChildren<MeshRenderer>(true);
                for (int j = 0; j < renders.Length; j++)
                {
                    renders[j].enabled = true;
                }
            }
        }
    } 
    public override void Show()
    {
        base.Show();
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            if (mSpriteList[i].mName == "Zhuozi_02_07")
            {
                mZhuoZiItem = mSpriteList[i]; 
                // On the table item, only renderers named Zhuozi_02 stay visible; all its other
                // child renderers are hidden.
                var renders = mZhuoZiItem.GetComponentsInChildren<MeshRenderer>(true);
                for (int j = 0; j < renders.Length; j++)
                {
                    if(renders[j].name != "Zhuozi_02")
                    {
                        renders[j].enabled = false;
                    }
                }
            }
            if (mSpriteList[i].mName == "lily_zhanli_2")
            {
                mLilyItem = mSpriteList[i];
            }
            if (mSpriteList[i].mName == "dd_catch")
            {
                mBubbyItem = mSpriteList[i]; 
            }
           
        }
        // Bubby starts moving at 1000 ms and sound 49 plays at 1500 ms, so the sound begins half a
        // second into the walk.
        Singleton<TimerManager>.GetInstance().AddTimer(1000, 1, InitTimeCallback);
        Singleton<TimerManager>.GetInstance().AddTimer(1500, 1, SoundCallback);
         
    }
    void SoundCallback(int value)
    {
         Singleton<SoundManager>.GetInstance().PlaySE(49);           
    }

     public void InitTimeCallback(int value)
     {
         // First step of the chain: move 1.5 s, turn to 180° 0.5 s, move 2.5 s, turn back to 0°
         // 0.5 s, move 0.7 s, then BubbyChange. Each step replaces mBubbyTween, so it always holds
         // the current stage.
         mBubbyTween = mBubbyItem.CachedTrans.DOMove(mBubbyVect,1.5f);
         mBubbyTween.SetEase(Ease.Linear);
         mBubbyTween.OnComplete(BubbyCallback);
     }
    

    void BubbyCallback()
    {
        // DORotate sets an absolute rotation of 180° around Y here, not an added 180°.
        mBubbyTween = mBubbyItem.CachedTrans.DORotate(new Vector3(0,180,0),0.5f);
        mBubbyTween.SetEase(Ease.Linear);
        mBubbyTween.OnComplete(BubbyRotateCallback);
    }
    void BubbyRotateCallback()
    {
        mBubbyTween = mBubbyItem.CachedTrans.DOMove(new Vector3(-7.73f,3.9f,-4.36f), 2.5f);
        mBubbyTween.SetEase(Ease.Linear);
        mBubbyTween.OnComplete(BubbyCallback1);
    }
    void BubbyCallback1()
    {
        mBubbyTween = mBubbyItem.CachedTrans.DORotate(new Vector3(0, 0, 0), 0.5f);
        mBubbyTween.SetEase(Ease.Linear);
        mBubbyTween.OnComplete(BubbyRotateCallback2);
    }
    void BubbyRotateCallback2()
    {
        mBubbyTween = mBubbyItem.CachedTrans.DOMove(new Vector3(-4.69f, 3.9f, -2.55f), 0.7f);
        mBubbyTween.SetEase(Ease.Linear);
        mBubbyTween.OnComplete(BubbyChange);
    }
    public  void BubbyChange()
    {
        var path = "Scenes/HomeSafe/SceneTexture/Chapter8/tx_impact";
        var lRes = Singleton<ResourceManager>.GetInstance().GetResource(path, typeof(GameObject), enResourceType.UISprite);
        if (lRes != null)
        {
            GameObject lObj = lRes.content as GameObject;
            if (lObj != null)
            {
                lObj = Object.Instantiate(lObj) as GameObject;
                lObj.transform.position = new Vector3(-4.26f,3.68f,-3.5f);
                // The impact effect shakes its scale for 0.5 s and is then destroyed in the
                // completion callback, so it is never added to mSpriteList.
                var tweener = lObj.transform.DOShakeScale(0.5f,1,10,90,true);
                tweener.OnComplete(() =>
                {
                    Object.Destroy(lObj);
                });
            }
        }


        // Bubby's sprite is replaced from PATH_SPRITE before the final 0.7-second move, which
        // leads to the stun stage.
        mBubbyItem.SetTagetSprite(HomeChapter8.PATH_SPRITE);
        mBubbyItem.CachedTrans.localEulerAngles += new Vector3(0, 0, 0);
         mBubbyTween = mBubbyItem.CachedTrans.DOMove(new Vector3(-6.9f, 3.9f, -4.36f), 0.7f);
        mBubbyTween.OnComplete(BubbyCallback2);
    }


    void BubbyCallback2()
    {

        var lRes = Singleton<ResourceManager>.GetInstance().GetResource("Effect/HomeSafe/Stun", typeof(GameObject), enResourceType.UISprite);
        if (lRes != null)
        {
            GameObject lObj = lRes.content as GameObject;
            lObj = Object.Instantiate(lObj) as GameObject;
            if (lObj != null)
            {
                MonoSingleton<HomeSafeSceneMgr>.GetInstance().AddToRoot(lObj, SceneObjType.HomeSprite, new Vector3(-6.67f,5.38f,-5.1f), Quaternion.identity);
                lObj.transform.localScale = Vector3.one * 1.5f;
                var sprite = lObj.GetComponent<SpriteItem>();
                if(sprite == null)
                {
                    sprite = lObj.AddComponent<SpriteItem>();
                    sprite.Init();
                }
                // The stun effect is kept in mSpriteList, unlike the impact effect, and it gets a
                // SpriteItem component if it has none.
                this.mSpriteList.Add(sprite);
            }
        }


        string path = "Scenes/HomeSafe/SceneTexture/Common/lily_zuzhi";
        // Lily changes sprite, is flipped 180° around Y relative to her current angles, and walks
        // for 2 s. This tween also uses mBubbyTween, so Reverse can still kill it.
        mLilyItem.SetTagetSprite(path);
        mLilyItem.CachedTrans.localEulerAngles += new Vector3(0, 180, 0);
        mBubbyTween = mLilyItem.CachedTrans.DOMove(new Vector3(-4.57f, 3.9f, -4.56f), 2);
        mBubbyTween.SetEase(Ease.Linear);
        mBubbyTween.OnComplete(LiliCallback);
    }
    void LiliCallback()
    {

        Singleton<SoundManager>.GetInstance().PlaySE(50);
        var len = Singleton<SoundManager>.GetInstance().GetLength(50);
        // The sound length in seconds is truncated to milliseconds; for example, 1.75 s gives a
        // 1750 ms delay before the sprites appear.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(len * 1000), 1, SoundCallback2);

       
    }
    void SoundCallback2(int value) 
    {
        // Loads the entries for IDs 176, 177, 178 and 179. An ID with no data, or no pooled
        // object, is logged and skipped, so fewer than four sprites may appear.
        for(int i = 176; i < 180;i++)
        {
            var data = GameDataMgr.spriteInfoDatabin.GetDataByKey(i);
            if(data == null)
            {
                Debug.LogError("sprite表没有相应的id:" + i);
                continue;
            }
            var str = data.path + data.name;
            var lGameObj = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(str, SceneObjType.HomeSprite, Vector3.zero);
            if (lGameObj == null)
            {
                Debug.Log("找不到对象池中的物体," + str);
                continue;
            }

            var lSpriteItem = lGameObj.GetComponent<SpriteItem>();
            if (lSpriteItem == null)
            {
                lSpriteItem = lGameObj.AddComponent<SpriteItem>();                
            }
            // The third Init argument is the entry's pos_delay plus pos_dura.
            lSpriteItem.Init(data, 0, data.pos_delay + data.pos_dura);
            lSpriteItem.Show();
            mSpriteList.Add(lSpriteItem);
        }
    }
    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
         // Hides the dragged item's own meshes so that only the UI copy appears to move.
         var renders = item.GetComponentsInChildren<MeshRenderer>(true);
         for (int j = 0; j < renders.Length; j++)
         {
             renders[j].enabled = false;
         }
         
         // The pooled ZJ_1 object is used only to read its sprite for the drag UI form, and is
         // recycled right away. Because mUISpriteObj is set back to null here, the recycle in
         // OnEndDrag only runs if something else has set it.
         mUISpriteObj = MonoSingleton<HomeSafeSceneMgr>.GetInstance().GetPooledGameObj(HomeChapter8.PATH_PREFAB, SceneObjType.HomeSprite, Vector3.zero);
         if (mUISpriteObj != null)
         {
             SpriteRenderer lSr = mUISpriteObj.GetComponent<SpriteRenderer>();
             if (lSr != null)
             {
                 Singleton<ChapterSystem>.GetInstance().OpenDragItemUIForm(lSr.sprite,item.CachedTrans.position);
             }  
             Singleton<GameObjectPool>.GetInstance().RecycleGameObject(mUISpriteObj);
             mUISpriteObj = null;
         }
         
     }
    public override void OnDrag(SpriteItem item)
    {
        base.OnDrag(item);
    }
    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
        // A drop without a valid collision puts the item back, shows its meshes again and ends the
        // UI drag at the item's position.
        if (!IsSpriteFinish)
        {
            item.ResetPosition();
            var renders = item.GetComponentsInChildren<MeshRenderer>(true);
            for (int j = 0; j < renders.Length; j++)
            {
                renders[j].enabled = true;
            }
            Singleton<ChapterSystem>.GetInstance().DragEndUIForm(item.CachedTrans.position);

            if (mUISpriteObj != null)
            {
                Singleton<GameObjectPool>.GetInstance().RecycleGameObject(mUISpriteObj);
            }  
        }
        else
        {
            
            // After a valid drop the item is handed to the scene manager's OnReverse instead of
            // being reset here.
            MonoSingleton<HomeSafeSceneMgr>.GetInstance().OnReverse(item);
        }

        // Cleared after either branch so the next drag needs a new collision.
        IsSpriteFinish = false;
    }
    public override void OnCollider(SpriteItem item)
    {
        // A target counts only if the first renderer checked is hidden. The loop enables each
        // hidden renderer until it meets an enabled one. For example, with renderers [hidden,
        // shown], the first is enabled, the second causes a return, and nothing is counted.
        IsSpriteFinish = true;

        var renders = item.GetComponentsInChildren<MeshRenderer>(true);
        for (int j = 0; j < renders.Length; j++)
        {
            if(renders[j].enabled){
                IsSpriteFinish = false;
                return;
            }
            renders[j].enabled = true;
        }
        
        // Only reached when none of the renderers was enabled, so each target adds one the first
        // time it is revealed; the fourth reveal plays sound 14.
        spriteCount ++;
        if(spriteCount == 4)
        {
            Singleton<SoundManager>.GetInstance().PlaySE(14);
            var len = Singleton<SoundManager>.GetInstance().GetLength(14);
        }
    }
    private void SoundCallback3(int value)
    {
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().LoadChapterNext();
    }
    public override void Reverse()
    {
        base.Reverse();
        // Resetting the count lets the puzzle be counted from zero again after a Reverse.
        spriteCount = 0;
        Singleton<TimerManager>.GetInstance().RemoveTimer(InitTimeCallback);
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback);
        Singleton<TimerManager>.GetInstance().RemoveTimer(SoundCallback2);
        // Kills whichever tween stage is current, which can be Bubby's or Lily's.
        if(mBubbyTween != null)
        {
            mBubbyTween.Kill();
        }
    }
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }
}
