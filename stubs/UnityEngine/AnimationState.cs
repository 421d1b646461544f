// Stand-in for Unity (UnityEngine): AnimationState, one clip's playback state on a legacy Animation.
namespace UnityEngine
{
    public sealed class AnimationState
    {
        float baseTime;     // time at syncAt
        float syncAt;       // Time.time when baseTime was taken
        float rate = 1f;
        bool enabled;

        internal AnimationState(string name, WrapMode wrapMode, AnimationClip clip = null)
        {
            this.name = name;
            this.wrapMode = wrapMode;
            this.clip = clip ?? new AnimationClip { name = name };
        }

        public WrapMode wrapMode { get; set; }

        public string name { get; set; }
        public AnimationClip clip { get; }
        public float length => clip.length;

        public float speed
        {
            get { return rate; }
            set { Sync(); rate = value; }
        }

        public float time
        {
            get { Sync(); return baseTime; }
            set { baseTime = value; syncAt = Time.time; }
        }

        /// <summary>Loop, PingPong and ClampForever (held on its last frame) run until stopped; other modes end at the clip's end.</summary>
        internal bool playing
        {
            get { Sync(); return enabled; }
        }

        internal void Start()
        {
            Sync();
            enabled = true;
        }

        internal void Stop()
        {
            enabled = false;
            baseTime = 0f;
        }

        void Sync()
        {
            float now = Time.time;
            if (enabled)
            {
                baseTime += (now - syncAt) * rate;
                bool looping = wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever;
                if (!looping && ((rate > 0f && baseTime >= length) || (rate < 0f && baseTime <= 0f)))
                    Stop();
            }
            syncAt = now;
        }
    }
}
