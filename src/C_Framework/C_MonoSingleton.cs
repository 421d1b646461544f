using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// Instance() returns the cached component, else one already in the scene (a prefab instance or a
    /// scene object), else a new one on a GameObject named after T. A created one is kept across scene
    /// loads; OnDestroy tears it down so the next Instance() finds or makes a fresh one.
    /// T is only a MonoBehaviour, so plug-in classes can be reached through this as well.
    /// </summary>
    public abstract class C_MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T m_Instance;

        public static T Instance()
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType<T>();
                if (m_Instance == null)
                {
                    // 名字与类名相同，原生层按名字发送消息
                    m_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
                    DontDestroyOnLoad(m_Instance.gameObject);
                }
            }
            return m_Instance;
        }

        /// <summary>
        /// Called by hand before a scene change and again by Unity once the object is destroyed, so
        /// it may run more than once.
        /// </summary>
        public virtual void OnDestroy()
        {
            if (m_Instance == this)
            {
                m_Instance = null;
            }
            Destroy(gameObject);
        }
    }
}
