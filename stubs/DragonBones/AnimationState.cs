// Stand-in for DragonBones (Unity runtime): AnimationState, one started animation of an armature.
namespace DragonBones
{
    public class AnimationState
    {
        internal readonly string name;

        internal AnimationState(string name)
        {
            this.name = name;
        }
    }
}
