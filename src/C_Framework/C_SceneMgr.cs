using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace C_Framework
{
    /// <summary>
    /// 场景管理: loads a scene in the background. With autoActivate false the load stops when ready
    /// (progress 0.9) and the scene switches only once ActivationScene is called; loadDone is called
    /// when it is ready. Kept across scene loads, so it outlives the scene that asked for the load.
    /// </summary>
    public class C_SceneMgr : C_MonoSingleton<C_SceneMgr>
    {
        private AsyncOperation m_AsyncOperation;

        public void LoadScene(string sceneName, bool autoActivate, C_VoidDelegate.WithObjectParamList loadDone, params object[] paramList)
        {
            m_AsyncOperation = SceneManager.LoadSceneAsync(sceneName);
            m_AsyncOperation.allowSceneActivation = autoActivate;
            StartCoroutine(WaitLoadScene(m_AsyncOperation, loadDone, paramList));
        }

        private IEnumerator WaitLoadScene(AsyncOperation asyncOperation, C_VoidDelegate.WithObjectParamList loadDone, object[] paramList)
        {
            // 未激活时进度停在0.9，isDone不会为真
            while (!asyncOperation.isDone && asyncOperation.progress < 0.9f)
            {
                yield return null;
            }
            if (loadDone != null)
            {
                loadDone(null, paramList);
            }
        }

        /// <summary>
        /// May be called every frame; after the switch it changes nothing.
        /// </summary>
        public void ActivationScene()
        {
            if (m_AsyncOperation != null)
            {
                m_AsyncOperation.allowSceneActivation = true;
            }
        }
    }
}
