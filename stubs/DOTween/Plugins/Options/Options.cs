// Stand-in for DOTween (DG.Tweening.Plugins.Options): the plug-in options of the tweeners.
namespace DG.Tweening.Plugins.Options
{
    public struct PathOptions
    {
        public PathMode mode;
        public bool hasLookAt;
        public float lookAhead;
    }

    public struct QuaternionOptions { }

    public struct VectorOptions { }
}
