/// <summary>
/// Holds the string names of events passed through the event system, grouped by the channel or
/// component that handles them. Each value is spelled exactly like its constant name, so senders
/// and listeners can share one identifier instead of repeating literals.
/// </summary>
public class EventData
{
    //Play
    public const string PlayAniListen = "PlayAniListen";
    public const string StopAniListen = "StopAniListen";

    //Helper
    public const string Recognition = "Recognition";
    public const string AIStartSpeak = "AIStartSpeak";
    /// <summary>
    /// ClickEvent sends this on the Helper channel when the mouth is tapped while the character is
    /// in Talk state.
    /// </summary>
    public const string AIFinishSpeaking = "AIFinishSpeaking";
    public const string AIAudioStop = "AIAudioStop";
    public const string AIFinishAudio = "AIFinishAudio";
    public const string PlayRadio = "PlayRadio";
    public const string StopRadio = "StopRadio";
    public const string AutoNextRadio = "AutoNextRadio";
    public const string WeChatAvailabe = "WeChatAvailabe";
    public const string WeChatAuth = "WeChatAuth";

    //Game
    public const string GameTimerStateChange = "GameTimerStateChange";
    public const string GameTimerWeatherChange = "GameTimerWeatherChange";
    public const string EnterFamilyCenter = "EnterFamilyCenter";
    public const string ExitFamilyCenter = "ExitFamilyCenter";

    //NetManager
    public const string IsNetWorkEnabled = "IsNetWorkEnabled";
    public const string IsNetworkConnected = "IsNetworkConnected";

    //PlayerController
    public const string TriggerAnimation = "TriggerAnimation";

    //NewbieGuideController

    public const string TriggerNewbieGuide = "TriggerNewbieGuide";

    public const string CloseNewbieGuide = "CloseNewbieGuide";

    public const string ShareCallback = "ShareCallback";
}
