// Stand-in for DragonBones (Unity runtime): AnimationState, one started animation of an armature.
namespace DragonBones
{
    public class AnimationState
    {
        internal const float PlayLength = 1f;

        internal readonly string name;
        readonly int playTimes;
        readonly float startedAt;

        internal AnimationState(string name, int playTimes, float startedAt)
        {
            this.name = name;
            this.playTimes = playTimes;
            this.startedAt = startedAt;
        }

        internal bool isCompleted => playTimes > 0 && UnityEngine.Time.time - startedAt >= playTimes * PlayLength;
    }
}
