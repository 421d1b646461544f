// Stand-in for Unity (UnityEngine.SceneManagement.Scene): a loaded scene (its content comes from Engine.RegisterScene).
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }

        public string name { get; }
        public bool isLoaded => name != null;
        public bool IsValid() => name != null;
        public GameObject[] GetRootGameObjects() => Engine.Roots().Where(g => !g.m_DontDestroy).ToArray();
    }
}
