// Stand-in for the phone's native (Android) side: answers AndroidJavaObject.Call the way the phone does, by sending the
// matching Response* message (UnitySendMessage) to the receiving object (SDKHandler, else Helper) on a later frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

namespace PhoneStandIn
{
    public static class Phone
    {
        class Message
        {
            public float Due;
            public int Frame;
            public string Method;
            public string Arg;
            public string Tag;
            public Action OnDeliver;
        }

        public const int DefaultServerPort = 18080;

        /// <summary>What SendGetHost answers: the server stand-in on 127.0.0.1:$GAME_SERVER_PORT (default 18080).</summary>
        public static string ServerUrl = "http://127.0.0.1:" + (int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out int port) ? port : DefaultServerPort);
        /// <summary>What isNetWorkEnabled / isNetworkConnected answer.</summary>
        public static bool NetworkConnected = true;
        public static string VersionName = "1.0.0";
        public static string Channel = "standin";
        /// <summary>The parameters ResponseGetParams hands over with the host.</summary>
        public static bool UploadRecording = false;
        public static int ClientWaitUseTime = 15;
        public static int PollingPeriod = 10;
        public static List<int> UserEventDisabled = new List<int>();
        /// <summary>Seconds an audio URL "plays"; TTS lasts SpeakBaseSeconds plus SpeakSecondsPerChar per character.</summary>
        public static float AudioSeconds = 5f;
        public static float SpeakBaseSeconds = 0.5f;
        public static float SpeakSecondsPerChar = 0.2f;
        /// <summary>The WeChat and QQ users signed in on the phone.</summary>
        public static string WeChatUid = "wx_parent";
        public static string QQOpenId = "qq_parent";

        /// <summary>Every call received ("SendAIStartSpeak 你好"), in order.</summary>
        public static readonly List<string> Calls = new List<string>();
        /// <summary>Every share made ("SendShare 3 WeChat", "SendOpenSharePanel").</summary>
        public static readonly List<string> Shares = new List<string>();
        public static string DeviceId;
        public static string LoggedInUser;
        public static bool Listening;
        /// <summary>The text being spoken, or null.</summary>
        public static string Speaking;
        /// <summary>The audio URL playing (or paused), or null.</summary>
        public static string PlayingUrl;
        public static bool AudioPaused;

        static readonly object s_sync = new object();
        static readonly List<Message> s_queue = new List<Message>();
        static PhoneDeliverer s_deliverer;
        static string s_pendingSpeech;
        static string s_pendingPick;
        static bool s_calendarOpen;
        static float s_audioLeft;
        static int s_serial;

        /// <summary>Makes this the phone behind AndroidJavaObject.Call, with nothing playing, listening or queued.</summary>
        public static void Install()
        {
            lock (s_sync)
            {
                s_queue.Clear();
                Calls.Clear();
                Shares.Clear();
                s_pendingSpeech = s_pendingPick = null;
                s_calendarOpen = Listening = AudioPaused = false;
                Speaking = PlayingUrl = DeviceId = LoggedInUser = null;
            }
            AndroidJavaObject.OnCall = OnCall;
        }

        /// <summary>The user speaks: heard now if the phone is listening, else as soon as listening starts.</summary>
        public static void Say(string text)
        {
            EnsureDeliverer();
            Log("hears \"" + text + "\"" + (Listening ? "" : " (not listening yet: kept until listening starts)"));
            if (Listening)
                Hear(text);
            else
                s_pendingSpeech = text;
        }

        /// <summary>The user picks a date: answers the open calendar, else the next one opened.</summary>
        public static void Pick(string value)
        {
            EnsureDeliverer();
            s_pendingPick = value;
            if (s_calendarOpen)
                AnswerCalendar();
        }

        static void Log(string text) => Console.WriteLine("[phone] " + text);

        static void OnCall(string method, object[] args)
        {
            EnsureDeliverer();
            string arg = args.Length > 0 ? Convert.ToString(args[0]) : null;
            string call = arg == null ? method : method + " " + arg;
            lock (s_sync)
                Calls.Add(call);
            Log(call);
            switch (method)
            {
                case "SendGetHost":
                    Send("ResponseGetHost", ServerUrl);
                    Send("ResponseGetParams", JsonSerializer.Serialize(new Dictionary<string, object>
                    {
                        ["uploadRecording"] = UploadRecording,
                        ["clientWaitUseTime"] = ClientWaitUseTime,
                        ["pollingPeriod"] = PollingPeriod,
                        ["userEventDisabled"] = UserEventDisabled,
                        ["hotupdateDescriptionFileUrl"] = ServerUrl + "/files/version.json",
                    }));
                    break;
                case "SendGetVersion":
                    Send("ResponseVersionName", VersionName);
                    Send("ResponseChannel", Channel);
                    break;
                case "SendPermissions":
                    Send("ResponsePermission", "granted");
                    break;
                case "SendDeviceID":
                    DeviceId = arg;
                    break;
                case "SendClientId":
                    Send("ResponseClientId", DeviceId ?? "phone-standin");
                    break;
                case "SendLoginSuccess":
                    LoggedInUser = arg;
                    break;
                case "SendLogout":
                    LoggedInUser = null;
                    break;
                case "SendStartAIListening":
                    Listening = true;
                    if (s_pendingSpeech != null)
                    {
                        Hear(s_pendingSpeech);
                        s_pendingSpeech = null;
                    }
                    break;
                case "SendStopAIListening":
                    // Stopping the recogniser drops an utterance still being recognised.
                    Listening = false;
                    Cancel("asr");
                    break;
                case "SendAIStartSpeak":
                    Cancel("tts");
                    Speaking = arg ?? "";
                    Send("ResponseAIStartSpeaking", "", 0f, "tts");
                    Send("ResponseAIFinishSpeaking", "", SpeakBaseSeconds + SpeakSecondsPerChar * Speaking.Length, "tts", () => Speaking = null);
                    break;
                case "SendAIStopSpeaking":
                    Cancel("tts");
                    Speaking = null;
                    break;
                case "SendPlayAudio":
                    Cancel("audio");
                    PlayingUrl = arg;
                    AudioPaused = false;
                    Send("ResponseAudioStop", "", AudioSeconds, "audio", () => PlayingUrl = null);
                    break;
                case "SendStopAudio":
                    Cancel("audio");
                    PlayingUrl = null;
                    AudioPaused = false;
                    break;
                case "SendPauseAudio":
                    Message playing;
                    lock (s_sync)
                        playing = s_queue.FirstOrDefault(m => m.Tag == "audio");
                    if (playing != null)
                    {
                        s_audioLeft = Math.Max(0f, playing.Due - Time.unscaledTime);
                        Cancel("audio");
                        AudioPaused = true;
                    }
                    break;
                case "SendResumeAudio":
                    if (AudioPaused && PlayingUrl != null)
                    {
                        AudioPaused = false;
                        Send("ResponseAudioStop", "", s_audioLeft, "audio", () => PlayingUrl = null);
                    }
                    break;
                case "SendThirdLogin":
                    if (arg == "2")
                        Send("ResponseThirdLoginQQ", QQOpenId + ",qqtoken" + ++s_serial + ",qq_m_qq");
                    else
                        Send("ResponseThirdLoginWeChat", WeChatCode() + ",zh_CN,CN");
                    break;
                case "SendWeChatAvailabe":
                    Send("ResponseWeChatAvailabe", "0");
                    break;
                case "SendWeChatAuth":
                    WeChatAuth(WeChatCode());
                    break;
                case "SendCalendar":
                    s_calendarOpen = true;
                    if (s_pendingPick != null)
                        AnswerCalendar();
                    break;
                case "closeCalendar":
                    s_calendarOpen = false;
                    break;
                case "SendShare":
                    string[] targets = { "", "QQ", "QQ zone", "WeChat", "WeChat moments" };
                    int type = args.Length > 0 ? Convert.ToInt32(args[0]) : 0;
                    lock (s_sync)
                        Shares.Add(call + " " + (type > 0 && type < targets.Length ? targets[type] : "?"));
                    Log("shared to " + (type > 0 && type < targets.Length ? targets[type] : "?"));
                    break;
                case "SendOpenSharePanel":
                    lock (s_sync)
                        Shares.Add(call);
                    Send("ResponseOpenSharePanel", "0");
                    break;
                case "isNetWorkEnabled":
                    Send("ResponseIsNetWorkEnabled", NetworkConnected ? "true" : "false");
                    break;
                case "isNetworkConnected":
                    Send("ResponseIsNetworkConnected", NetworkConnected ? "true" : "false");
                    break;
                case "UmengAnalyticsEvent":
                case "UmengPauseEvent":
                case "UmengResumeEvent":
                    break;
                default:
                    Log("unknown call " + method);
                    break;
            }
        }

        /// <summary>A WeChat auth code: "uid.serial", good for one sign-in at the server.</summary>
        static string WeChatCode() => WeChatUid + "." + ++s_serial;

        /// <summary>Recognition of one utterance: speech begins, volume moves, speech ends, then the text.</summary>
        static void Hear(string text)
        {
            float length = 0.5f + 0.15f * text.Length;
            Send("ResponseStartAIListening", "", 0f, "asr");
            for (int i = 1; i <= 3; i++)
                Send("ResponseVolumeChanged", (5 + (text.Length > 0 ? text[(i * 7) % text.Length] % 25 : i)).ToString(), length * i / 4f, "asr");
            Send("ResponseVolumeChanged", "0", length, "asr");
            Send("ResponseStopAIListening", "", length, "asr");
            Send("ResponseRecognition", text, length + 0.2f, "asr");
        }

        static void AnswerCalendar()
        {
            s_calendarOpen = false;
            Send("ResponseCalendar", s_pendingPick);
            s_pendingPick = null;
        }

        /// <summary>The phone's WeChat SDK signs in at the server itself and hands over the server's answer.</summary>
        static void WeChatAuth(string code)
        {
            string url = ServerUrl + "/api/wechatsignin";
            Task.Run(() =>
            {
                string answer;
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        StringContent body = new StringContent(JsonSerializer.Serialize(new { code }), Encoding.UTF8, "application/json");
                        answer = client.PostAsync(url, body).Result.Content.ReadAsStringAsync().Result;
                    }
                }
                catch (Exception e)
                {
                    answer = JsonSerializer.Serialize(new { code = -1, message = e.Message });
                }
                Send("ResponseWeChatAuth", answer);
            });
        }

        static void Send(string method, string arg, float delay = 0f, string tag = null, Action onDeliver = null)
        {
            lock (s_sync)
                s_queue.Add(new Message { Due = Time.unscaledTime + delay, Frame = Time.frameCount, Method = method, Arg = arg, Tag = tag, OnDeliver = onDeliver });
        }

        static void Cancel(string tag)
        {
            lock (s_sync)
                s_queue.RemoveAll(m => m.Tag == tag);
        }

        /// <summary>Creates the hidden deliverer if there is none (on the main thread).</summary>
        static void EnsureDeliverer()
        {
            if (s_deliverer != null)
                return;
            GameObject go = new GameObject("PhoneStandIn");
            UnityEngine.Object.DontDestroyOnLoad(go);
            s_deliverer = go.AddComponent<PhoneDeliverer>();
        }

        /// <summary>Delivers, in order, the messages that are due and were queued on an earlier frame.</summary>
        internal static void Deliver()
        {
            List<Message> due;
            lock (s_sync)
            {
                due = s_queue.Where(m => m.Due <= Time.unscaledTime && m.Frame < Time.frameCount).ToList();
                s_queue.RemoveAll(due.Contains);
            }
            foreach (Message m in due)
            {
                m.OnDeliver?.Invoke();
                Receive(m.Method, m.Arg);
            }
        }

        /// <summary>UnitySendMessage: to the object holding SDKHandler, else Helper, whichever has the method.</summary>
        static void Receive(string method, string arg)
        {
            MonoBehaviour[] all = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
            foreach (string receiver in new[] { "SDKHandler", "Helper" })
            {
                MonoBehaviour target = all.FirstOrDefault(b => b.GetType().Name == receiver && b.GetType().GetMethod(method) != null);
                if (target != null)
                {
                    target.gameObject.SendMessage(method, arg);
                    return;
                }
            }
            Log("no receiver for " + method);
        }
    }
}
