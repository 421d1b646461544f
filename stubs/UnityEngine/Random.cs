// Stand-in for Unity (UnityEngine): Random, the engine's random numbers.
namespace UnityEngine
{
    public sealed class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>int: max exclusive.</summary>
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);

        /// <summary>float: max inclusive.</summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }
}
