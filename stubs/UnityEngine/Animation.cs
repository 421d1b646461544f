// Stand-in for Unity (UnityEngine): Animation, the legacy animation player. Clips carry no keys here;
// each state runs for its clip length in game time (Time.time), so isPlaying drops when a clip ends
// (one that loops or clamps forever plays on until stopped).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animation : Behaviour, IEnumerable
    {
        /// <summary>Names of the clips on this object (view data); other names get a state when first asked for.</summary>
        public string[] clips;

        readonly List<AnimationState> states = new List<AnimationState>();
        readonly Queue<AnimationState> queued = new Queue<AnimationState>();
        AnimationState current;     // the queued state now playing
        WrapMode mode = WrapMode.Default;

        public WrapMode wrapMode
        {
            get { return mode; }
            set { mode = value; foreach (AnimationState s in States()) s.wrapMode = value; }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in States()) if (s.playing) return true;
                while (current == null || !current.playing)
                {
                    if (queued.Count == 0) return false;
                    current = queued.Dequeue();
                    current.Start();
                }
                return true;
            }
        }

        /// <summary>Starts the next queued clip once the others end.</summary>
        void Update() => _ = isPlaying;

        public AnimationState this[string name]
        {
            get
            {
                foreach (AnimationState s in States()) if (s.name == name) return s;
                var state = new AnimationState(name, mode);
                states.Add(state);
                return state;
            }
        }

        List<AnimationState> States()
        {
            if (states.Count == 0 && clips != null)
                foreach (string c in clips) states.Add(new AnimationState(c, mode));
            return states;
        }

        /// <summary>Plays the default clip (the first one; an imported model's take when none is named).</summary>
        public bool Play() => Play(States().Count > 0 ? states[0].name : "Take 001");

        public bool Play(string animation)
        {
            AnimationState target = this[animation];
            foreach (AnimationState s in states) if (s != target) s.Stop();
            queued.Clear();
            current?.Stop();
            target.Start();
            return true;
        }

        /// <summary>No blending here: the clip simply takes over.</summary>
        public void CrossFade(string animation, float fadeLength = 0.3f) => Play(animation);

        /// <summary>Plays a copy of the clip after the playing ones end.</summary>
        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f)
        {
            AnimationState original = this[animation];
            var copy = new AnimationState(animation + " - Queued Clone", original.wrapMode, original.clip);
            queued.Enqueue(copy);
            return copy;
        }

        public IEnumerator GetEnumerator() => States().GetEnumerator();
    }
}
