/*
 * SceneResInfos must be called before Load: it stores the scene name and rebuilds the list of
 * prefab paths from the chosen story's sprite tables. Load passes a copy of that list to the
 * coroutine, so a later SceneResInfos call does not change a load that is already running. The
 * coroutine loads the scene, then the prefabs one per frame, creates the hero only for Lobby, and
 * then broadcasts 1 and calls onComplete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 场景加载。SceneResInfos 选定场景和它的资源表，Load 异步加载场景，再逐个加载资源（进缓存，
/// 供对象池取用），进入大厅时创建角色；过程中广播 LOADING_UPDATE_PROGRESS(0..1)，完成后回调。
/// </summary>
public class GameLoader : MonoSingleton<GameLoader>
{
    //大厅角色在角色表里的 ID
    private const int HeroActorId = 1;

    private string m_sceneName;
    //加载器上次加载的场景，启动时为空
    private string m_loadedScene;
    private List<string> m_resPaths = new List<string>();

    //停掉进行中的加载，清空场景和资源表
    public void ResetLoader()
    {
        StopAllCoroutines();
        m_sceneName = null;
        m_resPaths.Clear();
    }

    /// <summary>
    /// 选定场景；故事场景的资源是各章节精灵的预制体
    /// </summary>
    public void SceneResInfos(string sceneName)
    {
        m_sceneName = sceneName;
        m_resPaths.Clear();
        // Any other scene name leaves the list empty, so only the scene itself is loaded.
        if (sceneName == "HomeSafe")
        {
            GameDataMgr.spriteInfoDatabin.Accept(AddSprite);
        }
        else if (sceneName == "RedHat")
        {
            // The bound 11 equals GameDataMgr's chapter count; a missing chapter gives null from
            // GetRed and is skipped.
            for (int i = 1; i <= 11; i++)
            {
                if (GameDataMgr.GetInstance().GetRed(i) != null)
                {
                    GameDataMgr.GetInstance().GetRed(i).Accept(AddSprite);
                }
            }
        }
        else if (sceneName == "HareTortoise")
        {
            foreach (var table in GameDataMgr.haretortoiseChapterMapDatabin.Values)
            {
                table.Accept(AddSprite);
            }
        }
    }

    public void Load(Action onComplete)
    {
        // 离开的场景的界面随场景关闭，之后才打开加载界面；启动界面由启动流程在加载完后关闭
        if (m_loadedScene != null)
        {
            Singleton<UIManager>.GetInstance().CloseAllForm();
        }
        StartCoroutine(LoadScene(m_sceneName, new List<string>(m_resPaths), onComplete));
    }

    private void AddSprite(TableProto.sprite_info info)
    {
        m_resPaths.Add(info.path + info.name);
    }

    private IEnumerator LoadScene(string sceneName, List<string> resPaths, Action onComplete)
    {
        // 场景占进度的第一份，每个资源各占一份
        float total = resPaths.Count + 1;
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        while (!operation.isDone)
        {
            Singleton<EventRouter>.GetInstance().BroadCastEvent<float>("LOADING_UPDATE_PROGRESS", operation.progress / total);
            yield return null;
        }
        // This is recorded only after the scene is in, so the next Load closes this scene's forms
        // before it starts; the first Load closes nothing.
        m_loadedScene = sceneName;

        for (int i = 0; i < resPaths.Count; i++)
        {
            Singleton<ResourceManager>.GetInstance().GetResource(resPaths[i], typeof(GameObject), enResourceType.ScenePrefab, true);
            // After resource i, the scene and i + 1 resources are done, so i + 2 shares are
            // complete. With 3 resources, total is 4 and the reports are 0.5, 0.75 and 1.
            Singleton<EventRouter>.GetInstance().BroadCastEvent<float>("LOADING_UPDATE_PROGRESS", (i + 2) / total);
            yield return null;
        }

        // 离开大厅时角色被销毁，每次进大厅重新创建
        if (sceneName == "Lobby")
        {
            // Waiting on the nested coroutine holds back the final progress and onComplete until
            // the hero exists.
            yield return StartCoroutine(Singleton<ActorManager>.GetInstance().CreateHero(HeroActorId));
        }

        Singleton<EventRouter>.GetInstance().BroadCastEvent<float>("LOADING_UPDATE_PROGRESS", 1f);
        if (onComplete != null)
        {
            onComplete();
        }
    }
}
