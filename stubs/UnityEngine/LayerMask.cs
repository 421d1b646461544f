// Stand-in for Unity (UnityEngine): LayerMask, layer names to numbers (built-in layers, then the project's own from 8 on).
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };

        /// <summary>The project's own layer names (kept in Unity's tag manager) get the next user layer on first use.</summary>
        public static int NameToLayer(string layerName)
        {
            int i = layers.IndexOf(layerName);
            if (i >= 0) return i;
            if (string.IsNullOrEmpty(layerName) || layers.Count >= 32) return -1;
            layers.Add(layerName);
            return layers.Count - 1;
        }
    }
}
