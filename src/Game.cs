/*
 * Game-wide singleton that, on Start, sets up the shared events, creates the helper singletons,
 * loads player data, starts the clock and spawns the player. Pause and Play then stop and resume
 * time, the player, speech and any open radio screen together.
 */
using UnityEngine;
using C_Framework;

public class Game : C_MonoSingleton<Game>
{
    public static PlayerData PlayerData = new PlayerData();


    private EventManager EventManager = new EventManager();
    private C_Points m_SpawnPoints;
    public Player Player;

    public static bool IsPause = false;


    void Start()
    {
        //EventManager
        EventManager.Init();

        C_MonoSingleton<Helper>.Instance();
        C_MonoSingleton<TalkController>.Instance();
        C_MonoSingleton<ClickEvent>.Instance();

        C_MonoSingleton<NetWorkChack>.Instance();

        // Must precede GameTimer.Init, whose first CheckTime runs at once and parses PlayerData's
        // get-up and sleep times.
        PlayerData.Init();
        // DateTimeChack
        C_MonoSingleton<SleepMsg>.Instance();
        // DateTimer
        C_MonoSingleton<GameTimer>.Instance().Init();

        InitData();
    }

    void Update()
    {
        // Escape also reports the Android back button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_ApplicationQuit", true, false);
        }
    }

    /// <summary>
    /// Only has an effect if called before Start, since the player is spawned there; without points
    /// the player keeps the prefab's position.
    /// </summary>
    public void Init(C_Points spawnPoints)
    {
        m_SpawnPoints = spawnPoints;
    }

    void InitData()
    {
        CreatePlayer(50001);
    }

    void CreatePlayer(int id, int model = 0)
    {
        GameObject _temp = C_MonoSingleton<C_ResMgr>.Instance().LoadRes("Prefab/Player") as GameObject;

        GameObject _player = Instantiate(_temp);

        _player.transform.SetParent(this.transform);

        // Only the first spawn point is used.
        if (m_SpawnPoints != null && m_SpawnPoints.Count >= 1)
        {
            C_Point _point = m_SpawnPoints.GetWorldSpacePoint(0);
            _player.transform.position = _point.position;
            _player.transform.rotation = _point.rotation;
        }

        this.Player = _player.GetComponent<Player>();
        if (this.Player != null)
        {
            this.Player.Init(id, model);
        }
    }

    public void Pause()
    {
        IsPause = true;

        // A time scale of 0 halts everything driven by scaled time, including Time.deltaTime in
        // Update loops.
        Time.timeScale = 0;
        this.Player.Pause();

        if (C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_RadioPlay"))
        {
            C_MonoSingleton<C_UIMgr>.Instance().GetUI<UI_RadioPlay>("UI_RadioPlay").GamePause();
        }


        // Reaches both fields bound to AIFinishSpeaking in EventManager.
        C_EventHandler.SendEvent(C_EventChannel.Helper, "AIFinishSpeaking");

        C_MonoSingleton<TalkController>.Instance().Pause();
    }

    public void Play()
    {
        IsPause = false;
        Time.timeScale = 1;
        this.Player.Play();

        C_MonoSingleton<TalkController>.Instance().Resume();


        if (C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_RadioPlay"))
        {
            C_MonoSingleton<C_UIMgr>.Instance().GetUI<UI_RadioPlay>("UI_RadioPlay").GameResume();
        }
    }
}
