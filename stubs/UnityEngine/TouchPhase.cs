// Stand-in for Unity (UnityEngine.TouchPhase): the phase of a finger touch.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4
    }
}
