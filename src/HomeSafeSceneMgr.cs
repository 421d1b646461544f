/*
 * Drives a scene in which chapters are shown as sprites assembled on a tablet model, and in which
 * the player moves between chapters. A chapter load or a return runs as a coroutine: the current
 * chapter's sprites play their reverse animation and recycle themselves, the tablet's materials
 * and flip animation change, and then the new chapter's sprites are built from table rows and
 * shown. mChildList holds the live sprites and is the signal that the reverse has finished,
 * because each sprite's callback removes it. Input events from sprites are routed to the current
 * HomeChapter, and scene or model animations can also be triggered through events, with optional
 * callbacks when they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Logic;
using ResCSData;
using TableProto;
using UnityEngine;

public class HomeSafeSceneMgr : SceneMgr
{
    /// <summary>
    /// Invoked by SceneAnimCallback once a scene animation started through PlaySceneAnim has run
    /// for its clip length.
    /// </summary>
    public Action mSceneAnimCallback;
    /// <summary>
    /// Invoked by ModelAnimCallback once a model animation started through PlayModelAnim has run
    /// for its clip length.
    /// </summary>
    public Action mModelAnimCallback;
    private int mChapterId;
    /// <summary>
    /// Longest delay plus duration among the shown sprites' tweens, set by GetMinMax during
    /// InitData and waited on before the chapter's own Show.
    /// </summary>
    private float mShowTime;
    private Animation mSceneAnim;
    private Animation mModelAnim;
    private AnimationState mSceneState;
    private AnimationState mModelState;

    /// <summary>
    /// Includes inactive children, and is filtered by renderer name: "Pad" and "pingmu" are treated
    /// apart from the rest in the material methods.
    /// </summary>
    private MeshRenderer[] m_ipadRender;

    /// <summary>
    /// Sprites of the current chapter; the load and back coroutines wait for it to become empty
    /// after Reverse, which relies on OnReverse removing each item.
    /// </summary>
    private List<SpriteItem> mChildList = new List<SpriteItem>();

    public HomeChapter mHomeChapter;

    /// <summary>
    /// Set for the whole of CLoadChapter so that a second load, or a back request, started
    /// meanwhile exits at once.
    /// </summary>
    private bool IsLoading;

    private bool IsBackChapter;

    public int ChapterId
    {
        get { return mChapterId; }
        set { mChapterId = value; }
    }

    protected override void Awake()
    {
        base.Awake();
        var staticSceneObj = GameObject.Find("StaticOjb");
        // The scene animation sits on "StaticOjb" and the model animation on its "IPad" child; the
        // later animation code reads from both.
        mSceneAnim = staticSceneObj.GetComponent<Animation>();
        mModelAnim = staticSceneObj.transform.Find("IPad").GetComponent<Animation>();
        m_ipadRender = mModelAnim.gameObject.GetComponentsInChildren<MeshRenderer>(true);
    }

    protected override void Init()
    {
        base.Init();

        // Both animation events carry a play mode, used as the speed, and a clip name.
        Singleton<EventRouter>.GetInstance().AddEventHandler<int, string>("HOMESEFE_SCENEANIM", PlaySceneAnim);
        Singleton<EventRouter>.GetInstance().AddEventHandler<int, string>("HOMESEFE_MODELANIM", PlayModelAnim);

        // The sprite events are passed straight on to mHomeChapter by the DealWith handlers
        // further down.
        Singleton<EventRouter>.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONBEGINDRAG", DealWithChapterStartDrag);
        Singleton<EventRouter>.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONCLICK", DealWithChapterOnClick);
        Singleton<EventRouter>.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONCOLLIDER", DealWithChapterCollider);
        Singleton<EventRouter>.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONDRAG", DealWithChapterOnDrag);
        Singleton<EventRouter>.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONENDDRAG", DealWithChapterDragEnd);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Clearing the list only drops the references; the sprites are not sent back to the pool
        // here.
        ClearUp();
        ClearAll();

        Singleton<EventRouter>.GetInstance().RemoveEventHandler<int, string>("HOMESEFE_SCENEANIM", PlaySceneAnim);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<int, string>("HOMESEFE_MODELANIM", PlayModelAnim);

        Singleton<EventRouter>.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONBEGINDRAG", DealWithChapterStartDrag);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONCLICK", DealWithChapterOnClick);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONCOLLIDER", DealWithChapterCollider);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONDRAG", DealWithChapterOnDrag);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONENDDRAG", DealWithChapterDragEnd);
    }

    public void OnApplicationFocus(bool focus)
    {
        if (null != mHomeChapter)
        {
            mHomeChapter.OnFocus(focus);
        }
    }

    public void GotoZhiHuiXing()
    {
        // Reports the stay time, sends request 2102, then tears down sounds, singletons and timers
        // before the lobby load starts.
        Singleton<SDKManager>.GetInstance().UmengFinishLevel("HomeSafeStayTime");
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(2102, null);

        Singleton<SoundManager>.GetInstance().UnLoadAllSound();
        MonoSingleton<CameraControl>.ClearDestroy();
        MonoSingleton<HomeSafeSceneMgr>.ClearDestroy();
        Singleton<TimerManager>.GetInstance().RemoveAllTimer();

        MonoSingleton<GameLoader>.GetInstance().ResetLoader();
        MonoSingleton<GameLoader>.GetInstance().SceneResInfos("Lobby");
        // LoadCallback runs once the lobby resources are loaded, so the loading state is entered
        // before the lobby state.
        MonoSingleton<GameLoader>.GetInstance().Load(LoadCallback);
        Singleton<GameStateCtrl>.GetInstance().GotoState("LoadingState");
    }

    public void LoadCallback()
    {
        Singleton<LoadingSystem>.GetInstance().CloseLoadingForm();
        Singleton<GameStateCtrl>.GetInstance().GotoState("LobbyState");
    }

    public void InitShow()
    {
    }

    public void LoadChapterPre()
    {
        LoadChapter(mChapterId - 1);
    }

    public void LoadChapterNext()
    {
        LoadChapter(mChapterId + 1);
    }

    public void LoadChapter(int chapterId)
    {
        StartCoroutine(CLoadChapter(chapterId));
        // Turns the controls off at once; the coroutine turns them back on with a true broadcast
        // only after the new chapter has been shown.
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);
    }

    public IEnumerator CLoadChapter(int chapterId)
    {
        if (IsLoading)
        {
            yield break;
        }
        IsLoading = true;
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        Singleton<ChapterSystem>.GetInstance().CloseCommonView();
        // The old sprites must finish their reverse animation and be recycled before the new
        // chapter is created, so the loop yields one frame at a time until OnReverse has emptied
        // the list.
        if (0 < mChildList.Count)
        {
            Reverse();
            while (0 < mChildList.Count)
            {
                yield return null;
            }
        }

        mHomeChapter = FactoryHome.CreateHome(chapterId);
        // Swaps the body materials before the flip animation, while the screen keeps its old
        // material until ChangeIpadMaterial runs after the flip.
        ChangeIpadMaterial2(chapterId);

        // mChapterId still holds the previous chapter at this point, so going from 2 to 3 picks
        // RightOverturn and going from 3 to 2 picks LeftOverturn.
        var animName = chapterId > mChapterId ? "RightOverturn" : "LeftOverturn";
        mModelState = mModelAnim[animName];
        mModelState.speed = 1.0f;
        mModelState.time = 0;
        mModelAnim.Play(animName);
        yield return new WaitForSeconds(mModelState.length);

        // InitData must come before the wait below because it sets mShowTime, so the chapter's own
        // Show starts only after the sprite tweens have had time to finish.
        InitData(chapterId);
        mHomeChapter.Init(mChildList);
        Show();
        ChangeIpadMaterial(chapterId);

        yield return new WaitForSeconds(mShowTime);
        mHomeChapter.Show();

        Singleton<ChapterSystem>.GetInstance().UpdateCommon(chapterId);

        // Updated only at the end, so the direction test above always compares against the chapter
        // that was on screen.
        mChapterId = chapterId;
        IsLoading = false;

        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", true);
    }

    public void BackChapter()
    {
        StartCoroutine(CBackChapter());
    }

    /// <summary>
    /// Returns from a chapter to the chapter overview by playing the entry animations in reverse,
    /// and refuses to run while a load or another return is under way.
    /// </summary>
    public IEnumerator CBackChapter()
    {
        if (IsBackChapter || IsLoading)
        {
            yield break;
        }

        IsBackChapter = true;

        Singleton<SoundManager>.GetInstance().StopOtherSound();
        Singleton<ChapterSystem>.GetInstance().CloseCommonView();

        if (0 < mChildList.Count)
        {
            Reverse();
            while (0 < mChildList.Count)
            {
                yield return null;
            }
        }

        ChangeIpadMaterial2(0);

        mSceneState = mSceneAnim["HomeRotate"];
        mSceneState.speed = -1.0f;
        // Starting at the clip's end with speed -1 plays it backwards; the same is done for the
        // model flip below.
        mSceneState.time = mSceneState.length;
        mSceneAnim.Play("HomeRotate");

        mModelState = mModelAnim["RightOverturn"];
        mModelState.speed = -1.0f;
        mModelState.time = mModelState.length;
        mModelAnim.Play("RightOverturn");

        // Waits for whichever reversed clip is longer before showing the chapter overview and
        // resetting mChapterId to 0.
        float lenght = Mathf.Max(mSceneState.length, mModelState.length);
        yield return new WaitForSeconds(lenght);

        Singleton<HomeChapterSystem>.GetInstance().Show();
        mChapterId = 0;
        IsBackChapter = false;
    }

    public void InitData(int chapterId)
    {
        // A missing chapter row logs an error and returns, leaving mChildList empty and mShowTime
        // at its previous value.
        var chapterInfo = GameDataMgr.chapterInfoDatabin.GetDataByKey(chapterId);
        if (null == chapterInfo)
        {
            Debug.LogError("没有相应的配置表,chapterId:" + chapterId);
            return;
        }

        float min;
        float max;
        GetMinMax(chapterInfo.sprite, out min, out max, out mShowTime);

        var count = chapterInfo.sprite.Count;
        for (int i = 0; i < count; i++)
        {
            var spriteInfo = GameDataMgr.spriteInfoDatabin.GetDataByKey(chapterInfo.sprite[i]);
            if (null == spriteInfo)
            {
                Debug.LogError("sprite表没有相应的id:" + chapterInfo.sprite[i]);
                continue;
            }

            // Rows with is_show equal to 1 are skipped here and in GetMinMax, so the timing values
            // cover exactly the sprites that are created.
            if (spriteInfo.is_show == 1)
            {
                continue;
            }

            var path = spriteInfo.path + spriteInfo.name;
            GameObject go = GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
            if (null == go)
            {
                Debug.Log("找不到对象池中的物体," + path);
                continue;
            }

            SpriteItem spriteItem = go.GetComponent<SpriteItem>();
            if (null == spriteItem)
            {
                // Pooled objects may lack the component, so it is added on first use.
                spriteItem = go.AddComponent<SpriteItem>();
            }

            spriteItem.Init(spriteInfo, min, max);
            mChildList.Add(spriteItem);
        }
        return;
    }

    /// <summary>
    /// Folds the position, rotation and scale delays of every shown sprite into min and max, and
    /// the largest delay plus duration into showTime; rows that are missing or have is_show equal
    /// to 1 are ignored. min and max start at 0, so min is never above 0 and max never below it.
    /// For one sprite with delays of 0.5, 1.0 and 0.2 and durations of 1.0, 0.5 and 0.3 for
    /// position, rotation and scale, max becomes 1.0 and showTime becomes 1.5.
    /// </summary>
    public void GetMinMax(List<int> sprites, out float min, out float max, out float showTime)
    {
        min = 0.0f;
        max = 0.0f;
        showTime = 0.0f;

        for (int i = 0; i < sprites.Count; i++)
        {
            var spriteInfo = GameDataMgr.spriteInfoDatabin.GetDataByKey(sprites[i]);
            if (null == spriteInfo || spriteInfo.is_show == 1)
            {
                continue;
            }

            min = Mathf.Min(min, spriteInfo.pos_delay);
            min = Mathf.Min(min, spriteInfo.rat_delay);
            min = Mathf.Min(min, spriteInfo.scale_delay);

            max = Mathf.Max(max, spriteInfo.pos_delay);
            max = Mathf.Max(max, spriteInfo.rat_delay);
            max = Mathf.Max(max, spriteInfo.scale_delay);

            showTime = Mathf.Max(showTime, spriteInfo.pos_delay + spriteInfo.pos_dura);
            showTime = Mathf.Max(showTime, spriteInfo.scale_delay + spriteInfo.scale_drua);
            showTime = Mathf.Max(showTime, spriteInfo.rat_delay + spriteInfo.rat_drua);
        }

        return;
    }

    /// <summary>
    /// Adds a single sprite to the running chapter with zero min and max and shows it at once;
    /// because it joins mChildList, the next Reverse removes it too.
    /// </summary>
    public void AddScenePart(int id)
    {
        var spriteInfo = GameDataMgr.spriteInfoDatabin.GetDataByKey(id);
        string path = spriteInfo.path + spriteInfo.name;
        GameObject go = GetPooledGameObj(path, SceneObjType.HomeSprite, Vector3.zero);
        if (null == go)
        {
            Debug.Log("找不到对象池中的物体," + path);
            return;
        }

        SpriteItem spriteItem = go.GetComponent<SpriteItem>();
        if (null == spriteItem)
        {
            spriteItem = go.AddComponent<SpriteItem>();
        }

        spriteItem.Init(spriteInfo, 0.0f, 0.0f);
        mChildList.Add(spriteItem);
        spriteItem.Show();
    }

    public void Show()
    {
        for (int i = 0; i < mChildList.Count; i++)
        {
            mChildList[i].Show();
        }
    }

    /// <summary>
    /// Closes the chapter views and reverses the chapter before the sprites; iterating from the end
    /// keeps the indexes valid if OnReverse removes an item during the call.
    /// </summary>
    public void Reverse()
    {
        Singleton<ChapterSystem>.GetInstance().m_chapterOneView.CloseUIForm();
        Singleton<ChapterSystem>.GetInstance().m_chapterTwoCatEyeView.CloseForm();
        Singleton<ChapterSystem>.GetInstance().m_chapterHandGuideView.Close();
        mHomeChapter.Reverse();
        for (int i = mChildList.Count - 1; i >= 0; i--)
        {
            mChildList[i].Reverse(OnReverse);
        }
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }

    public void OnReverse(SpriteItem item)
    {
        // Removing the item is what ends the wait loops in CLoadChapter and CBackChapter.
        mChildList.Remove(item);
        Singleton<GameObjectPool>.GetInstance().RecycleGameObject(item.gameObject);
    }

    public void ClearUp()
    {
        mChildList.Clear();
    }

    /// <summary>
    /// Puts Floor0 on every tablet renderer except "Pad" and gives the "pingmu" renderer Floor1.
    /// </summary>
    public void InitIpadMaterial()
    {
        var chapterInfo = GameDataMgr.chapterInfoDatabin.GetDataByKey(mChapterId);
        string path = "Scenes/HomeSafe/Fbx/Materials/Floor0";
        ResourceBase res = Singleton<ResourceManager>.GetInstance().GetResource(path, typeof(Material), enResourceType.Material);

        for (int i = 0; i < m_ipadRender.Length; ++i)
        {
            if (m_ipadRender[i].name == "Pad")
            {
                continue;
            }

            if (m_ipadRender[i].name == "pingmu")
            {
                string path2 = "Scenes/HomeSafe/Fbx/Materials/Floor1";
                ResourceBase res2 = Singleton<ResourceManager>.GetInstance().GetResource(path2, typeof(Material), enResourceType.Material);
                m_ipadRender[i].material = res2.content as Material;
            }
            else
            {
                m_ipadRender[i].material = res.content as Material;
            }
        }
    }

    /// <summary>
    /// Changes only the "pingmu" renderer, using the chapter row's path plus material name, or
    /// Floor0 when the row is missing.
    /// </summary>
    public void ChangeIpadMaterial(int chapterId)
    {
        var chapterInfo = GameDataMgr.chapterInfoDatabin.GetDataByKey(chapterId);

        for (int i = 0; i < m_ipadRender.Length; ++i)
        {
            if (m_ipadRender[i].name == "pingmu")
            {
                string path = string.Empty;
                if (null != chapterInfo)
                {
                    path = string.Format("{0}{1}", chapterInfo.path, chapterInfo.material);
                }
                else
                {
                    path = "Scenes/HomeSafe/Fbx/Materials/Floor0";
                }

                ResourceBase res = Singleton<ResourceManager>.GetInstance().GetResource(path, typeof(Material), enResourceType.Material);
                m_ipadRender[i].material = res.content as Material;
            }
            else
            {
                continue;
            }
        }
    }

    /// <summary>
    /// Changes every renderer except "Pad" and "pingmu"; chapter 0 and missing rows both fall back
    /// to Floor0.
    /// </summary>
    public void ChangeIpadMaterial2(int chapterId)
    {
        string path = string.Empty;
        if (0 != chapterId)
        {
            var chapterInfo = GameDataMgr.chapterInfoDatabin.GetDataByKey(chapterId);
            path = null != chapterInfo
                ? string.Format("{0}{1}", chapterInfo.path, chapterInfo.material)
                : "Scenes/HomeSafe/Fbx/Materials/Floor0";
        }
        else
        {
            path = "Scenes/HomeSafe/Fbx/Materials/Floor0";
        }

        ResourceBase res = Singleton<ResourceManager>.GetInstance().GetResource(path, typeof(Material), enResourceType.Material);

        for (int i = 0; i < m_ipadRender.Length; ++i)
        {
            if (m_ipadRender[i].name == "Pad" ||m_ipadRender[i].name == "pingmu")
            {
                continue;
            }

            m_ipadRender[i].material = res.content as Material;
        }
    }

    public void PlaySceneAnim(int playModel, string name)
    {
        if (null == mSceneAnim)
        {
            return;
        }
        mSceneState = mSceneAnim[name];
        // The play mode is used directly as the speed: 1 plays forward from the start, and any
        // other value starts at the clip's end, so -1 plays it backwards.
        mSceneState.speed = playModel;
        mSceneState.time = playModel == 1 ? 0.0f : mSceneState.length;
        mSceneAnim.Play(name);
        // The callback delay is the clip's length, which matches the play time only when the speed
        // is 1 or -1.
        StartCoroutine(SceneAnimCallback(mSceneState.length));
    }

    public IEnumerator SceneAnimCallback(float length)
    {
        yield return new WaitForSeconds(length);
        if (null != mSceneAnimCallback)
        {
            mSceneAnimCallback();
        }
    }

    public void PlayModelAnim(int playModel, string name)
    {
        if (null == mModelAnim)
        {
            return;
        }

		mModelState = mModelAnim[name];
		mModelState.speed = playModel;
		// Same rule as the scene animation: mode 1 starts at 0, and any other mode starts at the
		// end of the clip.
		mModelState.time = playModel == 1 ? 0.0f : mModelState.length;
		mModelAnim.Play(name);
		StartCoroutine(ModelAnimCallback(mModelState.length));
    }

    public IEnumerator ModelAnimCallback(float length)
    {
        yield return new WaitForSeconds(length);
        if (null != mModelAnimCallback)
        {
            mModelAnimCallback();
        }
    }

    /// <summary>
    /// Each DealWith handler hands the sprite to the current HomeChapter, which is replaced on
    /// every chapter load.
    /// </summary>
    public void DealWithChapterOnClick(SpriteItem spriteItem)
    {
        mHomeChapter.OnClick(spriteItem);
    }

    public void DealWithChapterStartDrag(SpriteItem spritemItem)
    {
        mHomeChapter.OnBeginDrag(spritemItem);
    }

    public void DealWithChapterOnDrag(SpriteItem spritemItem)
    {
        mHomeChapter.OnDrag(spritemItem);
    }

    public void DealWithChapterDragEnd(SpriteItem spritemItem)
    {
        mHomeChapter.OnEndDrag(spritemItem);
    }

    public void DealWithChapterCollider(SpriteItem spriteItem)
    {
        mHomeChapter.OnCollider(spriteItem);
    }
}
