// Stand-in for Unity (UnityEngine): Animator with no controller asset. Play enters a state; a bool
// parameter listed in boolStates ("Param=State", view data) enters its state when set true. A state
// lasts stateLength seconds of game time (times speed), plus what Update(deltaTime) adds.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string[] boolStates;
        public float stateLength = 1f;

        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state = "";
        float elapsed;      // seconds into the state at syncAt
        float syncAt;
        float rate = 1f;

        /// <summary>Holds a clip for each state entered so far.</summary>
        public RuntimeAnimatorController runtimeAnimatorController { get; set; } = new RuntimeAnimatorController();

        public float speed
        {
            get { return rate; }
            set { Sync(); rate = value; }
        }

        public void Play(string stateName)
        {
            Sync();
            state = stateName;
            elapsed = 0f;
            List<AnimationClip> clips = runtimeAnimatorController.clips;
            if (!clips.Exists(c => c.name == stateName)) clips.Add(new AnimationClip { name = stateName, length = stateLength });
        }

        /// <summary>No blending here: the state simply takes over.</summary>
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration) => Play(stateName);

        public void SetBool(string name, bool value)
        {
            bools.TryGetValue(name, out bool old);
            bools[name] = value;
            if (!value || old || boolStates == null) return;
            foreach (string entry in boolStates)
            {
                string[] pair = entry.Split('=');
                if (pair.Length == 2 && pair[0] == name) Play(pair[1]);
            }
        }

        public void Update(float deltaTime)
        {
            Sync();
            elapsed += deltaTime * rate;
        }

        /// <summary>Recording is an editor feature; nothing is recorded here.</summary>
        public void StopRecording() { }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Sync();
            return new AnimatorStateInfo(state, elapsed / stateLength);
        }

        void Sync()
        {
            elapsed += (Time.time - syncAt) * rate;
            syncAt = Time.time;
        }
    }
}
