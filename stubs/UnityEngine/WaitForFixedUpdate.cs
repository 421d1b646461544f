// Stand-in for Unity (UnityEngine.WaitForFixedUpdate): resumes after the next fixed step (here: the next frame).
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
