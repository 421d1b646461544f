/// <summary>
/// 全局单例：第一次 GetInstance 时创建实例并调用一次 Init。
/// </summary>
public class Singleton<T> where T : class, new()
{
    /// <summary>
    /// Created lazily on the first GetInstance call and then kept for the rest of the run.
    /// </summary>
    private static T s_instance;

    public static T instance
    {
        get { return GetInstance(); }
    }

    public static T GetInstance()
    {
        if (s_instance == null)
        {
            // 先赋值再 Init，Init 里再取实例时拿到的是同一个
            s_instance = new T();
            // The cast succeeds only when T derives from Singleton<T>, so Init runs only for such
            // subclasses; any other class is just constructed.
            Singleton<T> singleton = s_instance as Singleton<T>;
            if (singleton != null)
            {
                singleton.Init();
            }
        }
        return s_instance;
    }

    /// <summary>
    /// Runs once, right after the instance is created, for subclasses to set up their state.
    /// </summary>
    public virtual void Init()
    {
    }

    public virtual void UnInit()
    {
    }
}
