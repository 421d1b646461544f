// Stand-in for Unity (UnityEngine.SceneManagement.SceneManager): loads are done by the player loop at the start of
// a later frame; an async load's progress rises to 0.9 and waits there for allowSceneActivation.
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static Scene GetActiveScene() => new Scene(Engine.s_ActiveScene);
        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.RequestSceneLoad(sceneName, mode == LoadSceneMode.Additive, false);
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Engine.RequestSceneLoad(sceneName, mode == LoadSceneMode.Additive, true);
    }
}
