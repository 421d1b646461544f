// Stand-in for Unity (UnityEngine): AnimationClip; with no key data a clip lasts one second.
namespace UnityEngine
{
    public sealed class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
    }
}
