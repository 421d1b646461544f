// Stand-in for DragonBones (Unity runtime): UnityArmatureComponent, an armature on a GameObject; it plays named animations.
namespace DragonBones
{
    public class UnityArmatureComponent : UnityEngine.MonoBehaviour
    {
        public Animation animation { get; } = new Animation();
        public SortingMode sortingMode { get; set; }
        public int sortingOrder { get; set; }
    }
}
