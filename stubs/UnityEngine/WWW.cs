// Stand-in for Unity (UnityEngine): WWW, the old download class. An http(s) URL is fetched with
// HttpClient on a background task; a file path or file:// URL is read from disk.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            if (url.StartsWith("http://") || url.StartsWith("https://"))
                download = client.GetByteArrayAsync(url);
            else
                download = Task.Run(() => File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url));
        }

        public bool isDone => download.IsCompleted;

        public byte[] bytes => download.IsCompletedSuccessfully ? download.Result : new byte[0];

        public override bool keepWaiting => !isDone;

        public void Dispose() { }
    }
}
