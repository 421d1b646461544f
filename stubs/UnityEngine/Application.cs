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

        /// <summary>Settable by the host (Engine) to simulate a lost network.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        public static string persistentDataPath => Folder("persistent");
        public static string streamingAssetsPath => Folder("StreamingAssets");

        static string Folder(string name)
        {
            string path = Path.Combine(Engine.DataFolder, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
        public static void Quit() => s_QuitRequested = true;
    }
}
