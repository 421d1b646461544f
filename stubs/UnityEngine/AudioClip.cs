// Stand-in for Unity (UnityEngine): AudioClip, sample data held in memory (a placeholder clip is one second of silence).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        float[] data = new float[44100];

        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public int samples => data.Length / channels;
        public float length => (float)samples / frequency;

        /// <summary>
        /// stream is ignored here, unlike Unity, where it marks a clip whose samples a read
        /// callback makes on the fly.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip
            {
                name = name,
                channels = channels,
                frequency = frequency,
                data = new float[lengthSamples * channels]
            };
        }

        /// <summary>The samples are always in memory.</summary>
        public bool LoadAudioData() => true;

        public bool GetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            Array.Copy(this.data, start, data, 0, Math.Min(data.Length, this.data.Length - start));
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int start = offsetSamples * channels;
            Array.Copy(data, 0, this.data, start, Math.Min(data.Length, this.data.Length - start));
            return true;
        }
    }
}
