/*
 * Awake creates the plain and component singletons, initializes the state machine last, and then
 * sends the three native requests. Start either stops there or opens the launch form and switches
 * to VersionUpdateState. Each frame, Update passes the frame's delta time to the HTTP, data-center
 * and timer singletons, in that order.
 */
using UnityEngine;

/// <summary>
/// 启动场景里的入口。建好各管理器，让 SDKHandler 接收原生层的消息并向原生层要 host、版本号和参数，
/// 打开启动界面后进入版本更新状态；之后每帧驱动网络回调、心跳和定时器。
/// </summary>
public class GameFramework : MonoBehaviour
{
    public static bool UseResources = false;        //资源包都打在 Resources 里，不用下载
    public static bool UseStreamingAssets = false;  //资源包都在 StreamingAssets 里，不用下载
    public static bool IsDown = false;              //为 true 时下载线程退出
    public static bool CloseGame = false;           //退出游戏前置为 true

    void Awake()
    {
        // 切场景后还要每帧驱动
        DontDestroyOnLoad(gameObject);

        Singleton<EventRouter>.GetInstance();
        Singleton<TimerManager>.GetInstance();
        Singleton<SoundManager>.GetInstance();
        Singleton<ResourceManager>.GetInstance();
        Singleton<GameObjectPool>.GetInstance();
        Singleton<UIManager>.GetInstance();
        Singleton<GameStateCtrl>.GetInstance().Initialize();

        // SDKHandler is created before the SDKManager requests are sent, so the component that
        // receives native messages already exists when the replies come back.
        MonoSingleton<SDKHandler>.GetInstance();
        Singleton<SDKManager>.GetInstance().SendGetHost();
        Singleton<SDKManager>.GetInstance().SendGetVersion();
        Singleton<SDKManager>.GetInstance().SendPermissions();
    }

    //false：不走启动流程，只为 C 层 UI_Main.GoHome 进家居安全备好各管理器和状态机并驱动每帧
    public bool launch = true;

    void Start()
    {
        // With launch false, Awake has still set up every manager and Update still runs each
        // frame; only the launch form and the first state change are skipped.
        if (!launch)
        {
            return;
        }
        Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/Launch/LaunchUIForm", false, true);
        Singleton<GameStateCtrl>.GetInstance().GotoState("VersionUpdateState");
    }

    void Update()
    {
        Singleton<HttpsLite>.GetInstance().Update(Time.deltaTime);
        Singleton<GameDataCenter>.GetInstance().Update(Time.deltaTime);
        Singleton<TimerManager>.GetInstance().Update(Time.deltaTime);
    }

    void OnApplicationQuit()
    {
        IsDown = true;
    }
}
