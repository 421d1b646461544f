/*
 * Keeps the event names as constants, so senders and registrants use the same keys into
 * C_EventHandler's dictionary.
 */
namespace C_Framework
{
    /// <summary>
    /// Event names; each value is the name EventManager registers, spelling included.
    /// </summary>
    public static class C_EventID
    {
        /// <summary>
        /// Each value matches its registered name letter for letter. A changed spelling must change
        /// on both the sending and the registering side.
        /// </summary>
        public const string WeChatAvailabe = "WeChatAvailabe";
        public const string WeChatAuth = "WeChatAuth";
        public const string Recognition = "Recognition";
        public const string AIStartSpeak = "AIStartSpeak";
        public const string AIFinishSpeaking = "AIFinishSpeaking";
        public const string AIAudioStop = "AIAudioStop";
        public const string IsNetWorkEnabled = "IsNetWorkEnabled";
        public const string IsNetworkConnected = "IsNetworkConnected";
        public const string ShareCallback = "ShareCallback";
        public const string TriggerNewbieGuide = "TriggerNewbieGuide";
    }
}
