/*
 * Drives the chapter book in the scene. It forwards routed sprite input to the current chapter
 * object. It switches chapters by reversing and recycling the live sprites, flipping the IPad
 * model, spawning the next chapter's sprites from its table, and starting the chapter once their
 * intro animations have had time to finish. Returning home plays the scene and IPad animations
 * backward instead. mChildList, mRedChapter and mChapterId are shared across these steps, while
 * IsLoading and IsBackChapter keep a second switch from starting while one is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TableProto;
using UnityEngine;

/// <summary>
/// 管理场景里面物体的显示隐藏等逻辑
/// </summary>
public class RedHatSceneMgr : SceneMgr
{
    #region   参数
    public System.Action mSceneAnimCallback;                //主场景结束之后调用
    public System.Action mModelAnimCallback;                //Ipad结束之后调用

    private int mChapterId;                                 //网页章节ID
    private float mShowTime;                                //场景物体显示完动画的时间

    //场景动画
    private Animation mSceneAnim;                           //整个场景的动画
    private Animation mModelAnim;                           //Ipad动画
    /// <summary>
    /// These states are kept so speed and time can be set on a clip before Play, which is how clips
    /// run forward or backward.
    /// </summary>
    private AnimationState mSceneState;
    private AnimationState mModelState;
    /// <summary>
    /// Every MeshRenderer under the IPad object, inactive ones included. The material methods tell
    /// the parts apart only by the names Pad and pingmu.
    /// </summary>
    private MeshRenderer[] m_ipadRender;

    /// <summary>
    /// The chapter that receives routed input and Reverse calls; CLoadChapter replaces it on each
    /// load.
    /// </summary>
    public HomeChapter mRedChapter;

    /// <summary>
    /// True while CLoadChapter runs; any further load or return home is dropped while it is set.
    /// </summary>
    private bool IsLoading;

    /// <summary>
    /// True while CBackChapter runs, so repeated back requests are dropped.
    /// </summary>
    private bool IsBackChapter;
    #endregion

    #region  Member
    public int ChapterId
    {
        get { return mChapterId; }
        set { mChapterId = value; }
    }
    public bool isShowTip = true;

    /// <summary>
    /// Kept after InitData so AddScenePart can look up further rows of the same chapter.
    /// </summary>
    DatabinTable<sprite_info_ARRAY, sprite_info> dataBin;
    /// <summary>
    /// Live sprites of the current chapter. OnReverse removes each one, and the switch coroutines
    /// poll until the list is empty.
    /// </summary>
    List<SpriteItem> mChildList = new List<SpriteItem>();
    /// <summary>
    /// Bounds computed by GetMinMax and passed to every SpriteItem.Init.
    /// </summary>
    float min;
    float max;
    #endregion

    #region 重载
    protected override void Awake()
    {
        base.Awake();

        // Requires an object named StaticOjb that has an Animation and a child IPad that also has
        // one.
        var homeGo = GameObject.Find("StaticOjb");

        mSceneAnim = homeGo.GetComponent<Animation>();
        mModelAnim = homeGo.transform.Find("IPad").GetComponent<Animation>();
        m_ipadRender = mModelAnim.gameObject.GetComponentsInChildren<MeshRenderer>(true);
    }

    protected override void Init()
    {
        base.Init();

        // Each handler added here is removed in OnDestroy with the same key and type arguments, so
        // no handler outlives this manager.
        EventRouter.GetInstance().AddEventHandler<int, string>("HOMESEFE_SCENEANIM", PlaySceneAnim);
        EventRouter.GetInstance().AddEventHandler<int, string>("HOMESEFE_MODELANIM", PlayModelAnim);
        EventRouter.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONBEGINDRAG", DealWithChapterStartDrag);
        EventRouter.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONCLICK", DealWithChapterOnClick);
        EventRouter.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONCOLLIDER", DealWithChapterCollider);
        EventRouter.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONDRAG", DealWithChapterOnDrag);
        EventRouter.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONENDDRAG", DealWithChapterDragEnd);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        ClearUp();
        ClearAll();
        EventRouter.GetInstance().RemoveEventHandler<int, string>("HOMESEFE_SCENEANIM", PlaySceneAnim);
        EventRouter.GetInstance().RemoveEventHandler<int, string>("HOMESEFE_MODELANIM", PlayModelAnim);
        EventRouter.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONBEGINDRAG", DealWithChapterStartDrag);
        EventRouter.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONCLICK", DealWithChapterOnClick);
        EventRouter.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONCOLLIDER", DealWithChapterCollider);
        EventRouter.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONDRAG", DealWithChapterOnDrag);
        EventRouter.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONENDDRAG", DealWithChapterDragEnd);
    }

    public void OnApplicationFocus(bool focus)
    {
    }
    #endregion

    #region 功能函数
    public void GotoZhiHuiXing()
    {
        // Releases sounds, calls the ClearDestroy methods and drops all timers before queuing the
        // Lobby resources. LoadCallback then moves from LoadingState to LobbyState once loading
        // completes.
        SDKManager.GetInstance().UmengFinishLevel("RedHatStayTime");

        GameDataCenter.GetInstance().ResquestUseEvent(2003, null);

        SoundManager.GetInstance().UnLoadAllSound();
        CameraControl.ClearDestroy();
        RedHatSceneMgr.ClearDestroy();
        TimerManager.GetInstance().RemoveAllTimer();

        GameLoader.GetInstance().ResetLoader();
        GameLoader.GetInstance().SceneResInfos("Lobby");
        GameLoader.GetInstance().Load(LoadCallback);

        GameStateCtrl.GetInstance().GotoState("LoadingState");
    }

    public void LoadCallback()
    {
        LoadingSystem.GetInstance().CloseLoadingForm();
        Singleton<GameStateCtrl>.GetInstance().GotoState("LobbyState");
    }

    public void InitShow()
    {
    }

    public void LoadChapterPre()
    {
        // The id is copied so mChapterId keeps its old value until CLoadChapter finishes, because
        // that coroutine compares against it to pick the flip direction. Example: on chapter 3
        // this loads 2 with LeftOverturn, while LoadChapterNext loads 4 with RightOverturn.
        int chapterId = mChapterId;
        LoadChapter(--chapterId);
    }

    public void LoadChapterNext()
    {
        int chapterId = mChapterId;
        LoadChapter(++chapterId);
    }

    //加载网页中的章节
    public void LoadChapter(int chapterId)
    {
        // Input is disabled here and re-enabled only at the end of a completed load. If IsLoading
        // drops this call, the load already running does the re-enabling.
        EventRouter.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);
       
        StartCoroutine(CLoadChapter(chapterId));
    }

    public IEnumerator CLoadChapter(int chapterId)
    {
        if (IsLoading)
        {
            yield break;
        }

        IsLoading = true;
        SoundManager.GetInstance().StopOtherSound();
        RedHatChapterSys.GetInstance().CloseView();
        // Reverse hands each sprite its callback. This loop waits frame by frame until OnReverse
        // has removed them all, so old and new sprites never share the list.
        if (mChildList.Count > 0)
        {
            Reverse();
            while (mChildList.Count > 0)
            {
                yield return null;
            }
        }

        mRedChapter = FactoryHome.CreateRed(chapterId);

        // Body materials change before the flip so the new chapter's look shows while the IPad
        // turns; the screen material follows once the sprites appear.
        ChangeIpadMaterial2(chapterId);

        //Ipad
        String animName = chapterId > mChapterId ? "RightOverturn" : "LeftOverturn";
        // Resetting speed and time plays the flip forward from its first frame, even if
        // CBackChapter or PlayModelAnim last ran the state backward.
        mModelState = mModelAnim[animName];
        mModelState.speed = 1;
        mModelState.time = 0;
        mModelAnim.Play(animName);
        yield return new WaitForSeconds(mModelState.length);
        // Order matters: the sprites must be in mChildList before the chapter's Init receives that
        // same list, and Show starts the sprite intros before the chapter logic.
        InitData(chapterId);
        mRedChapter.Init(mChildList);
        Show();

        ChangeIpadMaterial(chapterId);

        // mShowTime from GetMinMax is the latest end of any sprite intro, so chapter logic starts
        // only after every sprite has settled.
        yield return new WaitForSeconds(mShowTime);
        mRedChapter.Show();
        RedHatChapterSys.GetInstance().Show(chapterId);

        // Written last, after the direction check above has used the old id.
        mChapterId = chapterId;
        EventRouter.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", true);
        IsLoading = false;
    }

    public void BackChapter()
    {
        EventRouter.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);

        StartCoroutine(CBackChapter());
    }

    public IEnumerator CBackChapter()
    {
        // A load in progress also blocks the return, since both work on the same list.
        if (IsBackChapter || IsLoading)
        {
            yield break;
        }

        IsBackChapter = true;
        SoundManager.GetInstance().StopOtherSound();
        RedHatChapterSys.GetInstance().CloseView();

        if (mChildList.Count > 0)
        {
            Reverse();
            while (mChildList.Count > 0)
            {
                yield return null;
            }
        }

        // Id 0 selects the Floor0 material for the IPad body.
        ChangeIpadMaterial2(0);

        //场景实现
        mSceneState = mSceneAnim["HomeRotate"];
        // Speed -1 with time set to the clip's end plays the clip backward to its start; the IPad
        // state below is set up the same way.
        mSceneState.speed = -1;
        mSceneState.time = mSceneState.length;
        mSceneAnim.Play("HomeRotate");

        //绘本旋转
        mModelState = mModelAnim["RightOverturn"];
        mModelState.speed = -1;
        mModelState.time = mModelState.length;
        mModelAnim.Play("LeftOverturn");

        // Waits for the longer of the two reversed clips. Example: clips of 2 s and 1.5 s give a 2
        // s wait.
        float lenght = Mathf.Max(mSceneState.length, mModelState.length);
        yield return new WaitForSeconds(lenght);

        RedHatCommonSys.GetInstance().Show();
        // 0 marks the home view, so the next LoadChapter with any positive id flips with
        // RightOverturn.
        mChapterId = 0;
        IsBackChapter = false;
    }
    #endregion

    #region 其它功能函数
    public void InitData(int chapterId)
    {
        // Fills mChildList from the chapter table, keys 1 to count. Rows with is_show 1 are
        // skipped, as are prefabs the pool cannot supply. A missing table logs an error and leaves
        // the list empty.
        dataBin = GameDataMgr.GetInstance().GetRed(chapterId);
        if (dataBin == null)
        {
            Debug.LogError("没有相应的配置表,chapterId:" + chapterId);
            return;
        }

        // Also sets mShowTime, which CLoadChapter waits on.
        GetMinMax(dataBin, out min, out max, out mShowTime);
        int count = dataBin.count;
        for (int i = 1; i <= count; i++)
        {
            sprite_info spriteData = dataBin.GetDataByKey(i);
            if (spriteData.is_show == 1)
            {
                continue;
            }

            // The pool key is the row's path followed by its name.
            string path = spriteData.path + spriteData.name;

            var go = GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
            if (go == null)
            {
                Debug.Log("找不到对象池中的物体," + path);
                continue;
            }

            SpriteItem item = go.GetComponent<SpriteItem>();
            if (item == null)
            {
                // Prefabs without a SpriteItem get one added so every listed item can be
                // initialised and reversed.
                item = go.AddComponent<SpriteItem>();
            }

            item.Init(spriteData, min, max);
            mChildList.Add(item);
        }
    }

    /// <summary>
    /// 得到当前章节的 出生点速度 缩放速度 角度变化速度 的最小值和最大值 和显示完动画的时间
    /// </summary>
    public void GetMinMax(DatabinTable<sprite_info_ARRAY, sprite_info> spriteBin, out float min, out float max, out float showTime)
    {
        // All three start at 0, so min never rises above 0 and max never drops below 0. Example:
        // delays of 0.3, 0.1 and 0.5 give min 0 and max 0.5. If pos_delay 0.5 plus pos_dura 1.0 is
        // the largest sum, showTime is 1.5.
        min = 0f;
        max = 0f;
        showTime = 0f;
        int count = spriteBin.count;
        for (int i = 1; i <= count; i++)
        {
            sprite_info data = spriteBin.GetDataByKey(i);
            // Null rows are skipped, and so are is_show 1 rows, matching the rows InitData spawns.
            if (data == null || data.is_show == 1)
            {
                continue;
            }

            min = Mathf.Min(min, data.pos_delay);
            min = Mathf.Min(min, data.rat_delay);
            min = Mathf.Min(min, data.scale_delay);

            max = Mathf.Max(max, data.pos_delay);
            max = Mathf.Max(max, data.rat_delay);
            max = Mathf.Max(max, data.scale_delay);
            showTime = Mathf.Max(showTime, data.pos_delay + data.pos_dura);
            showTime = Mathf.Max(showTime, data.scale_delay + data.scale_drua);
            showTime = Mathf.Max(showTime, data.rat_delay + data.rat_drua);
        }
    }

    //增加章节中其它部分
    public void AddScenePart(int id)
    {
        // Spawns a single row by key from the table InitData loaded, in the same way, but shows it
        // immediately instead of waiting for Show.
        sprite_info scenePart = dataBin.GetDataByKey(id);
        string path = scenePart.path + scenePart.name;

        var go = GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
        if (go == null)
        {
            Debug.Log("找不到对象池中的物体," + path);
            return;
        }

        SpriteItem item = go.GetComponent<SpriteItem>();
        if (item == null)
        {
            item = go.AddComponent<SpriteItem>();
        }

        item.Init(scenePart, min, max);
        mChildList.Add(item);
        item.Show();
    }

    public void Show()
    {
        int count = mChildList.Count;
        for (int i = 0; i < count; i++)
        {
            mChildList[i].Show();
        }
    }

    /// <summary>
    /// 切换章节时的反逆序列动画
    /// </summary>
    public void Reverse()
    {
        // The chapter is reversed before the sprites, so its tweens and timers stop first.
        RedHatChapterSys.GetInstance().m_redHatHandGuideView.Close();
        mRedChapter.Reverse();

        // Runs from the end because OnReverse removes items from this list; if a callback fires
        // during the loop, the indices still to visit stay valid.
        for (int i = mChildList.Count - 1; i >= 0; --i)
        {
            mChildList[i].Reverse(OnReverse);
        }
        SoundManager.GetInstance().StopOtherSound();
    }

    public void OnReverse(SpriteItem item)
    {
        // Removing the item is what ends the wait loops in CLoadChapter and CBackChapter; the
        // object then goes back to the pool.
        mChildList.Remove(item);
        GameObjectPool.GetInstance().RecycleGameObject(item.gameObject);
    }

    public void ClearUp()
    {
        mChildList.Clear();
    }

    /// <summary>
    /// 初始化IPAD材质球
    /// </summary>
    public void InitIpadMaterial()
    {
        // Puts Floor0 on every IPad renderer except Pad, and Floor1 on pingmu.
        var redInfo = GameDataMgr.redInfoDatabin.GetDataByKey(mChapterId);
        string tmpPath = "Scenes/RedHat/Fbx/Material/Floor0";
        var mt = Singleton<ResourceManager>.GetInstance().GetResource(tmpPath, typeof(Material), enResourceType.Material, false, false).content as Material;

        for (int i = 0; i < m_ipadRender.Length; ++i)
        {
            if (m_ipadRender[i].name == "Pad")
            {
                continue;
            }

            if (m_ipadRender[i].name == "pingmu")
            {
                //判断条件正确的话使用设计师指定的材质
                string tmpPath1 = "Scenes/RedHat/Fbx/Material/Floor1";
                var mt1 = Singleton<ResourceManager>.GetInstance().GetResource(tmpPath1, typeof(Material), enResourceType.Material, false, false).content as Material;
                m_ipadRender[i].material = mt1;
                continue;
            }

            m_ipadRender[i].material = mt;
        }
    }

    //改变IPAD的材质球
    public void ChangeIpadMaterial(int chapterId)
    {
        // Changes only the pingmu renderer. It uses the chapter row's path plus material, or
        // Floor0 when the chapter has no row.
        var redInfo = GameDataMgr.redInfoDatabin.GetDataByKey(chapterId);

        for (int i = 0; i < m_ipadRender.Length; ++i)
        {
            if (m_ipadRender[i].name == "pingmu")
            {
                string tmpPath = string.Empty;

                if (redInfo != null)
                {
                    tmpPath = string.Format("{0}{1}", redInfo.path, redInfo.material);
                }
                else
                {
                    tmpPath = "Scenes/RedHat/Fbx/Material/Floor0";
                }

                var mt = Singleton<ResourceManager>.GetInstance().GetResource(tmpPath,
                    typeof(Material), enResourceType.Material, false, false).content as Material;
                m_ipadRender[i].material = mt;
                continue;
            }
        }
    }

    //改变IPAD上面所有的材质
    public void ChangeIpadMaterial2(int chapterId)
    {
        // Changes every renderer except Pad and pingmu. Id 0 means the home view and uses Floor0;
        // any other id reads path plus material from the chapter row.
        string tmpPath = string.Empty;
        if (chapterId != 0)
        {
            var redInfo = GameDataMgr.redInfoDatabin.GetDataByKey(chapterId);
            tmpPath = string.Format("{0}{1}", redInfo.path, redInfo.material);
        }
        else
        {
            tmpPath = "Scenes/RedHat/Fbx/Material/Floor0";
        }

        var mt = Singleton<ResourceManager>.GetInstance().GetResource(tmpPath,
            typeof(Material), enResourceType.Material, false, false).content as Material;

        for (int i = 0; i < m_ipadRender.Length; ++i)
        {
            if (m_ipadRender[i].name == "Pad" || m_ipadRender[i].name == "pingmu")
            {
                continue;
            }

            m_ipadRender[i].material = mt;
        }
    }

    /// <summary>
    /// 场景动画
    /// </summary>
    public void PlaySceneAnim(int playModel, string name)
    {
        if (mSceneAnim == null)
        {
            return;
        }

        // playModel becomes the playback speed. With 1 the clip starts at frame 0 and plays
        // forward; any other value starts at the end, so -1 plays backward. The callback waits the
        // clip length, which matches the playback time only at speed 1 or -1.
        mSceneState = mSceneAnim[name];
        mSceneState.speed = playModel;
        mSceneState.time = playModel == 1 ? 0 : mSceneState.length;
        mSceneAnim.Play(name);
        StartCoroutine(SceneAnimCallback(mSceneState.length));
    }

    public IEnumerator SceneAnimCallback(float length)
    {
        yield return new WaitForSeconds(length);
        // The callback runs once after the wait, and only if one is set.
        if (mSceneAnimCallback != null)
        {
            mSceneAnimCallback();
        }
    }

    /// <summary>
    /// Ipad动画
    /// </summary>
    public void PlayModelAnim(int playModel, string name)
    {
        if (mModelAnim == null)
        {
            return;
        }

        // Same scheme as PlaySceneAnim, applied to the IPad clip and mModelAnimCallback.
        mModelState = mModelAnim[name];
        mModelState.speed = playModel;
        mModelState.time = playModel == 1 ? 0 : mModelState.length;
        mModelAnim.Play(name);
        StartCoroutine(ModelAnimCallback(mModelState.length));
    }

    public IEnumerator ModelAnimCallback(float length)
    {
        yield return new WaitForSeconds(length);
        if (mModelAnimCallback != null)
        {
            mModelAnimCallback();
        }
    }
    #endregion

    #region 事件响应
    public void DealWithChapterOnClick(SpriteItem spriteItem)
    {
        // These input handlers forward to whichever chapter CLoadChapter created most recently.
        mRedChapter.OnClick(spriteItem);
    }

    public void DealWithChapterStartDrag(SpriteItem spritemItem)
    {
        mRedChapter.OnBeginDrag(spritemItem);
    }

    public void DealWithChapterOnDrag(SpriteItem spritemItem)
    {
        mRedChapter.OnDrag(spritemItem);
    }

    public void DealWithChapterDragEnd(SpriteItem spritemItem)
    {
        mRedChapter.OnEndDrag(spritemItem);
    }

    public void DealWithChapterCollider(SpriteItem spriteItem)
    {
        mRedChapter.OnCollider(spriteItem);
    }
    #endregion
}
