/*
 * GetInstance stores the first T it finds or creates in a static field, one per T. Awake
 * overwrites that field with the object that is waking, so a later T replaces an earlier one.
 * OnDestroy clears the field only when the destroyed object is the current one, and ClearDestroy
 * clears it at once, even though Destroy finishes only at the end of the frame.
 */
using UnityEngine;

/// <summary>
/// 组件单例：先找场景里已有的 T，没有就建一个常驻的 GameObject 挂上 T。
/// Awake 记下实例并调用一次 Init；派生类（如 SceneMgr 的子类）的实例也记在基类的 T 上。
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : Component
{
    private static T s_instance;

    public static T GetInstance()
    {
        if (s_instance == null)
        {
            s_instance = FindObjectOfType<T>();
            if (s_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<T>();
            }
        }
        return s_instance;
    }

    //销毁单例物体并清空引用
    public static void ClearDestroy()
    {
        if (s_instance != null)
        {
            Destroy(s_instance.gameObject);
        }
        s_instance = null;
    }

    protected virtual void Awake()
    {
        s_instance = this as T;
        Init();
    }

    protected virtual void Init()
    {
    }

    protected virtual void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }
}
