// Stand-in for Unity (UnityEngine): AudioSource. Nothing is heard; a clip "plays" for its length
// in unscaled game time (Time.unscaledTime) scaled by pitch, so isPlaying drops when it ends.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        float position;     // seconds into the clip at syncAt
        float syncAt;
        float rate = 1f;
        bool playing;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;

        public float pitch
        {
            get { return rate; }
            set { Sync(); rate = value; }
        }

        public bool isPlaying
        {
            get { Sync(); return playing; }
        }

        public void Play()
        {
            position = 0f;
            syncAt = Time.unscaledTime;
            playing = clip != null;
        }

        public void Stop()
        {
            playing = false;
            position = 0f;
        }

        void Sync()
        {
            float now = Time.unscaledTime;
            if (playing)
            {
                position += (now - syncAt) * rate;
                if (position >= clip.length)
                {
                    if (loop && clip.length > 0f) position %= clip.length;
                    else Stop();
                }
            }
            syncAt = now;
        }
    }
}
