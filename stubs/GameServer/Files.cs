// Stand-in for the game server: the hot-update version file, the story packages (small zips, with Range resume)
// and the audio files the dialogue answers name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;

namespace GameServer
{
    public class Files
    {
        public const string Version = "1.0.0";

        /// <summary>Package per enAssetType name: the folder and zip it is served as.</summary>
        public static readonly (string Type, string Folder)[] Packages = { ("XML", "XML"), ("HOMESAFE", "HomeSafe"), ("REDHAT", "RedHat"), ("HARETORTOISE", "HareTortoise") };

        /// <summary>Length of every served audio file (silence).</summary>
        public int AudioSeconds = 3;

        readonly Server m_server;
        readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>();

        public Files(Server server)
        {
            m_server = server;
            foreach (var (type, folder) in Packages)
                m_files[folder + "/" + folder + ".zip"] = Zip(folder + "/manifest.json", new JsonObject { ["type"] = type, ["version"] = Version }.ToJsonString());
        }

        public Reply Handle(Request r)
        {
            string path = r.Path;
            if (path == "/files/version.json")
                return Reply.Json(VersionFile());
            if (path.StartsWith("/audio/") && path.EndsWith(".wav"))
                return new Reply { ContentType = "audio/wav", Bytes = Silence(AudioSeconds), Note = "audio/wav" };
            if (path.StartsWith("/files/") && m_files.TryGetValue(path.Substring("/files/".Length), out byte[] bytes))
                return Ranged(bytes, r.RangeHeader);
            return null;
        }

        /// <summary>{version, url (base of the file names), assets:[{type, version, files:[{name, size}]}]}.</summary>
        JsonObject VersionFile()
        {
            JsonArray assets = new JsonArray(Packages.Select(p =>
            {
                string name = p.Folder + "/" + p.Folder + ".zip";
                return (JsonNode)new JsonObject { ["type"] = p.Type, ["version"] = Version, ["files"] = new JsonArray(new JsonObject { ["name"] = name, ["size"] = m_files[name].Length }) };
            }).ToArray());
            return new JsonObject { ["version"] = Version, ["url"] = m_server.BaseUrl + "/files", ["assets"] = assets };
        }

        /// <summary>"Range: bytes=N-" answers the tail from N (206), as the downloader's resume asks.</summary>
        static Reply Ranged(byte[] bytes, string range)
        {
            Reply reply = new Reply { ContentType = "application/zip", Bytes = bytes, Note = "application/zip " + bytes.Length + " bytes" };
            if (range != null && range.StartsWith("bytes=") && long.TryParse(range.Substring(6).TrimEnd('-').Split('-')[0], out long from) && from > 0 && from < bytes.Length)
            {
                reply.Status = 206;
                reply.Bytes = bytes.Skip((int)from).ToArray();
                reply.Note = "application/zip bytes " + from + "-" + (bytes.Length - 1);
            }
            return reply;
        }

        static byte[] Zip(string entryName, string text)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entryName).Open(), Encoding.UTF8))
                    writer.Write(text);
                return stream.ToArray();
            }
        }

        /// <summary>A mono 8 kHz 8-bit WAV of silence.</summary>
        static byte[] Silence(int seconds)
        {
            int samples = 8000 * Math.Max(1, seconds);
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(stream))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + samples); w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(samples); w.Write(Enumerable.Repeat((byte)128, samples).ToArray());
                w.Flush();
                return stream.ToArray();
            }
        }
    }
}
