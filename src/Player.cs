/*
 * Owns the on-screen character. Init registers the audio source, subscribes to game-timer changes,
 * reads the character config for its model names, instantiates the chosen model under this object
 * and puts PlayerController in a state that matches the timer. Update counts active time and sends
 * a newbie-guide event once at least 4 seconds have passed and the player is Idle.
 */
using C_Framework;
using LitJson;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;

public class Player : C_MonoSingleton<Player>
{

    [HideInInspector]
    public int Pid = 0;
    private bool m_bActiveTime = true;
    private float m_fMaxActiveTime = 4f;
    public bool ActiveTime
    {
        get { return m_bActiveTime; }
        set
        {
            // Only a switch from false to true restarts the count; setting true while already true
            // keeps the elapsed time.
            if (!m_bActiveTime && value)
                CurActiveTime = 0;
            m_bActiveTime = value;
        }
    }
    [HideInInspector]
    public int ModelType = 0;

    [HideInInspector]
    public List<string> ModelTypeList = new List<string>();

    [HideInInspector]
    public GameObject Entity;

    public PlayerController PlayerController;
    public AudioSource PlayerAudioSource;

    public float CurActiveTime = 0;

    void Update()
    {
        if (ActiveTime)
        {
            CurActiveTime += Time.deltaTime;
            // Past the limit the check repeats every frame until the state is Idle; e.g. Listen at
            // 4.0 s and Idle at 6.2 s sends the event at 6.2 s, then counting stops until
            // ActiveTime is set true again.
            if (CurActiveTime >= m_fMaxActiveTime)
            {
                if (PlayerController.CurrentMovementState == MovementState.Idle)
                {
                    ActiveTime = false;
                    C_EventHandler.SendEvent(C_EventChannel.Helper, C_EventID.TriggerNewbieGuide);
                }
            }
        }
    }

    #region GameTimer
    /// <summary>
    /// Order matters: Create fills ModelTypeList before CreateEntity indexes it, and
    /// PlayerController.Init runs before any state change below. Each call keeps a single timer
    /// subscription.
    /// </summary>
    public void Init(int id, int model)
    {
        C_MonoSingleton<C_AudioMgr>.Instance().AddSoundAudioSource(PlayerAudioSource);
        EventManager.m_Player_GameTimerStateChangeEvent.OnCallBackEventVoid -= GameTimerStateChangeCallback;
        EventManager.m_Player_GameTimerStateChangeEvent.OnCallBackEventVoid += GameTimerStateChangeCallback;
        Create(id, model);
        CreateEntity();
        switch (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState)
        {
            // Default covers Normal, so a fresh Init plays Welcome, while a later timer change to
            // Normal plays idle instead.
            default:
                PlayerController.LockAndChangeStates(MovementState.Welcome, "Welcome");
                break;
            case GameTimerState.Rest:
                PlayerController.GameTimerPlayRest();
                break;
            case GameTimerState.Sleep:
                PlayerController.GameTimerPlaySleep();
                break;
        }
    }


    //根据模版id和模型类型 （机器人 、人）
    public void Create(int id, int modelType)
    {
        //根据id获取模板配置名
        string configName = C_Json.GetJsonKeyString(EntityFactory.CharacterConfig, id + "");
        // With an unknown id nothing changes; CreateEntity then needs ModelTypeList to hold index
        // ModelType, so the id must name a config.
        if (!string.IsNullOrEmpty(configName))
        {
            //如果存在 读取配置
            string config = C_Json.GetJsonPathString(LocalPath.CharacterConfigPath + configName);
            Pid = id;

            JsonData dataArr = C_Json.GetJsonKeyJsonData(config, "ModelTypeList");
            if (dataArr != null)
            {
                // Names are appended and never cleared, so a second Create adds after the first
                // set while ModelType still counts from the start of the list.
                for (int i = 0; i < dataArr.Count; i++)
                {
                    string type = C_Json.GetJsonKeyString(dataArr, i.ToString());
                    ModelTypeList.Add(type);
                }
            }
            ModelType = modelType;
        }
    }

    private void CreateEntity()
    {
        // The model name at index ModelType is joined to CharacterPath, e.g. list ["A","B"] with
        // ModelType 1 loads "Entity/Character/B".
        GameObject perfab = C_MonoSingleton<C_ResMgr>.Instance().LoadRes(LocalPath.CharacterPath + ModelTypeList[ModelType]) as GameObject;
        Entity = Instantiate(perfab) as GameObject;
        Entity.transform.SetParent(transform);
        Entity.transform.localPosition = Vector3.zero;
        Entity.transform.localEulerAngles = Vector3.zero;
        Entity.transform.localScale = Vector3.one;

        // Runs after Entity is placed, so the controller is set up before Init's switch changes
        // its state.
        PlayerController.Init(this);
    }

    void GameTimerStateChangeCallback()
    {
        // States other than these three fall through with no change.
        switch (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState)
        {
            case GameTimerState.Normal:
                PlayerController.GameTimerPlayIdle();
                break;
            case GameTimerState.Rest:
                PlayerController.GameTimerPlayRest();
                break;
            case GameTimerState.Sleep:
                PlayerController.GameTimerPlaySleep();
                break;
        }
    }

    public void StartListen()
    {
        Debug.Log("StartListen Begin");
        PlayerController.ListenCallback(true, string.Empty);
    }

    public void Pause()
    {
        PlayerController.Pause();
    }
    public void Play()
    {
        PlayerController.Play();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Unsubscribes so the timer event no longer calls into a destroyed object.
        EventManager.m_Player_GameTimerStateChangeEvent.OnCallBackEventVoid -= GameTimerStateChangeCallback;
        Entity = null;
        PlayerController = null;
        PlayerAudioSource = null;
    }
    #endregion
}
