// Stand-in for the game server: an HttpListener on 127.0.0.1 that routes each request to its area and logs one line per request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace GameServer
{
    /// <summary>One request as the handlers see it: the caller's account comes from the bearer token.</summary>
    public class Request
    {
        public string Method;
        public string Path;
        public Dictionary<string, string> Query = new Dictionary<string, string>();
        public string BodyText;
        public JsonNode Body;
        public string Token;
        public string RangeHeader;
        public Accounts.Account Account;
        public string HeaderAccountId;

        public string Str(string key) => (Body as JsonObject)?[key] is JsonValue v ? v.ToString() : null;

        public int Int(string key, int fallback = 0) => int.TryParse(Str(key), out int n) ? n : fallback;
    }

    /// <summary>What a handler answers: a status, a content type and the bytes.</summary>
    public class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Bytes;
        public string Note;

        static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static Reply Json(JsonNode node)
        {
            string text = node.ToJsonString(s_options);
            return new Reply { Bytes = Encoding.UTF8.GetBytes(text), Note = text };
        }

        /// <summary>{"code":code,"message":message}: the refusal shape every client reader checks.</summary>
        public static Reply Refuse(int code, string message) => Json(new JsonObject { ["code"] = code, ["message"] = message });
    }

    public class Server
    {
        public const int DefaultPort = 18080;

        readonly object m_sync = new object();
        HttpListener m_listener;
        Thread m_thread;
        int m_port;

        public readonly Accounts Accounts;
        public readonly Babies Babies;
        public readonly Carrot Carrot;
        public readonly Dialogue Dialogue;
        public readonly Files Files;

        /// <summary>"METHOD /path?query" of every request received, in order.</summary>
        public readonly List<string> Requests = new List<string>();
        /// <summary>Bodies of /api/userevent/add (with the account id added).</summary>
        public readonly List<JsonObject> UseEvents = new List<JsonObject>();
        public int Polls;

        /// <summary>The port from GAME_SERVER_PORT, else 18080.</summary>
        public static int PortFromSetting()
        {
            return int.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out int port) ? port : DefaultPort;
        }

        /// <summary>port 0 picks a free port; no argument takes the setting.</summary>
        public Server(int port = -1)
        {
            m_port = port < 0 ? PortFromSetting() : port;
            Accounts = new Accounts();
            Babies = new Babies();
            Carrot = new Carrot();
            Dialogue = new Dialogue(this);
            Files = new Files(this);
        }

        public string BaseUrl => "http://127.0.0.1:" + m_port;

        public void Start()
        {
            if (m_port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                m_port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(BaseUrl + "/");
            m_listener.Start();
            m_thread = new Thread(Loop) { IsBackground = true, Name = "GameServer" };
            m_thread.Start();
            Console.WriteLine("[server] listening on " + BaseUrl);
        }

        public void Stop()
        {
            if (m_listener == null)
                return;
            m_listener.Close();
            m_listener = null;
        }

        void Loop()
        {
            HttpListener listener = m_listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            Reply reply;
            Request request = null;
            try
            {
                request = Read(context.Request);
                lock (m_sync)
                {
                    Requests.Add(request.Method + " " + context.Request.Url.PathAndQuery);
                    request.Account = Accounts.ByToken(request.Token) ?? Accounts.ById(request.HeaderAccountId ?? request.Query.GetValueOrDefault("accountId"));
                    reply = Route(request);
                    if (reply == null)
                    {
                        reply = Reply.Refuse(404, "no such endpoint");
                        reply.Status = 404;
                    }
                }
            }
            catch (Exception e)
            {
                reply = Reply.Refuse(500, e.Message);
                reply.Status = 500;
            }
            string body = string.IsNullOrEmpty(request?.BodyText) ? "" : " " + Clip(request.BodyText);
            Console.WriteLine("[server] " + context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + body + " -> " + reply.Status + " " + Clip(reply.Note ?? reply.ContentType));
            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Bytes?.Length ?? 0;
                if (reply.Bytes != null)
                    context.Response.OutputStream.Write(reply.Bytes, 0, reply.Bytes.Length);
                context.Response.Close();
            }
            catch (Exception) { }
        }

        static string Clip(string text) => text.Length > 300 ? text.Substring(0, 300) + "..." : text;

        static Request Read(HttpListenerRequest http)
        {
            Request request = new Request { Method = http.HttpMethod, Path = http.Url.AbsolutePath, RangeHeader = http.Headers["Range"], HeaderAccountId = http.Headers["accountId"] };
            foreach (string key in http.QueryString.AllKeys)
                if (key != null)
                    request.Query[key] = http.QueryString[key];
            string auth = http.Headers["Authorization"];
            if (auth != null && auth.StartsWith("Bearer "))
                request.Token = auth.Substring(7).Trim();
            using (StreamReader reader = new StreamReader(http.InputStream, Encoding.UTF8))
                request.BodyText = reader.ReadToEnd();
            if (request.BodyText.Length > 0)
            {
                try { request.Body = JsonNode.Parse(request.BodyText); }
                catch (Exception) { request.Body = null; }
            }
            return request;
        }

        Reply Route(Request r)
        {
            string path = r.Path;
            if (path.StartsWith("/files/") || path.StartsWith("/audio/"))
                return Files.Handle(r);
            if (path.StartsWith("/api/babies"))
                return Babies.Handle(r);
            if (path == "/api/eyeshieldSets")
            {
                // The eye-shield rows are kept with the accounts.
                Reply reply = Babies.Handle(r);
                Accounts.Save();
                return reply;
            }
            if (path.StartsWith("/api/usercarrottask/"))
                return Carrot.Handle(r);
            if (path == "/api/dialogue/search" || path == "/api/knowledges/searchv2")
                return Dialogue.Handle(r);
            switch (path)
            {
                case "/api/client/clientInfo":
                    return Reply.Json(new JsonObject { ["code"] = 0 });
                case "/api/userevent/add":
                    UseEvents.Add(Recorded(r));
                    return Reply.Json(new JsonObject { ["code"] = 0 });
                case "/api/polling":
                    Polls++;
                    return Reply.Json(new JsonObject { ["code"] = 0, ["data"] = new JsonObject { ["polls"] = Polls } });
            }
            return Accounts.Handle(r);
        }

        static JsonObject Recorded(Request r)
        {
            JsonObject record = r.Body is JsonObject body ? (JsonObject)body.DeepClone() : new JsonObject();
            record["accountId"] = r.Account?.AccountId;
            return record;
        }
    }
}
