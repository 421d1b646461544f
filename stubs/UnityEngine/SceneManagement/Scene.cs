// Stand-in for Unity (UnityEngine.SceneManagement.Scene): a loaded scene (its content comes from Engine.RegisterScene).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }

        public string name { get; }
    }
}
