/*
 * Drives a character's Unity Animation, prop animations, effects and AudioSource from a
 * per-character list of PlayerAnimation entries loaded from JSON config. Callers pick a
 * MovementState. Looping states just start a clip, while locked states start a clip and hook a
 * polling callback onto C_App.onUpdate that checks each frame whether the animation or the audio
 * has ended. Multi-stage sequences (sing, radio, voice lists) chain these callbacks, each one
 * removing itself and adding the next. When a locked sequence ends it releases m_strLock through
 * PlayerController.UnlockStates, returns to Idle if that succeeds, and sets Player.ActiveTime back
 * to true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using C_Framework;

public class AnimationPlayer
{
    private Player m_Player = null;
    public PlayerController m_PlayerController = null;
    public Animation m_Animation = null;
    private AudioSource m_AudioSource = null;
    public bool m_IsWelcome = false;
    /// <summary>
    /// Sing entry kept between PlayLockSing and its later stage callbacks, which read
    /// AnimationList[1] and AnimationList[2] from it.
    /// </summary>
    private PlayerAnimation m_SingAni = null;
    /// <summary>
    /// Holds the QuestionConfig of a staged voice sequence so PlayList's later per-frame callbacks
    /// can read its clip and prop names.
    /// </summary>
    private QuestionConfig m_data = null;

    /// <summary>
    /// Every configured entry for this character, filled by CreatePlayerAnimation and searched by
    /// Type or TouchTrigger on each play.
    /// </summary>
    List<PlayerAnimation> m_PlayerAnimationList = new List<PlayerAnimation>();
    PropPlayer m_PropPlayer = new PropPlayer();
    EffectPlayer m_EffectPlayer = new EffectPlayer();

    /// <summary>
    /// Lock key handed to UnlockStates when a locked sequence finishes. PlayLockState,
    /// PlayLockD_AnimationSing and PlayerByVoice set it, so a later lock call overwrites the key of
    /// one still running.
    /// </summary>
    string m_strLock = string.Empty;
    /// <summary>
    /// -1 means no touch-trigger-1 entry has been picked yet; only RandomRange reads and updates
    /// it.
    /// </summary>
    int m_playIndex = -1;//记录随机播放的动画

    /// <summary>
    /// Must run before any play method, since they all use the Animation and AudioSource fetched
    /// here; the Animation is the first one found among the player entity's children.
    /// </summary>
    public void Init(Player player)
    {
        m_Player = player;
        m_PlayerController = player.PlayerController;
        m_Animation = player.Entity.GetComponentInChildren<Animation>();
        m_AudioSource = player.PlayerAudioSource;
        m_PropPlayer.Init(player);
        m_EffectPlayer.Init(player);
        CreatePlayerAnimation(player.Pid);
        EventManager.m_TriggerNewbieGuide.OnCallBackEventVoid += ShowNewbieGuide;
    }

    /// <summary>
    /// Looks up the config file name for this id in AnimationFactory.AnimationConfig, loads that
    /// file under Entity/Character/AnimationConfig/, and turns each item of its Config array into a
    /// PlayerAnimation. An unknown id or a missing Config array leaves the list unchanged. Entries
    /// are appended, so loading the same id again duplicates every entry.
    /// </summary>
    public void CreatePlayerAnimation(int id)
    {
        string JsonPath = C_Json.GetJsonKeyString(AnimationFactory.AnimationConfig, id.ToString());
        if (!string.IsNullOrEmpty(JsonPath))
        {
            string configPath = C_Json.GetJsonPathString("Entity/Character/AnimationConfig/" + JsonPath);
            LitJson.JsonData data = C_Json.GetJsonKeyJsonData(configPath, "Config");
            if (data != null)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    LitJson.JsonData jsonData = data[i];
                    if (jsonData != null)
                    {
                        PlayerAnimation animation = new PlayerAnimation();
                        animation.Type = C_Json.GetJsonKeyInt(jsonData, "Type");
                        animation.Precondition = C_Json.GetJsonKeyString(jsonData, "Precondition");
                        animation.TouchTrigger = C_Json.GetJsonKeyInt(jsonData, "TouchTrigger");
                        animation.PropAnimationName = C_Json.GetJsonKeyString(jsonData, "PropAnimationName");
                        animation.EffectName = C_Json.GetJsonKeyString(jsonData, "EffectName");
                        // "Animation" is an array of clip names. The sing path needs at least
                        // three of them; the other config-driven paths use only index 0.
                        LitJson.JsonData animationArray = C_Json.GetJsonKeyJsonData(jsonData, "Animation");
                        if (animationArray != null)
                        {
                            for (int j = 0; j < animationArray.Count; j++)
                            {
                                animation.AnimationList.Add(animationArray[j].ToString());
                            }
                        }
                        animation.BGM = C_Json.GetJsonKeyString(jsonData, "BGM");
                        m_PlayerAnimationList.Add(animation);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks uniformly among the distinct Type values above 100, so each type has the same chance
    /// however many entries share it. For example, types 101, 101 and 102 give {101, 102}, each
    /// with a chance of one half. At least one such entry must exist, because an empty list cannot
    /// be indexed.
    /// </summary>
    public int GetRandomEventsType()
    {
        List<int> List = new List<int>();
        foreach (PlayerAnimation ani in m_PlayerAnimationList)
        {
            if (ani.Type > 100)
            {
                bool isExist = false;
                foreach (int i in List)
                {
                    if (i == ani.Type)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    List.Add(ani.Type);
                }
            }
        }
        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // Count - 1.
        return List[UnityEngine.Random.Range(0, List.Count)];
    }

    /// <summary>
    /// Chooses uniformly among all entries with this Type, so a type with three entries gives each
    /// one a chance of one third. The caller must ensure at least one entry exists.
    /// </summary>
    public PlayerAnimation GetRandomAni(int type)
    {
        List<PlayerAnimation> list = new List<PlayerAnimation>();
        foreach (PlayerAnimation ani in m_PlayerAnimationList)
        {
            if (ani.Type == type)
            {
                list.Add(ani);
            }
        }
        return list[UnityEngine.Random.Range(0, list.Count)];
    }

    //人物状态开始
    public void PlayLockState(MovementState state, string strLock)
    {
        // Stored before dispatch so that whichever completion callback runs later unlocks with
        // this key.
        m_strLock = strLock;
        switch (state)
        {
            case MovementState.OpenMouth:
            case MovementState.Welcome:
            case MovementState.A_Animation:
                // The enum value itself is used as the config Type, so OpenMouth, Welcome and
                // A_Animation must match Type numbers in the character's config.
                PlayLockNomalAni((int)state);
                break;
            case MovementState.Pocket:
            case MovementState.Mouth:
            case MovementState.Hand:
            case MovementState.Leg:
            case MovementState.Ear://touchtrigger 1,2,3,4,5
                PlayLockTouchTrigger(state);
                break;
            case MovementState.Talk:
                PlayCustomTalk();
                break;
            case MovementState.Radio:
                PlayRadio();
                break;
        }
    }

    /// <summary>
    /// Handles the unlocked states. Idle and Rest loop a random entry of their Type with no
    /// completion callback, and Listen runs the start-then-loop listen sequence. Any other state is
    /// ignored.
    /// </summary>
    public void PlayState(MovementState state)
    {
        switch (state)
        {
            case MovementState.Idle:
                PlayIdle((int)state);
                break;
            case MovementState.Rest:
                PlayRest((int)state);
                break;
            case MovementState.Listen:
                PlayListen();
                break;
        }
    }

    //-------------------------------------------------------------------------------
    private void PlayWelComeAni(int type)
    {
        PlayerAnimation ani = GetRandomAni(type);
        m_Animation.wrapMode = WrapMode.PingPong;
        m_Animation.CrossFade(ani.AnimationList[0]);
        m_PropPlayer.PlayerAnimation(ani.PropAnimationName);
        // With no baby-name URL the entry's BGM plays directly. Otherwise Helper plays the audio
        // at that URL, and the rest of the welcome waits for the AI finish event.
        if (string.IsNullOrEmpty(Game.PlayerData.BabyNameUrl))
        {
            C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, ani.BGM);
        }
        else
        {
            C_Framework.C_MonoSingleton<Helper>.Instance().SendPlayAudio(Game.PlayerData.BabyNameUrl);
            EventManager.m_Play_AIFinishAudioEvent.OnCallBackEventVoid += AIFinishPlayVodioCallback;
        }
    }

    /// <summary>
    /// Runs after the URL audio ends. It plays Welcome2 and then polls onAudioSourceLockUpdate, so
    /// the lock is released only after this second clip ends.
    /// </summary>
    private void AIFinishPlayVodioCallback()
    {
        C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, "Welcome2");
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onAudioSourceLockUpdate;
    }

    private void PlayLockNomalAni(int type)
    {
        PlayerAnimation ani = GetRandomAni(type);
        // Entries without BGM end when the animation ends. Entries with BGM loop the animation and
        // end when the audio ends, so the clip length need not match the audio.
        if (string.IsNullOrEmpty(ani.BGM))
        {
            // Once lets isPlaying drop at the clip's end, which onAnimationLockUpdate waits for.
            m_Animation.wrapMode = WrapMode.Once;
            m_Animation.CrossFade(ani.AnimationList[0]);
            m_PropPlayer.PlayerAnimation(ani.PropAnimationName);
            m_EffectPlayer.PlayerEffect(ani.EffectName);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onAnimationLockUpdate;
        }
        else
        {
            m_Animation.wrapMode = WrapMode.PingPong;
            m_Animation.CrossFade(ani.AnimationList[0]);
            m_PropPlayer.PlayerAnimation(ani.PropAnimationName);
            m_EffectPlayer.PlayerEffect(ani.EffectName);
            C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, ani.BGM);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onAudioSourceLockUpdate;
        }
    }

    /// <summary>
    /// Polled every frame. Once the clip stops, it releases the lock and returns to Idle only if
    /// UnlockStates agrees, restores ActiveTime in either case, and removes itself so it fires
    /// once.
    /// </summary>
    void onAnimationLockUpdate()
    {
        if (!m_Animation.isPlaying)
        {
            if (m_PlayerController.UnlockStates(m_strLock))
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            m_Player.ActiveTime = true;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onAnimationLockUpdate;
        }
    }

    /// <summary>
    /// Completes the same way as onAnimationLockUpdate, but keyed on the AudioSource. While
    /// m_AudioSource is null the condition stays false and the callback keeps polling.
    /// </summary>
    void onAudioSourceLockUpdate()
    {
        if (m_AudioSource != null && !m_AudioSource.isPlaying)
        {
            if (m_PlayerController.UnlockStates(m_strLock))
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            m_Player.ActiveTime = true;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onAudioSourceLockUpdate;
        }
    }

    /// <summary>
    /// Opens the newbie guide UI once each time m_IsWelcome is set true. The flag is cleared before
    /// opening, so later trigger events do nothing.
    /// </summary>
    void ShowNewbieGuide()
    {
        if (m_IsWelcome)
        {
            m_IsWelcome = false;
            C_Framework.C_MonoSingleton<C_Framework.C_UIMgr>.Instance().OpenUI("UI_NewbieGuide");
        }
    }

    /// <summary>
    /// Idle and Rest loop in PingPong with no callback, so they continue until another clip is
    /// cross-faded in.
    /// </summary>
    private void PlayIdle(int type)
    {
        PlayerAnimation ani = GetRandomAni(type);
        m_Animation.wrapMode = WrapMode.PingPong;
        m_Animation.CrossFade(ani.AnimationList[0]);
        m_PropPlayer.PlayerAnimation(ani.PropAnimationName);
        m_EffectPlayer.PlayerEffect(ani.EffectName);
    }

    public void Testaa(int seq)
    {
        PlayListen();
    }

    private void PlayRest(int type)
    {
        PlayerAnimation ani = GetRandomAni(type);
        m_Animation.wrapMode = WrapMode.PingPong;
        m_Animation.CrossFade(ani.AnimationList[0]);
        m_PropPlayer.PlayerAnimation(ani.PropAnimationName);
        m_EffectPlayer.PlayerEffect(ani.EffectName);
    }

    public void PlayLockTouchTrigger(MovementState state)
    {
        // Maps the five touch states to the TouchTrigger numbers 1 to 5 used in config. Any other
        // state leaves 0, which selects entries whose TouchTrigger is 0.
        int triggerType = 0;
        switch (state)
        {
            case MovementState.Pocket:
                triggerType = 1;
                break;
            case MovementState.Mouth:
                triggerType = 2;
                break;
            case MovementState.Hand:
                triggerType = 3;
                break;
            case MovementState.Leg:
                triggerType = 4;
                break;
            case MovementState.Ear:
                triggerType = 5;
                break;
        }

        // Closes any open newbie guide before the touch reaction plays.
        C_Framework.C_EventHandler.SendEvent(C_Framework.C_EventChannel.Helper, "CloseNewbieGuide");

        List<PlayerAnimation> animationlist = new List<PlayerAnimation>();
        foreach (PlayerAnimation ani in m_PlayerAnimationList)
        {
            if (ani.TouchTrigger == triggerType)
            {
                animationlist.Add(ani);
            }
        }
        PlayerAnimation info = null;
        // Trigger 1 (Pocket) uses RandomRange so the same entry is not picked twice in a row; the
        // other triggers may repeat. At least one matching entry must exist.
        if (triggerType == 1)
        {
            info = animationlist[RandomRange(animationlist.Count)];
        }
        else
        {
            info = animationlist[UnityEngine.Random.Range(0, animationlist.Count)];
        }

        // An entry whose BGM is "Sing" takes the three-stage sing path instead of the single clip
        // below.
        if (info.BGM == "Sing")
        {
            PlayLockSing(info);
        }
        else
        {
            // The single-clip path ends only when both the animation and the audio have stopped,
            // as checked by onPlayLockTouchTriggerUpdate.
            m_Animation.wrapMode = WrapMode.Once;
            m_Animation.CrossFade(info.AnimationList[0]);
            m_PropPlayer.PlayerAnimation(info.PropAnimationName);
            m_EffectPlayer.PlayerEffect(info.EffectName);
            C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, info.BGM);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayLockTouchTriggerUpdate;
        }
    }

    //先判是否与上一次播放获取随机数值是否一直 再生成随机数
    int RandomRange(int _maxNum)
    {
        // With no previous pick, or with at most one choice, it draws directly from 0 to _maxNum -
        // 1. Otherwise it draws from every index except the previous one. For example, _maxNum 3
        // with a previous pick of 1 gives the candidates {0, 2}.
        if (m_playIndex == -1 || _maxNum <= 1)
        {
            m_playIndex = UnityEngine.Random.Range(0, _maxNum);
        }
        else
        {
            List<int> _listNum = new List<int>();
            for (int i = 0; i < _maxNum; i++)
            {
                if (i == m_playIndex)
                {
                    continue;
                }
                _listNum.Add(i);
            }
            m_playIndex = _listNum[UnityEngine.Random.Range(0, _listNum.Count)];
        }
        return m_playIndex;
    }

    /// <summary>
    /// Waits for both the animation and the audio, since either may be longer. In the Mouth state
    /// the &amp;&amp; stops before UnlockStates, so the lock stays held and the state is unchanged.
    /// ActiveTime is still restored and the callback removed.
    /// </summary>
    void onPlayLockTouchTriggerUpdate()
    {
        if (!m_Animation.isPlaying && !m_AudioSource.isPlaying)
        {
            if (m_PlayerController.CurrentMovementState != MovementState.Mouth && m_PlayerController.UnlockStates(m_strLock))
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            m_Player.ActiveTime = true;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayLockTouchTriggerUpdate;
        }
    }

    /// <summary>
    /// Maps a sing or radio start/end clip name to the prop clip shown with it; any other name
    /// yields an empty string.
    /// </summary>
    string GetPropNameByAnimationName(string aniName)
    {
        string propName = string.Empty;
        switch (aniName)
        {
            case "SingStart":
                propName = "HuaTongStart"; break;

            case "SingEnd":
                propName = "HuaTongEnd"; break;

            case "RadioStart":
                propName = "ShouYinJiStart"; break;

            case "RadioEnd":
                propName = "ShouYinJiEnd"; break;
        }
        return propName;
    }

    /// <summary>
    /// Sing needs three clips: start played once, middle looped until the audio ends, end played
    /// once before unlocking.
    /// </summary>
    public void PlayLockSing(PlayerAnimation ani)
    {
        // Kept in a field because the stage callbacks run on later frames and read clips 1 and 2
        // from it.
        m_SingAni = ani;
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade(m_SingAni.AnimationList[0]);
        // The prop for the start clip is looked up by clip name rather than taken from
        // PropAnimationName.
        m_PropPlayer.PlayerAnimation(GetPropNameByAnimationName(m_SingAni.AnimationList[0]));
        C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, m_SingAni.BGM);
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayLockSingUpdate1;
    }

    /// <summary>
    /// Stage 1: once the start clip ends, loops clip 1 and hands over to stage 2. Removing this
    /// callback before adding the next keeps exactly one stage hooked.
    /// </summary>
    void onPlayLockSingUpdate1()
    {
        if (!m_Animation.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.PingPong;
            m_Animation.CrossFade(m_SingAni.AnimationList[1]);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayLockSingUpdate1;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayLockSingUpdate2;
        }
    }

    /// <summary>
    /// Stage 2 ends on the audio, not the animation, because the looping middle clip never stops by
    /// itself.
    /// </summary>
    void onPlayLockSingUpdate2()
    {
        if (!m_AudioSource.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.Once;
            m_Animation.CrossFade(m_SingAni.AnimationList[2]);
            m_PropPlayer.PlayerAnimation(GetPropNameByAnimationName(m_SingAni.AnimationList[2]));
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayLockSingUpdate2;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayLockSingUpdate3;
        }
    }

    /// <summary>
    /// Stage 3: after the end clip finishes, releases the lock the same way as the other locked
    /// paths.
    /// </summary>
    void onPlayLockSingUpdate3()
    {
        if (!m_Animation.isPlaying)
        {
            if (m_PlayerController.UnlockStates(m_strLock))
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            m_Player.ActiveTime = true;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayLockSingUpdate3;
        }
    }

    /// <summary>
    /// Plays ListenStart once; onPlayListenUpdate then switches to the looping ListenIng.
    /// </summary>
    private void PlayListen()
    {
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("ListenStart");
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayListenUpdate;
    }

    void onPlayListenUpdate()
    {
        // If the state has already left Listen, the callback quits without starting ListenIng, so
        // a stop that arrived during the start clip is not overridden.
        if (m_PlayerController.CurrentMovementState != MovementState.Listen)
        {
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayListenUpdate;
        }
        else if (!m_Animation.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.PingPong;
            m_Animation.CrossFade("ListenIng");
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayListenUpdate;
        }
    }

    public void StopListen()
    {
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("ListenEnd");
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onStopListenUpdate;
    }

    /// <summary>
    /// Returns to Idle only while still in Listen and while TalkController does not report
    /// AniListening; in every case the callback removes itself once ListenEnd stops.
    /// </summary>
    void onStopListenUpdate()
    {
        if (!m_Animation.isPlaying)
        {
            if (m_PlayerController.CurrentMovementState == MovementState.Listen && !C_Framework.C_MonoSingleton<TalkController>.Instance().AniListening)
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onStopListenUpdate;
        }
    }

    /// <summary>
    /// Radio has no lock callback: RadioIng loops until StopRadio is called.
    /// </summary>
    private void PlayRadio()
    {
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("RadioStart");
        m_PropPlayer.PlayerAnimation("ShouYinJiStart");
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayRadioUpdate;
    }

    void onPlayRadioUpdate()
    {
        if (!m_Animation.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.PingPong;
            m_Animation.CrossFade("RadioIng");
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayRadioUpdate;
        }
    }

    public void StopRadio()
    {
        // Removed first so that a start callback still pending cannot cross-fade RadioIng over
        // RadioEnd.
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayRadioUpdate;
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("RadioEnd");
        m_PropPlayer.PlayerAnimation("ShouYinJiEnd");
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onStopRadioUpdate;
    }

    void onStopRadioUpdate()
    {
        if (!m_Animation.isPlaying)
        {
            // Uses the overload that takes the "Radio" key, instead of UnlockStates with
            // m_strLock.
            m_PlayerController.ChangeStates("Radio", MovementState.Idle);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onStopRadioUpdate;
        }
    }

    /// <summary>
    /// Talk loops until the audio ends, then PlayerController.TalkEndCallback decides what follows.
    /// The Talk clip itself is not stopped here.
    /// </summary>
    public void PlayLockTalk(string audio)
    {
        m_Animation.wrapMode = WrapMode.PingPong;
        m_Animation.CrossFade("Talk");
        C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, audio);
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayLockTalkUpdate;
    }

    void onPlayLockTalkUpdate()
    {
        if (!m_AudioSource.isPlaying)
        {
            m_PlayerController.TalkEndCallback();
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayLockTalkUpdate;
        }
    }

    /// <summary>
    /// Loops Talk with no audio and no callback; it runs until another clip is started.
    /// </summary>
    public void PlayCustomTalk()
    {
        m_Animation.wrapMode = WrapMode.PingPong;
        m_Animation.CrossFade("Talk");
    }

    /// <summary>
    /// Plays one entry once with its prop, effect and BGM. onC_AnimationUpdate waits until both the
    /// animation and the audio stop, then calls PlayerC_AnimationEndCallback; no lock is released
    /// on this path.
    /// </summary>
    public void PlayC_AnimationAni(PlayerAnimation ani)
    {
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade(ani.AnimationList[0]);
        m_PropPlayer.PlayerAnimation(ani.PropAnimationName);
        m_EffectPlayer.PlayerEffect(ani.EffectName);
        C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, ani.BGM);
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onC_AnimationUpdate;
    }

    void onC_AnimationUpdate()
    {
        if (!m_Animation.isPlaying && !m_AudioSource.isPlaying)
        {
            m_PlayerController.PlayerC_AnimationEndCallback();
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onC_AnimationUpdate;
        }
    }

    /// <summary>
    /// Sets the lock key before the shared sing sequence, whose stage 3 releases it.
    /// </summary>
    public void PlayLockD_AnimationSing(PlayerAnimation ani, string strLock)
    {
        m_strLock = strLock;
        PlayLockSing(ani);
    }

    /// <summary>
    /// Runs a three-stage radio sequence with the fixed audio clip ZV_005: RadioStart once,
    /// RadioIng looped until the audio ends, RadioEnd once, then PlayerD_AnimationEndCallback.
    /// </summary>
    public void PlayD_AnimationAni(string singName)
    {
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade("RadioStart");
        m_PropPlayer.PlayerAnimation("ShouYinJiStart");
        C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, "ZV_005");
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onD_AnimationUpdate1;
    }

    void onD_AnimationUpdate1()
    {
        if (!m_Animation.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.PingPong;
            m_Animation.CrossFade("RadioIng");
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onD_AnimationUpdate1;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onD_AnimationUpdate2;
        }
    }

    void onD_AnimationUpdate2()
    {
        if (!m_AudioSource.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.Once;
            m_Animation.CrossFade("RadioEnd");
            m_PropPlayer.PlayerAnimation("ShouYinJiEnd");
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onD_AnimationUpdate2;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onD_AnimationUpdate3;
        }
    }

    void onD_AnimationUpdate3()
    {
        if (!m_Animation.isPlaying)
        {
            m_PlayerController.PlayerD_AnimationEndCallback();
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onD_AnimationUpdate3;
        }
    }

    /// <summary>
    /// Pitch 0 halts the clip's progress without stopping the source; Play restores normal speed.
    /// </summary>
    public void Pause()
    {
        m_AudioSource.pitch = 0;
    }

    public void Play()
    {
        m_AudioSource.pitch = 1;
    }

    /// <summary>
    /// Sets the Voice lock and suspends ActiveTime before choosing a shape. Three clips with two
    /// props run the staged PlayList, and one clip with one prop plays once with its BGM. Any other
    /// combination starts nothing.
    /// </summary>
    public void PlayerByVoice(QuestionConfig _data)
    {
        m_strLock = "Voice";
        m_Player.ActiveTime = false;
        if (_data.m_AnimaName.Count == 3 && _data.m_PropName.Count == 2)
        {
            PlayList(_data);
        }
        else if (_data.m_AnimaName.Count == 1 && _data.m_PropName.Count == 1)
        {
            m_Animation.wrapMode = WrapMode.Once;
            m_Animation.CrossFade(_data.m_AnimaName[0]);
            if (_data.m_PropName.Count > 0)
            {
                m_PropPlayer.PlayerAnimation(_data.m_PropName[0]);
            }
            C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, _data.BGM);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayerByVoiceUpdate;
        }
    }

    /// <summary>
    /// Ends only when both the animation and the audio have stopped, then unlocks with the Voice
    /// key.
    /// </summary>
    void onPlayerByVoiceUpdate()
    {
        if (!m_Animation.isPlaying && !m_AudioSource.isPlaying)
        {
            if (m_PlayerController.UnlockStates(m_strLock))
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            m_Player.ActiveTime = true;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayerByVoiceUpdate;
        }
    }

    /// <summary>
    /// Stores m_data for the stage callbacks. Prop 0 goes with the start clip, and prop 1 later
    /// goes with the end clip.
    /// </summary>
    private void PlayList(QuestionConfig _data)
    {
        m_data = _data;
        m_Animation.wrapMode = WrapMode.Once;
        m_Animation.CrossFade(m_data.m_AnimaName[0]);
        m_PropPlayer.PlayerAnimation(m_data.m_PropName[0]);
        C_Framework.C_MonoSingleton<C_Framework.C_AudioMgr>.Instance().PlayClip(m_AudioSource, m_data.BGM);
        C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayerByVoiceUpdate1;
    }

    void onPlayerByVoiceUpdate1()
    {
        if (!m_Animation.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.PingPong;
            m_Animation.CrossFade(m_data.m_AnimaName[1]);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayerByVoiceUpdate1;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayerByVoiceUpdate2;
        }
    }

    /// <summary>
    /// Stage 2 ends on the audio because the middle clip loops; it then plays the end clip with the
    /// second prop.
    /// </summary>
    void onPlayerByVoiceUpdate2()
    {
        if (!m_AudioSource.isPlaying)
        {
            m_Animation.wrapMode = WrapMode.Once;
            m_Animation.CrossFade(m_data.m_AnimaName[2]);
            m_PropPlayer.PlayerAnimation(m_data.m_PropName[1]);
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayerByVoiceUpdate2;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate += onPlayerByVoiceUpdate3;
        }
    }

    /// <summary>
    /// The final stage releases the Voice lock once the end clip stops.
    /// </summary>
    void onPlayerByVoiceUpdate3()
    {
        if (!m_Animation.isPlaying)
        {
            if (m_PlayerController.UnlockStates(m_strLock))
            {
                m_PlayerController.ChangeStates(MovementState.Idle);
            }
            m_Player.ActiveTime = true;
            C_Framework.C_MonoSingleton<C_Framework.C_App>.Instance().onUpdate -= onPlayerByVoiceUpdate3;
        }
    }
}
