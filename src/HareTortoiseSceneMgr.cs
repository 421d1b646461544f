/*
 * Drives the chapter scene: it caches the scene root's Animation and the tablet model with its
 * mesh renderers, and turns chapter load and unload requests into coroutines. These coroutines
 * retract the current sprite items, flip the tablet, swap materials, spawn items from the chapter
 * table and hand them to a HomeChapter built by FactoryHome. OnEnter and OnQuit add and remove the
 * event-router handlers, and sprite-item clicks are forwarded to the current chapter. Each frame,
 * Update raycasts from the main camera and broadcasts the hit object for clicks and drags, while
 * HOMESEFE_CONTROL broadcasts and the two loading flags gate input during transitions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TableProto;
using UnityEngine;

public class HareTortoiseSceneMgr : SceneMgr
{
    public string PanelHandGuideViewPath = "UGUI/Form/System/HareTortoise/PanelHandGuideUIForm";
    private Transform m_cacheStaticOjb;

    /// <summary>
    /// IPad child of StaticOjb; its Animation plays the page turns, and its child renderers receive
    /// the chapter materials.
    /// </summary>
    private Transform m_cacheIpad;
    private Animation m_sceneAnimation;
    private Animation m_modelAnimation;
    private AnimationState m_sceneAnimationState;
    private AnimationState m_modelAnimationState;

    /// <summary>
    /// All MeshRenderers under IPad, inactive ones included. The material methods choose by name:
    /// Pad is never changed, pingmu is the screen, and the rest form the frame.
    /// </summary>
    private MeshRenderer[] m_ipadMeshRenders;

    /// <summary>
    /// Sprite items of the current chapter. ReverseChild's callbacks remove each item as it
    /// retracts, and the load and unload coroutines wait until the list is empty.
    /// </summary>
    private List<SpriteItem> m_childs = new List<SpriteItem>();

    /// <summary>
    /// Invoked after the clip started by PlaySceneAnim or PlayModelAnim has run for its length;
    /// OnQuit clears both.
    /// </summary>
    public Action sceneAnimationCallBack;
    public Action modelAnimationCallBack;

    /// <summary>
    /// Filled by GetMinMax from the chapter table: m_min and m_max are the smallest and largest
    /// delays, and m_waitTime is the latest delay plus duration.
    /// </summary>
    private float m_waitTime;
    private float m_min;
    private float m_max;
 


    /// <summary>
    /// Chapter currently shown, with 0 meaning the menu. It is set only when a load finishes, so
    /// the flip direction compares against the previous chapter.
    /// </summary>
    public int ChapterID { get; set; }
    //当前章节

    public DatabinTable<sprite_info_ARRAY, sprite_info> ChapterDataBin { get; private set; }
     
    public HomeChapter hareTortoiseChapter;

    //手势引导
    public ChapterHandGuideView chapterHandGuideView;

    /// <summary>
    /// True while a load coroutine runs; a second load, or any unload, requested meanwhile exits at
    /// once.
    /// </summary>
    public bool IsLoadingChapter { get; private set; }

    public bool IsUnLoadingChapter { get; private set; }

    public static new HareTortoiseSceneMgr GetInstance()
    {
        return MonoSingleton<HareTortoiseSceneMgr>.GetInstance();
    }

    protected override void Init()
    {
        base.Init();

        // Needs a GameObject named StaticOjb with an IPad child; if either is missing, the
        // animations and renderer array stay null.
        GameObject staticObj = GameObject.Find("StaticOjb");
        if (null != staticObj)
        {
            m_cacheStaticOjb = staticObj.transform;
            m_sceneAnimation = m_cacheStaticOjb.GetComponent<Animation>();
            m_cacheIpad = m_cacheStaticOjb.transform.Find("IPad");
        }

        if (null != m_cacheIpad)
        {
            m_modelAnimation = m_cacheIpad.GetComponent<Animation>();

            m_ipadMeshRenders = m_cacheIpad.GetComponentsInChildren<MeshRenderer>(true);
            
        }
        chapterHandGuideView = new ChapterHandGuideView();
    }

    /// <summary>
    /// Set on left-button press and cleared on release, so a release counts as a click only when
    /// the press was also seen.
    /// </summary>
    private bool m_isClickMouse;

    /// <summary>
    /// Both rays are cast every frame, so the frame that completes a click can also send a drag
    /// broadcast.
    /// </summary>
    void Update()
    {
        ScreenClickRay();
        ScreenDragRay();
    }

    /// <summary>
    /// Resets to the menu state (ChapterID 0, no table, empty item list) before registering the
    /// three handlers that OnQuit removes.
    /// </summary>
    public void OnEnter()
    {
        ChapterID = 0;

        ChapterDataBin = null;

        m_childs = new List<SpriteItem>();

        IsLoadingChapter = false;

        IsUnLoadingChapter = false;

        // Relies on m_ipadMeshRenders having been filled by Init.
        InitMaterial();

        // init screen event
        Singleton<EventRouter>.GetInstance().AddEventHandler<int, string>("HOMESEFE_SCENEANIM", this.PlaySceneAnim);
        Singleton<EventRouter>.GetInstance().AddEventHandler<int, string>("HOMESEFE_MODELANIM", this.PlayModelAnim);
        Singleton<EventRouter>.GetInstance().AddEventHandler<SpriteItem>("SPRITEITEM_ONCLICK", this.OnChapterSceneClickEvent );
    }

    /// <summary>
    /// Tears down handlers, callbacks, items, sounds, scene singletons and all timers, then queues
    /// the Lobby resources. LoadingState is entered at once, and LobbyState follows from the loader
    /// callback after loading finishes.
    /// </summary>
    public void OnQuit()
    {
        // clear all screen event
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<int, string>("HOMESEFE_SCENEANIM", this.PlaySceneAnim);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<int, string>("HOMESEFE_MODELANIM", this.PlayModelAnim);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<SpriteItem>("SPRITEITEM_ONCLICK", this.OnChapterSceneClickEvent);

        sceneAnimationCallBack = null;
        modelAnimationCallBack = null;

        m_childs.Clear();
        m_childs = null;

        Singleton<SoundManager>.GetInstance().UnLoadAllSound();

        ClearAll();

        MonoSingleton<SceneMgr>.ClearDestroy();
        MonoSingleton<CameraControl>.ClearDestroy();
        Singleton<TimerManager>.GetInstance().RemoveAllTimer();

        MonoSingleton<GameLoader>.GetInstance().ResetLoader();

        MonoSingleton<GameLoader>.GetInstance().SceneResInfos("Lobby");

        // Load Resources
        MonoSingleton<GameLoader>.GetInstance().Load(() =>
        {
            Singleton<LoadingSystem>.GetInstance().CloseLoadingForm();

            Singleton<GameStateCtrl>.GetInstance().GotoState("LobbyState");
        });

        // update current state
        Singleton<GameStateCtrl>.GetInstance().GotoState("LoadingState");
    }

    /// <summary>
    /// Turns scene control off; the coroutine turns it back on only when a load runs to its end.
    /// </summary>
    public void OnLoadChapter(int chapterID)
    {
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);

        this.StartCoroutine(LoadChapterEnumerator(chapterID));
    }

    /// <summary>
    /// Worked order, with chapter 2 shown and chapterID 3: items retract and are recycled, the
    /// tablet plays RightOverturn (3 &gt; 2) for its full length, and chapter 3's items are
    /// created, passed to the new chapter's Init and shown. After m_waitTime the chapter's Show
    /// runs and ChapterID becomes 3.
    /// </summary>
    private IEnumerator LoadChapterEnumerator(int chapterID)
    {
        if (IsLoadingChapter)
        {
            yield break;
        }

        IsLoadingChapter = true;

        Singleton<SoundManager>.GetInstance().StopOtherSound();

        // 1. Hide chapter all child
        if (m_childs.Count > 0)
        {
            ReverseChild();
            // Polls each frame until every item's Reverse callback has removed it from m_childs.
            while (m_childs.Count > 0)
            {
                yield return null;
            }
        }

        // Replaced only after the old chapter's Reverse has run inside ReverseChild.
        hareTortoiseChapter = FactoryHome.CreateHareTortoise(chapterID);

        // The frame material for the new chapter goes on before the turn; the screen material is
        // applied only after the new items are shown.
        ChangeIpadMaterial2(chapterID);

        // 2. trun ipad
        string animName = chapterID > ChapterID ? "RightOverturn" : "LeftOverturn";
        // The direction was chosen against the previous ChapterID: from 0 to 1 plays
        // RightOverturn, while a lower or equal ID plays LeftOverturn.
        m_modelAnimationState = m_modelAnimation[animName];
        m_modelAnimationState.speed = 1;
        m_modelAnimationState.time = 0;
        m_modelAnimation.Play(animName);

        yield return new WaitForSeconds(m_modelAnimationState.length);
        // 3. create ipad childe
        OnLoadChapterTableData(chapterID);

        hareTortoiseChapter.Init(m_childs);
        // 4. show ipad child
        ShowChild();

        ChangeIpadMaterial1(chapterID);

        // m_waitTime is the latest delay plus duration among the loaded rows.
        yield return new WaitForSeconds(m_waitTime);

        hareTortoiseChapter.Show();
        Singleton<HareTortoiseSystem>.GetInstance().OpenPanelSuspend();

        ChapterID = chapterID;

        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL",true);

        IsLoadingChapter = false;
    }

    public void OnUnLoadChapter(int chapterID)
    {
        Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);

        this.StartCoroutine(UnLoadChapterEnumerator(chapterID));
    }

    /// <summary>
    /// Both clips play backwards from their end at speed -1, and the coroutine waits for the longer
    /// of the two before opening the menu panel and resetting ChapterID to 0.
    /// </summary>
    private IEnumerator UnLoadChapterEnumerator(int chapterID)
    {
        if (IsUnLoadingChapter || IsLoadingChapter)
        {
            yield break;
        }

        IsUnLoadingChapter = true;

        Singleton<SoundManager>.GetInstance().StopOtherSound();

        // 1. Hide chapter all child
        if (m_childs.Count > 0)
        {
            ReverseChild();
            while (m_childs.Count > 0)
            {
                yield return null;
            }
        }

        // ID 0 selects Floor0 for the frame; the screen keeps its current material.
        ChangeIpadMaterial2(0);

        // 2. scene turn back
        m_sceneAnimationState = m_sceneAnimation["HomeRotate"];
        m_sceneAnimationState.speed = -1;
        m_sceneAnimationState.time = m_sceneAnimationState.length;
        m_sceneAnimation.Play("HomeRotate");

        // 3. ipad turn back
        m_modelAnimationState = m_modelAnimation["RightOverturn"];
        m_modelAnimationState.speed = -1;
        m_modelAnimationState.time = m_modelAnimationState.length;
        m_modelAnimation.Play("RightOverturn");

        float lenght = Mathf.Max(m_sceneAnimationState.length, m_modelAnimationState.length);

        yield return new WaitForSeconds(lenght);
        Singleton<HareTortoiseSystem>.GetInstance().OpenPanelMenu();
        ChapterID = 0;

        IsUnLoadingChapter = false;
    }

    /// <summary>
    /// Sets the starting look: pingmu gets Floor1, the other renderers except Pad get Floor0.
    /// Floor0 is loaded once before the loop, and Floor1 again for each pingmu renderer.
    /// </summary>
    public void InitMaterial()
    {
        string defaultMaterialPath1 = "Scenes/HomeSafe/Fbx/Materials/Floor0";

        ResourceBase defaultMaterial1 = Singleton<ResourceManager>.GetInstance().GetResource(defaultMaterialPath1, typeof(Material), enResourceType.Material, false);

        for (int i = 0; i < m_ipadMeshRenders.Length; i++)
        {
            if (m_ipadMeshRenders[i].name == "Pad")
            {
                continue;
            }
            else if (m_ipadMeshRenders[i].name == "pingmu")
            {
                string defaultMaterialPath = "Scenes/HomeSafe/Fbx/Materials/Floor1";

                ResourceBase defaultMaterial = Singleton<ResourceManager>.GetInstance().GetResource(defaultMaterialPath, typeof(Material), enResourceType.Material, false);

                m_ipadMeshRenders[i].material = defaultMaterial.content as Material;
            }
            else

                m_ipadMeshRenders[i].material = defaultMaterial1.content as Material;
        }

       
    }
    
    /// <summary>
    /// Changes only the first renderer named pingmu. A chapter with no row in the material table
    /// falls back to Floor0.
    /// </summary>
    public void ChangeIpadMaterial1(int chapterId)
    {
        haretortoise_material_info chapterMaterialInfo = GameDataMgr.haretortoiseMaterialDatabin.GetDataByKey(chapterId);

        for (int i = 0; i < m_ipadMeshRenders.Length; i++)
        {
            if (m_ipadMeshRenders[i].name == "pingmu")
            {
                string materialPath = string.Empty;
                if (chapterMaterialInfo != null)
                {
                     materialPath = string.Format("{0}{1}", chapterMaterialInfo.path, chapterMaterialInfo.material);
                }
                else
                {
                     materialPath = "Scenes/HomeSafe/Fbx/Materials/Floor0";
                }
                ResourceBase defaultMaterial1 = Singleton<ResourceManager>.GetInstance().GetResource(materialPath, typeof(Material), enResourceType.Material, false);
                m_ipadMeshRenders[i].material = defaultMaterial1.content as Material;

                break;
            }
        }


    }

    /// <summary>
    /// Any ID other than 0 must have a row in the material table; its path plus material name is
    /// loaded once and applied to every renderer except Pad and pingmu.
    /// </summary>
    public void ChangeIpadMaterial2(int chapterId)
    {

        string  materialPath = string.Empty;
        if (chapterId!=0)
        {
            haretortoise_material_info chapterMaterialInfo = GameDataMgr.haretortoiseMaterialDatabin.GetDataByKey(chapterId);
             materialPath = string.Format("{0}{1}", chapterMaterialInfo.path, chapterMaterialInfo.material);
        }
        else
        {
             materialPath = "Scenes/HomeSafe/Fbx/Materials/Floor0";
        }
        ResourceBase defaultMaterial1 = Singleton<ResourceManager>.GetInstance().GetResource(materialPath, typeof(Material), enResourceType.Material, false);
        for (int i = 0; i < m_ipadMeshRenders.Length; i++)
        {
            if (m_ipadMeshRenders[i].name == "Pad" || m_ipadMeshRenders[i].name == "pingmu")
            {
                continue;
            }

            m_ipadMeshRenders[i].material = defaultMaterial1.content as Material;

        }


    }

    public void ReverseChild()
    {
        hareTortoiseChapter.Reverse();
        // Iterates from the end so indexes stay valid if a callback removes its item straight
        // away; callers poll m_childs.Count because removal happens only inside the callbacks.
        for (int i = (m_childs.Count - 1); i >= 0; i--)
        {
            m_childs[i].Reverse((e) =>
            {
                m_childs.Remove(e);

                Singleton<GameObjectPool>.GetInstance().RecycleGameObject(e.gameObject);
            });
        }

        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }

    public void ShowChild()
    {
        for (int i = 0; i < m_childs.Count; i++)
        {
            m_childs[i].Show();
        }
    }

    /// <summary>
    /// Creates one item on demand, such as a row with is_show 1 that OnLoadChapterTableData
    /// skipped. Unlike that path, it shows the item at once and reuses the current m_min and m_max;
    /// it returns null when the pool has no object for path plus name.
    /// </summary>
    public SpriteItem AddScenePart(int id)
    {
        sprite_info spriteInfo = ChapterDataBin.GetDataByKey(id);

        string hierarchyPath = spriteInfo.path + spriteInfo.name;

        GameObject go = GetPooledGameObj(hierarchyPath, SceneObjType.HomeSprite, Vector3.zero);
        if (null == go)
        {
            Debug.Log("找不到对象池中的物体," + hierarchyPath);
            return null;
        }

        SpriteItem spriteItem = go.GetComponent<SpriteItem>();
        if (null == spriteItem)
        {
            spriteItem = go.AddComponent<SpriteItem>();
        }

        spriteItem.Init(spriteInfo, m_min,m_max);

        m_childs.Add(spriteItem);

        spriteItem.Show();

        return spriteItem;
    }

    public void PlaySceneAnim(int playModel, string name)
    {
        if (null == m_sceneAnimation)
        {
            return;
        }

        m_sceneAnimationState = m_sceneAnimation[name];

        m_sceneAnimationState.speed = playModel;
        // playModel 1 plays forward from the start; any other value becomes the speed and starts
        // from the end, so -1 plays the clip backwards. The callback waits the clip length in
        // either direction.
        m_sceneAnimationState.time = playModel == 1 ? 0 : m_sceneAnimationState.length;
        m_sceneAnimation.Play(name);

        StartCoroutine(SceneAnimCallback(m_sceneAnimationState.length));
    }

    public IEnumerator SceneAnimCallback(float length)
    {
        yield return new WaitForSeconds(length);
        if (null != sceneAnimationCallBack)
        {
            sceneAnimationCallBack();
        }
    }

    /// <summary>
    /// Same as PlaySceneAnim but for the tablet's Animation and modelAnimationCallBack.
    /// </summary>
    public void PlayModelAnim(int playModel, string name)
    {
        if (null == m_modelAnimation)
        {
            return;
        }

        m_modelAnimationState = m_modelAnimation[name];

        m_modelAnimationState.speed = playModel;
        m_modelAnimationState.time = playModel == 1 ? 0 : m_modelAnimationState.length;
        m_modelAnimation.Play(name);
        StartCoroutine(ModelAnimCallback(m_modelAnimationState.length));
    }

    public IEnumerator ModelAnimCallback(float length)
    {
        yield return new WaitForSeconds(length);
        if (null != modelAnimationCallBack)
        {
            modelAnimationCallBack();
        }
    }

    /// <summary>
    /// If the chapter has no table, this logs an error, keeps the previous ChapterDataBin and adds
    /// no items. Otherwise the delay range is computed before any item is initialised, because Init
    /// receives m_min and m_max.
    /// </summary>
    public void OnLoadChapterTableData(int chapterID)
    {
        if (GameDataMgr.haretortoiseChapterMapDatabin.ContainsKey(chapterID) == true)
        {
            ChapterDataBin = GameDataMgr.haretortoiseChapterMapDatabin[chapterID];
        }
        else
        {
            Debug.LogError("没有相应的配置表,chapterId:" + chapterID);

            return;
        }

        GetMinMax(ChapterDataBin, out m_min, out m_max, out m_waitTime);

        int totalChildCount = ChapterDataBin.count;
        // Keys run from 1 to count, so rows are expected to be keyed consecutively from 1. Rows
        // with is_show 1 are left for AddScenePart, and rows without a pooled object are skipped
        // with a log. Items are only initialised here; ShowChild shows them later.
        for (int i = 1; i <= totalChildCount; i++)
        {
            sprite_info spriteInfo = ChapterDataBin.GetDataByKey(i);

            //需要到时候显示的动画要在加载的时候过滤
            if (spriteInfo.is_show == 1)
            {
                continue;
            }

            string hierarchyPath = spriteInfo.path + spriteInfo.name;

            GameObject go = GetPooledGameObj(hierarchyPath, SceneObjType.HomeSprite, Vector3.zero);

            if (null == go)
            {
                Debug.Log("找不到对象池中的物体," + hierarchyPath);
                continue;
            }

            SpriteItem spriteItem = go.GetComponent<SpriteItem>();
            if (null == spriteItem)
            {
                spriteItem = go.AddComponent<SpriteItem>();
            }

            spriteItem.Init(spriteInfo,m_min,m_max);

            m_childs.Add(spriteItem);

        }
    }

    public void OnChapterSceneClickEvent(SpriteItem spriteItem)
    {
        hareTortoiseChapter.OnClick(spriteItem);
    }

    /// <summary>
    /// Rows that are null or have is_show 1 are skipped, matching the rows OnLoadChapterTableData
    /// loads.
    /// </summary>
    public void GetMinMax(DatabinTable<TableProto.sprite_info_ARRAY, TableProto.sprite_info> spriteBin, out float min, out float max,out float showTime)
    {
        min = 0;
        max = 0;
        showTime = 0;
        for (int i = 1; i <= spriteBin.count; i++)
        {
            TableProto.sprite_info entity = spriteBin.GetDataByKey(i);

            if (null == entity || entity.is_show == 1)
            {
                continue;
            }

           // Because min and max start at 0, min never rises above 0 and max never drops below it.
           // A row with pos 0.5/1, scale 0.2/0.4 and rat 1/0 (delay/duration) gives min 0, max 1
           // and showTime 1.5.
           min = Mathf.Min(min, entity.pos_delay);
           min = Mathf.Min(min, entity.rat_delay);
           min = Mathf.Min(min, entity.scale_delay);

            max = Mathf.Max(max, entity.pos_delay);
            max = Mathf.Max(max, entity.rat_delay);
            max = Mathf.Max(max, entity.scale_delay);

            showTime = Mathf.Max( showTime,entity.pos_delay + entity.pos_dura);
            showTime = Mathf.Max(showTime, entity.scale_delay + entity.scale_drua);
            showTime = Mathf.Max(showTime, entity.rat_delay + entity.rat_drua);
        }
    }

    #region 
    //点击事件
    public void ScreenClickRay()
    {
        // A click is a press followed by a release, with no check of movement between them; the
        // nearest collider hit at release is broadcast.
        if (Input.GetMouseButtonDown(0))
        {
            m_isClickMouse = true;
        }
        if (m_isClickMouse && Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            bool isCollider = Physics.Raycast(ray, out hit);
            if (isCollider)
            {
                Singleton<EventRouter>.GetInstance().BroadCastEvent<GameObject>("TOTAL_SCREENCLICKRAY", hit.collider.gameObject);
            }
            m_isClickMouse = false;
        }
    }

    public void ScreenDragRay()
    {
        // Broadcasts on every frame the button is held and the ray hits, so listeners get repeated
        // events for the same object.
        if (Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            bool isCollider = Physics.Raycast(ray, out hit);
            if (isCollider)
            {
                Singleton<EventRouter>.GetInstance().BroadCastEvent<GameObject>("TOTAL_SCREENDRAGRAY", hit.collider.gameObject);
            }
        }
    }
    #endregion
}
