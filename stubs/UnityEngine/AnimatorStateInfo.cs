// Stand-in for Unity (UnityEngine): AnimatorStateInfo, a snapshot of an Animator's current state.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string stateName;

        internal AnimatorStateInfo(string stateName, float normalizedTime)
        {
            this.stateName = stateName;
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; }

        public bool IsName(string name) => stateName == name;
    }
}
