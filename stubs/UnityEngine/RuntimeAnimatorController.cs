// Stand-in for Unity (UnityEngine): RuntimeAnimatorController, the clips of an Animator's states.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object
    {
        internal readonly List<AnimationClip> clips = new List<AnimationClip>();

        public AnimationClip[] animationClips => clips.ToArray();
    }
}
