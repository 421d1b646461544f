// Stand-in for DragonBones (Unity runtime): Animation, the armature's animation player (it keeps the last one played).
namespace DragonBones
{
    public class Animation
    {
        AnimationState last;

        /// <summary>A null name replays the last animation.</summary>
        public AnimationState Play(string animationName = null, int playTimes = -1)
        {
            string name = animationName ?? last?.name;
            if (name == null) return null;
            last = new AnimationState(name);
            return last;
        }
    }
}
