/*
 * Drives the character's movement state and its animations, guarding changes with one string lock
 * in m_strLock. An empty lock lets change and lock requests proceed, and a held lock yields only
 * to callers that present the same string. Events wired in Init move the character through speech
 * recognition, AI talk, radio and voice-triggered animations, while RandomEvents and the
 * Talk/Listen callbacks run idle-time talk and sing sequences. Init must run first because
 * animation calls go through the AnimationPlayer it creates.
 */
using C_Framework;
using LitJson;
using UnityEngine;

public class PlayerController : C_MonoSingleton<PlayerController>
{
    /// <summary>
    /// Backing field for CurrentMovementState; write through the property so the side effects in
    /// its setter run.
    /// </summary>
    private MovementState m_CurrentMovementState;

    private AnimationPlayer m_AnimationPlayer;

    /// <summary>
    /// The lock token, where string.Empty means unlocked. Values set here include "Talk", "Voice"
    /// and "D_AnimationSing", plus whatever callers pass in.
    /// </summary>
    private string m_strLock = string.Empty;

    /// <summary>
    /// Set by RandomEvents for non-sing talk events and read by TalkEndCallback and ListenCallback
    /// to choose the next step. The end-of-sequence paths reset it to null.
    /// </summary>
    public PlayerAnimation m_CurPlayerAnimation = null;
    public MovementState CurrentMovementState
    {
        get { return m_CurrentMovementState; }
        // Acts only on a real change: it resets the Player's CurActiveTime to 0 and turns AI
        // listening on for Idle or Listen and off for every other state. Assigning the current
        // value again does nothing, so the idle timer is not reset.
        set
        {
            if (m_CurrentMovementState != value)
            {
                C_MonoSingleton<Player>.Instance().CurActiveTime = 0;
                m_CurrentMovementState = value;
                if (m_CurrentMovementState == MovementState.Idle||m_CurrentMovementState == MovementState.Listen)
                    C_MonoSingleton<TalkController>.Instance().AIListening = true;
                else
                    C_MonoSingleton<TalkController>.Instance().AIListening = false;
            }
        }
    }

    /// <summary>
    /// 锁住状态
    /// </summary>
    /// <param name="state"></param>
    /// <param name="strLock"></param>
    /// <returns></returns>
    public bool LockAndChangeStates(MovementState state, string strLock)
    {
        //在睡觉和休息的时候不能播放动作
        if (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Rest ||
            C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Sleep)
        {
            // Refused while the game timer is in Rest or Sleep; otherwise it succeeds only when no
            // lock is held, then takes strLock, sets the state and plays it through PlayLockState.
            return false;
        }
        //没有锁,可以锁住
        if (string.IsNullOrEmpty(m_strLock))
        {
            m_strLock = strLock;
            CurrentMovementState = state;
            m_AnimationPlayer.PlayLockState(state,strLock);
            if (state == MovementState.Welcome)
            {
                // Welcome also marks the AnimationPlayer's m_IsWelcome flag.
                m_AnimationPlayer.m_IsWelcome = true;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 解锁动作
    /// </summary>
    /// <param name="strUnlock"></param>
    /// <param name="state"></param>
    /// <param name="strLock"></param>
    /// <returns></returns>
    public bool LockAndChangeStates(string strUnlock, MovementState state, string strLock = "")
    {
        //在睡觉和休息的时候不能播放动作
        if (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Rest ||
            C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Sleep)
        {
            // Refused while the game timer is in Rest or Sleep; otherwise it hands the lock from
            // strUnlock to strLock in one step. For example, AIStartSpeakCallback swaps
            // "Recognition" for "AITalk" and moves to Talk. An empty strUnlock matches an unlocked
            // controller, and the default empty strLock leaves it unlocked in the new state.
            return false;
        }
        //在锁里面,解锁锁住新状态
        if (strUnlock == m_strLock)
        {
            m_strLock = strLock;
            CurrentMovementState = state;
            m_AnimationPlayer.PlayLockState(state,strLock);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 解锁状态
    /// </summary>
    /// <param name="strLock"></param>
    /// <returns></returns>
    public bool UnlockStates(string strLock)
    {
        // Clears the lock only for the exact token. It changes no state and plays nothing, so
        // callers follow it with ChangeStates when they want Idle.
        if (m_strLock == strLock)
        {
            m_strLock = string.Empty;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 非锁状态改变状态
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public bool ChangeStates(MovementState state)
    {
        
        //在睡觉和休息的时候不能播放动作
        if (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Rest ||
            C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Sleep)
        {
            // Refused while the game timer is in Rest or Sleep; otherwise it changes state and
            // plays the non-locking animation only while unlocked, leaving the lock empty.
            return false;
        }
        if (string.IsNullOrEmpty(m_strLock))
        {
            CurrentMovementState = state;
            m_AnimationPlayer.PlayState(state);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 解锁且改变状态
    /// </summary>
    /// <param name="strUnlock"></param>
    /// <param name="state"></param>
    /// <returns></returns>
    public bool ChangeStates(string strUnlock, MovementState state)
    {
        
        //在睡觉和休息的时候不能播放动作
        if (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Rest ||
            C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Sleep)
        {
            // Refused while the game timer is in Rest or Sleep; otherwise it releases strUnlock
            // and moves to state in one call. It is used to end the recognition and AI talk locks
            // with Idle.
            return false;
        }
        if (m_strLock == strUnlock)
        {
            m_strLock = string.Empty;
            CurrentMovementState = state;
            m_AnimationPlayer.PlayState(state);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 强制修改动作状态时才用
    /// </summary>
    /// <param name="state"></param>
    /// <param name="strLock"></param>
    public void ForcedChangeStates(MovementState state, string strLock = "")
    {
        // Skips the game-timer check and the current lock and plays no animation; only the state
        // and lock are overwritten.
        m_strLock = strLock;
        CurrentMovementState = state;
    }

    private void PlayLockD_AnimationSing(PlayerAnimation playerAnimation)
    {
        // Does nothing if any lock is held. The state becomes D_Animation whatever event type was
        // drawn.
        if (string.IsNullOrEmpty(m_strLock))
        {
            m_strLock = "D_AnimationSing";
            CurrentMovementState = MovementState.D_Animation;
            m_AnimationPlayer.PlayLockD_AnimationSing(playerAnimation,m_strLock);
        }
    }

    private void PlayLockTalk(MovementState state, string BGM)
    {
        // Does nothing if any lock is held; the BGM argument receives the caller's value, which
        // RandomEvents fills with Precondition.
        if (string.IsNullOrEmpty(m_strLock))
        {
            m_strLock = "Talk";
            CurrentMovementState = state;
            m_AnimationPlayer.PlayLockTalk(BGM);
        }
    }

    public void GameTimerPlayIdle()
    {
        // The lock is cleared first so the unlocked ChangeStates path applies, but ChangeStates
        // still refuses while the timer is in Rest or Sleep.
        m_strLock = string.Empty;
        ChangeStates(MovementState.Idle);
    }

    public void GameTimerPlayRest()
    {
        // Skips the timer check, which would otherwise block the Rest state being set.
        m_strLock = string.Empty;
        CurrentMovementState = MovementState.Rest;
        m_AnimationPlayer.PlayState(MovementState.Rest);
    }

    public void GameTimerPlaySleep()
    {
        m_strLock = string.Empty;
        // Unlike Rest, no animation is started here; only the state and lock change.
        CurrentMovementState = MovementState.Sleep;
    }

    public void Init(Player player)
    {
        // The AnimationPlayer must exist before any state method plays an animation. AIFinishAudio
        // and AIFinishSpeaking share one handler, so either event ends the "AITalk" lock.
        m_AnimationPlayer = new AnimationPlayer();
        m_AnimationPlayer.Init(player);
        EventManager.m_Play_RecognitionEvent.OnCallBackEventString += RecognitionCallback;
        EventManager.m_Play_AIStartSpeakEvent.OnCallBackEventVoid += AIStartSpeakCallback;
        EventManager.m_Play_AIFinishSpeakingEvent.OnCallBackEventVoid += AIFinishSpeakingCallback;
        EventManager.m_Play_PlayAniListenEvent.OnCallBackEventVoid += PlayAniListenCallback;
        EventManager.m_Play_StopAniListenEvent.OnCallBackEventVoid += StopAniListenCallback;
        EventManager.m_Play_AIFinishAudioEvent.OnCallBackEventVoid += AIFinishSpeakingCallback;
        EventManager.m_Play_PlayRadio.OnCallBackEventVoid += PlayRadioCallback;
        EventManager.m_Play_StopRadio.OnCallBackEventVoid += StopRadioCallback;
        EventManager.m_TriggerAnimation.OnCallBackEventParamList += PlayerVoiceAnimation;
    }

    //播放语音语境动画
    public void PlayerVoiceAnimation(params object[] _data)
    {
        // Runs only from Idle, Listen or Recognition, and skips the timer check. It overwrites any
        // held lock, including "Recognition", with "Voice". _data[0] must be a QuestionConfig,
        // since any other type makes the cast throw InvalidCastException.
        if (CurrentMovementState == MovementState.Idle || CurrentMovementState == MovementState.Listen ||
            CurrentMovementState == MovementState.Recognition)
        {
            CurrentMovementState = MovementState.AnimationPiayByVoice;
            m_strLock = "Voice";
            QuestionConfig data = (QuestionConfig) _data[0];
            m_AnimationPlayer.PlayerByVoice(data);
        }
    }

    //播放识别中动作
    private void RecognitionCallback(string result)
    {
        // Locks only when no lock is held; otherwise the recognition pose is skipped.
        LockAndChangeStates(MovementState.Recognition, "Recognition");
    }

    //开始说话
    private void AIStartSpeakCallback()
    {
        // Succeeds only while the "Recognition" lock from RecognitionCallback is still held, so
        // recognition must come before speaking for Talk to start.
        LockAndChangeStates("Recognition", MovementState.Talk, "AITalk");
    }

    //说话结束
    private void AIFinishSpeakingCallback()
    {
        // Only releases "AITalk"; if that lock was already replaced or cleared, the character
        // stays where it is.
        ChangeStates("AITalk", MovementState.Idle);
    }

    //播放监听动作
    private void PlayAniListenCallback()
    {
        if (CurrentMovementState == MovementState.Listen || CurrentMovementState == MovementState.Idle)
        {
            // Listen takes no lock, so any later lock request or Idle change can replace it.
            ChangeStates(MovementState.Listen);
        }
    }

    //停止播放监听动作
    private void StopAniListenCallback()
    {
        if (CurrentMovementState == MovementState.Listen)
        {
            // Stops the animation only; the state remains Listen.
            m_AnimationPlayer.StopListen();
        }
    }

    private void PlayRadioCallback()
    {
        // Like AIStartSpeakCallback, this needs the "Recognition" lock, which it exchanges for
        // "Radio".
        LockAndChangeStates("Recognition", MovementState.Radio, "Radio");
    }

    private void StopRadioCallback()
    {
        // The "Radio" lock and Radio state are left in place.
        m_AnimationPlayer.StopRadio();
    }

    //识别服务器异常监听回调
    public void RecognitionServerError()
    {
        ChangeStates("Recognition", MovementState.Idle);
    }

    //开始播放随机事件动画
    public void RandomEvents()
    {
        // The returned int is compared with MovementState values cast to int, so both must use the
        // same numbering.
        int eventType = m_AnimationPlayer.GetRandomEventsType();
        switch (eventType)
        {
            case (int)MovementState.A_Animation:
                LockAndChangeStates(MovementState.A_Animation, "A_Animation");
                break;
            case (int)MovementState.C_Animation:
            case (int)MovementState.D_Animation:
            case (int)MovementState.E_Animation:
                PlayerAnimation c_data = m_AnimationPlayer.GetRandomAni(eventType);
                // Sing entries take the D_Animation sing path and leave m_CurPlayerAnimation
                // unchanged. Other entries are stored so the Talk and Listen callbacks can
                // continue the sequence.
                if (c_data.BGM == "Sing")
                {
                    PlayLockD_AnimationSing(c_data);
                }
                else
                {
                    m_CurPlayerAnimation = c_data;
                    PlayLockTalk((MovementState)eventType, m_CurPlayerAnimation.Precondition);
                }
                break;
            default:
                Debug.LogError("RandomEvents ERROR!");
                // ActiveTime is set back to true after an unmatched event type.
                C_MonoSingleton<Player>.Instance().ActiveTime = true;
                break;
        }
    }

    public void TalkEndCallback()
    {
        // With no stored animation there is nothing to continue, so it releases "Talk" and sets
        // ActiveTime, but leaves the state unchanged.
        if (m_CurPlayerAnimation == null)
        {
            Debug.LogError("TalkEndCallback ERROR");
            UnlockStates("Talk");
            C_MonoSingleton<Player>.Instance().ActiveTime = true;
            return;
        }
        Debug.Log("TalkEndCallback Begin type = " +  m_CurPlayerAnimation.Type);
        switch (m_CurPlayerAnimation.Type)
        {
            // C and D talks go on by listening for a reply, which returns through ListenCallback
            // while the "Talk" lock stays held.
            case (int)MovementState.C_Animation:
            case (int)MovementState.D_Animation:
                if (m_CurPlayerAnimation != null)
                {
                    C_MonoSingleton<Player>.Instance().StartListen();
                }
                break;
            case (int)MovementState.E_Animation:
                // E talks end here. The unlock must come first because ChangeStates(Idle) works
                // only while unlocked.
                if (UnlockStates("Talk"))
                {
                    ChangeStates(MovementState.Idle);
                }
                //设置可以再播放动画
                C_MonoSingleton<Player>.Instance().ActiveTime = true;
                break;
            default:
                Debug.LogError("TalkEndCallback ERROR");
                UnlockStates("Talk");
                C_MonoSingleton<Player>.Instance().ActiveTime = true;
                break;
        }
    }

    public void ListenCallback(bool enabled, string singName)
    {
        // Handles the listen result for the stored C or D talk. When enabled it plays the
        // follow-up, passing singName only for D; otherwise it returns to Idle and clears the
        // stored animation. Nothing happens when no animation is stored.
        if (m_CurPlayerAnimation != null)
            switch (m_CurPlayerAnimation.Type)
            {
                case (int)MovementState.C_Animation:
                    if (enabled)
                    {
                        m_AnimationPlayer.PlayC_AnimationAni(m_CurPlayerAnimation);
                    }
                    else
                    {
                        if (UnlockStates("Talk"))
                        {
                            ChangeStates(MovementState.Idle);
                        }
                        //设置可以再播放动画
                        C_MonoSingleton<Player>.Instance().ActiveTime = true;
                        m_CurPlayerAnimation = null;
                    }
                    break;
                case (int)MovementState.D_Animation:
                    if (enabled)
                    {
                        m_AnimationPlayer.PlayD_AnimationAni(singName);
                    }
                    else
                    {
                        if (UnlockStates("Talk"))
                        {
                            ChangeStates(MovementState.Idle);
                        }
                        //设置可以再播放动画
                        C_MonoSingleton<Player>.Instance().ActiveTime = true;
                        m_CurPlayerAnimation = null;
                    }
                    break;
                default:
                    Debug.LogError("ListenCallback ERROR");
                    C_MonoSingleton<Player>.Instance().ActiveTime = true;
                    break;
            }
    }

    //播放C型语音播放完成
    public void PlayerC_AnimationEndCallback()
    {
        // Releases "Talk" before ChangeStates, which needs an unlocked controller.
        // PlayerD_AnimationEndCallback below runs the same steps.
        if (UnlockStates("Talk"))
        {
            ChangeStates(MovementState.Idle);
        }
        //设置可以再播放动画
        C_MonoSingleton<Player>.Instance().ActiveTime = true;
        m_CurPlayerAnimation = null;
    }

    //播放D型语音播放完成
    public void PlayerD_AnimationEndCallback()
    {
        if (UnlockStates("Talk"))
        {
            ChangeStates(MovementState.Idle);
        }
        //设置可以再播放动画
        C_MonoSingleton<Player>.Instance().ActiveTime = true;
        m_CurPlayerAnimation = null;
    }

    public void Pause()
    {
        // Listening is switched off whatever the state; Play restores it only in Idle or Listen.
        m_AnimationPlayer.Pause();
        C_MonoSingleton<TalkController>.Instance().AIListening = false;
    }

    public void Play()
    {
        m_AnimationPlayer.Play();
        // Listening comes back in Idle or Listen, as the setter enables it.
        if (CurrentMovementState == MovementState.Idle || CurrentMovementState == MovementState.Listen)
            C_MonoSingleton<TalkController>.Instance().AIListening = true;
    }
}
