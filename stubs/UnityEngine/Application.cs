// Stand-in for Unity (UnityEngine.Application): an Android player whose data folders live under Engine.DataFolder.
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class Application
    {
        internal static bool s_QuitRequested;

        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isMobilePlatform => true;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version => "1.0";
        public static string identifier => "com.standin.app";
        public static string productName => "StandIn";

        /// <summary>Settable by the host (Engine) to simulate a lost network.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string persistentDataPath => Folder("persistent");
        public static string dataPath => Folder("data");
        public static string streamingAssetsPath => Folder("StreamingAssets");
        public static string temporaryCachePath => Folder("cache");

        static string Folder(string name)
        {
            string path = Path.Combine(Engine.DataFolder, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string loadedLevelName => SceneManager.GetActiveScene().name;
        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
        public static void Quit() => s_QuitRequested = true;
    }
}
