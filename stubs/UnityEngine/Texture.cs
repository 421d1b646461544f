// Stand-in for Unity (UnityEngine): Texture, Texture2D and RenderTexture; sizes only, no pixels on a GPU.
using System;
using System.Threading;

namespace UnityEngine
{
    public class Texture : Object
    {
        static int nextHandle;
        readonly IntPtr handle = new IntPtr(Interlocked.Increment(ref nextHandle));

        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;

        /// <summary>A distinct handle per texture; there is no graphics device behind it.</summary>
        public IntPtr GetNativeTexturePtr() => handle;
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D() : this(2, 2, TextureFormat.RGBA32, false) { }

        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public void Release() { }
    }
}
