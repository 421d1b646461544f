// Stand-in for DragonBones (Unity runtime): Animation, the armature's animation player. Each play of
// an animation lasts one second of game time; playTimes -1 or 0 loops forever.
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
            last = new AnimationState(name, playTimes, UnityEngine.Time.time);
            return last;
        }
    }
}
