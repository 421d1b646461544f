/*
 * Holds one static C_Event per shared notification, each bound by Init to a channel and a name.
 * Other code hooks callbacks onto these fields, and senders such as GameTimer or Game.Pause raise
 * them by channel and name through C_EventHandler. A name may be bound on more than one field, so
 * one send can reach several of them. ReceiveEvent adds string callbacks by name for the two
 * network events only.
 */
using C_Framework;

public class EventManager
{
    /// <summary>
    /// These initializers give each field an object before Init runs. Init replaces every one, so a
    /// callback attached to a field before Init stays on the discarded object.
    /// </summary>
    public static C_Event m_Talk_RecognitionEvent = new C_Event();
    public static C_Event m_Talk_AIStartSpeakEvent = new C_Event();
    public static C_Event m_Talk_AIFinishSpeakingEvent = new C_Event();
    public static C_Event m_Talk_AIAudioStopEvent = new C_Event();
    public static C_Event m_Talk_GameTimerStateChangeEvent = new C_Event();

    public static C_Event m_Play_RecognitionEvent = new C_Event();
    public static C_Event m_Play_AIStartSpeakEvent = new C_Event();
    public static C_Event m_Play_AIFinishSpeakingEvent = new C_Event();
    public static C_Event m_Play_PlayAniListenEvent = new C_Event();
    public static C_Event m_Play_StopAniListenEvent = new C_Event();
    public static C_Event m_Play_AIFinishAudioEvent = new C_Event();
    public static C_Event m_Play_PlayRadio = new C_Event();
    public static C_Event m_Play_StopRadio = new C_Event();

    public static C_Event m_WeChatAvailabeEvent = new C_Event();
    public static C_Event m_WeChatAuthEvent = new C_Event();

    public static C_Event m_Player_GameTimerStateChangeEvent = new C_Event();

    public static C_Event m_Game_GameTimerStateChangeEvent = new C_Event();
    public static C_Event m_Game_GameTimerWeatherChangeEvent = new C_Event();

    public static C_Event m_EnterFamilyCenter = new C_Event();
    public static C_Event m_ExitFamilyCenter = new C_Event();

    public static C_Event m_Radio_AIAudioStopEvent = new C_Event();
    public static C_Event m_Radio_AutoNextRadio = new C_Event();
    public static C_Event m_Radio_GameTimerStateChangeEvent = new C_Event();

    public static C_Event m_IsNetWorkEnabled = new C_Event();
    public static C_Event m_IsNetworkConnected = new C_Event();

    public static C_Event m_TriggerAnimation = new C_Event();
    public static C_Event m_TriggerNewbieGuide = new C_Event();
    public static C_Event m_CloseNewbieGuide = new C_Event();
    
    public static C_Event m_ShareCallback = new C_Event();


    /// <summary>
    /// An instance method that only touches static fields; Game creates one and calls this in its
    /// Start, before creating the other singletons.
    /// </summary>
    public void Init()
    {
        // Each field gets a new object before it is registered, so handlers attached to the
        // previous objects no longer reach these fields.
        m_Talk_RecognitionEvent = new C_Event();
        m_Talk_AIStartSpeakEvent = new C_Event();
        m_Talk_AIFinishSpeakingEvent = new C_Event();
        m_Talk_AIAudioStopEvent = new C_Event();
        m_Talk_GameTimerStateChangeEvent = new C_Event();

        m_Play_RecognitionEvent = new C_Event();
        m_Play_AIStartSpeakEvent = new C_Event();
        m_Play_AIFinishSpeakingEvent = new C_Event();
        m_Play_PlayAniListenEvent = new C_Event();
        m_Play_StopAniListenEvent = new C_Event();
        m_Play_AIFinishAudioEvent = new C_Event();
        m_Play_PlayRadio = new C_Event();
        m_Play_StopRadio = new C_Event();

        m_WeChatAvailabeEvent = new C_Event();
        m_WeChatAuthEvent = new C_Event();

        m_Player_GameTimerStateChangeEvent = new C_Event();

        m_Game_GameTimerStateChangeEvent = new C_Event();
        m_Game_GameTimerWeatherChangeEvent = new C_Event();

        m_EnterFamilyCenter = new C_Event();
        m_ExitFamilyCenter = new C_Event();

        m_Radio_AIAudioStopEvent = new C_Event();
        m_Radio_AutoNextRadio = new C_Event();
        m_Radio_GameTimerStateChangeEvent = new C_Event();

        m_IsNetWorkEnabled = new C_Event();
        m_IsNetworkConnected = new C_Event();

        m_TriggerAnimation = new C_Event();
        m_TriggerNewbieGuide = new C_Event();
        m_CloseNewbieGuide = new C_Event();

        m_ShareCallback = new C_Event();

        // Several fields register the same name on the same channel (for example "Recognition",
        // "AIStartSpeak" and "GameTimerStateChange"), so one send of that name reaches each of
        // these events.
        // The player's "Recognition" is registered first: it takes the Recognition lock before
        // TalkController's answer (its request is synchronous) plays radio, voice or an animation.
        m_Play_RecognitionEvent.RegisterEvent(C_EventChannel.Helper, "Recognition");
        m_Talk_RecognitionEvent.RegisterEvent(C_EventChannel.Helper, "Recognition");
        // AIStartSpeak is bound on both the Talk and Play fields, and AIFinishSpeaking likewise;
        // Game.Pause sends AIFinishSpeaking on Helper, which reaches both.
        m_Talk_AIStartSpeakEvent.RegisterEvent(C_EventChannel.Helper, "AIStartSpeak");
        m_Talk_AIFinishSpeakingEvent.RegisterEvent(C_EventChannel.Helper, "AIFinishSpeaking");
        // AIAudioStop is shared by the Talk and Radio fields.
        m_Talk_AIAudioStopEvent.RegisterEvent(C_EventChannel.Helper, "AIAudioStop");
        // GameTimer sends GameTimerStateChange on Logic whenever its state changes, and the Talk,
        // Player, Game and Radio fields all bind that name.
        m_Talk_GameTimerStateChangeEvent.RegisterEvent(C_EventChannel.Logic, "GameTimerStateChange");

        m_Play_AIStartSpeakEvent.RegisterEvent(C_EventChannel.Helper, "AIStartSpeak");
        m_Play_AIFinishSpeakingEvent.RegisterEvent(C_EventChannel.Helper, "AIFinishSpeaking");
        // PlayAniListen, StopAniListen, PlayRadio and StopRadio are bound on Logic, unlike the
        // other Play names, which are on Helper.
        m_Play_PlayAniListenEvent.RegisterEvent(C_EventChannel.Logic, "PlayAniListen");
        m_Play_StopAniListenEvent.RegisterEvent(C_EventChannel.Logic, "StopAniListen");
        m_Play_AIFinishAudioEvent.RegisterEvent(C_EventChannel.Helper, "AIFinishAudio");
        m_Play_PlayRadio.RegisterEvent(C_EventChannel.Logic, "PlayRadio");
        m_Play_StopRadio.RegisterEvent(C_EventChannel.Logic, "StopRadio");

        m_WeChatAvailabeEvent.RegisterEvent(C_EventChannel.Helper, "WeChatAvailabe");
        m_WeChatAuthEvent.RegisterEvent(C_EventChannel.Helper, "WeChatAuth");

        m_Player_GameTimerStateChangeEvent.RegisterEvent(C_EventChannel.Logic, "GameTimerStateChange");

        m_Game_GameTimerStateChangeEvent.RegisterEvent(C_EventChannel.Logic, "GameTimerStateChange");
        // GameTimer raises GameTimerWeatherChange on Logic when IsDay flips; only this field binds
        // it.
        m_Game_GameTimerWeatherChangeEvent.RegisterEvent(C_EventChannel.Logic, "GameTimerWeatherChange");

        // The family-center pair is the only one bound on the UI channel.
        m_EnterFamilyCenter.RegisterEvent(C_EventChannel.UI, "EnterFamilyCenter");
        m_ExitFamilyCenter.RegisterEvent(C_EventChannel.UI, "ExitFamilyCenter");

        m_Radio_AIAudioStopEvent.RegisterEvent(C_EventChannel.Helper, "AIAudioStop");
        m_Radio_AutoNextRadio.RegisterEvent(C_EventChannel.Helper, "AutoNextRadio");
        m_Radio_GameTimerStateChangeEvent.RegisterEvent(C_EventChannel.Logic, "GameTimerStateChange");

        m_IsNetWorkEnabled.RegisterEvent(C_EventChannel.Helper, "IsNetWorkEnabled");
        m_IsNetworkConnected.RegisterEvent(C_EventChannel.Helper, "IsNetworkConnected");

        m_TriggerAnimation.RegisterEvent(C_EventChannel.Helper, "TriggerAnimation");
        m_TriggerNewbieGuide.RegisterEvent(C_EventChannel.Helper, "TriggerNewbieGuide");
        m_CloseNewbieGuide.RegisterEvent(C_EventChannel.Helper, "CloseNewbieGuide");
        
        m_ShareCallback.RegisterEvent(C_EventChannel.Helper, "ShareCallback");

    }

    /// <summary>
    /// Subscribes _callback by name. Only IsNetWorkEnabled and IsNetworkConnected are handled, and
    /// any other name is dropped without notice. Calling it twice with the same callback adds it
    /// twice, and calling it before Init attaches to objects that Init then replaces.
    /// </summary>
    public static void ReceiveEvent(string _event, C_VoidDelegate.WithString _callback)
    {
        switch (_event)
        {
            // Names are matched exactly and case-sensitively as spelled in Init, including the
            // differing case of NetWork and Network.
            case "IsNetWorkEnabled":
                m_IsNetWorkEnabled.OnCallBackEventString += _callback;
                break;
            case "IsNetworkConnected":
                m_IsNetworkConnected.OnCallBackEventString += _callback;
                break;
            default:
                break;
        }
    }
}
