// Stand-in for Unity (UnityEngine.SceneManagement.LoadSceneMode): replace the scene or add to it.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0, Additive = 1
    }
}
