// Stand-in for DragonBones (Unity runtime): SortingMode, how an armature's slots are sorted.
namespace DragonBones
{
    public enum SortingMode
    {
        SortByZ = 0,
        SortByOrder = 1
    }
}
