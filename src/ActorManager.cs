/*
 * Loads one hero from the actor table. CreateHero runs as a coroutine: it looks up the row by id,
 * builds a HeroCharactor through ActorFactory and instantiates its prefab. It then wraps the
 * prefab in a ModelContainer kept across scene loads, registers the hero and initialises its data
 * and animation. The last loaded row stays in m_actorinfo for InitHeroAnima, and the hero list is
 * emptied at each load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActorManager : Singleton<ActorManager>
{
    public HeroCharactor mHeroCharactor;
    TableProto.actor_info m_actorinfo;
    List<HeroCharactor> m_heroList = new List<HeroCharactor>();

    public ActorManager()
    {
    }

    public override void Init()
    {
    }

    public override void UnInit()
    {
        m_heroList.Clear();
    }


    public IEnumerator CreateHero(int id)
    {
        yield return 0;
        // Because of this clear, the list only ever holds the hero from the latest CreateHero.
        m_heroList.Clear();
        m_actorinfo = GameDataMgr.actorDatabin.GetDataByKey(id);

        mHeroCharactor = ActorFactory.CreateCharator((int)m_actorinfo.ID) as HeroCharactor;

        Debug.Log(m_actorinfo.path) ;
        GameObject go = Singleton<ResourceManager>.GetInstance().GetResource(m_actorinfo.path, typeof(GameObject), enResourceType.ScenePrefab, false, false).content as GameObject;

        GameObject _go = GameObject.Instantiate(go) as GameObject;

        // The container must be attached before InitHeroData, because the hero's transform setup
        // reads modelContainer.gameObject and InitAnima returns early without a container.
        ModelContainer modelContainer = _go.AddComponent<ModelContainer>();
        // Unity applies this to the container's GameObject, which is a root object because it was
        // instantiated without a parent.
        GameObject.DontDestroyOnLoad(modelContainer);
        mHeroCharactor.modelContainer = modelContainer;

        modelContainer.InitContainer(mHeroCharactor);

        AddHero(mHeroCharactor);

        InitHeroData(m_actorinfo);
    }

    public void InitHeroData(TableProto.actor_info actor_Info)
    {
        if (mHeroCharactor == null)
            return;
        mHeroCharactor.InitData(actor_Info);

        // InitHeroAnima reads m_actorinfo, not actor_Info, so the animation type always comes from
        // the row CreateHero loaded last.
        InitHeroAnima();
    }

    /// <summary>
    /// 初始化英雄动画
    /// </summary>
    public void InitHeroAnima()
    {
        // The match is exact and case-sensitive. Any other value leaves the hero without an
        // animation adapter.
        switch (m_actorinfo.anima)
        {
            case "Animation":
                mHeroCharactor.InitAnima(AnimaType.animation);
                break;
            case "Animator":
                mHeroCharactor.InitAnima(AnimaType.animator);
                break;
            default:
                break;
        }
    }
    public void AddHero(HeroCharactor heroCharactor)
    {
        if (heroCharactor == null)
            return;
        m_heroList.Add(heroCharactor);
    }

    public HeroCharactor GetHero(int id)
    {
        HeroCharactor heroCharactor = null;
        // There is no break, so with duplicate IDs the last match wins. Returns null when nothing
        // matches.
        for (int i = 0; i < m_heroList.Count; i++)
        {
            if (m_heroList[i].mHeroData.ID == id)
            {
                heroCharactor = m_heroList[i];
            }
        }
        return heroCharactor;
    }
}
