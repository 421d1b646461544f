// Stand-in for the game server: dialogue search (/api/dialogue/search) and knowledge search (/api/knowledges/searchv2).
// Answers are worked out from the request: a song or story request gets audio URLs this server serves, other text a
// rule-based or echoing text reply, the prompts (welcome, idle, shut up, eat carrot) a text built from the account.
// The knowledge search answers only in the shapes the C side reads (song, story, voice, text): a performance request
// gets a voice, a recorded performance this server serves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public class Dialogue
    {
        // Action ids the answers name in "animation" (action_info rows): speak a text, play audio, dance, perform, eat.
        public const int SpeakAction = 10;
        public const int SingAction = 11;
        public const int DanceAction = 20;
        public const int PerformAction = 23;
        public const int EatAction = 27;

        public static readonly string[] Songs = { "小螺号", "两只老虎", "小星星" };
        public static readonly string[] Stories = { "小红帽", "龟兔赛跑", "三只小猪" };

        readonly Server m_server;

        public Dialogue(Server server)
        {
            m_server = server;
        }

        public Reply Handle(Request r)
        {
            JsonNode perception = r.Body?["perception"];
            JsonNode input = perception?["inputText"];
            // The dialogue search sends {inputText:{text}}, the knowledge search {inputText:"..."}.
            string text = (input is JsonObject ? input["text"] : input) is JsonValue v ? v.ToString() : null;
            string name = m_server.Babies.FirstOf(r.Account?.AccountId)?.Name;
            if (string.IsNullOrEmpty(name))
                name = "小朋友";
            switch (r.Int("reqType"))
            {
                case 1:
                    return Text(name + "，欢迎回来！今天想听故事还是儿歌呀？");
                case 2:
                    return Text("好的，我先不说话了。");
                case 3:
                    return Text(name + "，你想和我聊什么呀？可以说：讲个故事，或者唱首儿歌。");
                case 4:
                    return Text(name + "，你还在吗？我们一起玩吧！");
                case 5:
                    string before = perception?["beforeAnimation"] is JsonValue b ? b.ToString() : "";
                    return Text(before == "" ? "好久没人跟我说话了，要不要听个故事？" : "刚才我做了动作" + before + "，好久没人跟我说话了，要不要听个故事？");
                case 7:
                    int eaten = r.Account == null ? -1 : m_server.Carrot.Eat(r.Account.AccountId);
                    if (eaten < 0)
                        return Text("萝卜还没长好呢，再等等吧。");
                    return Answer(1, new JsonObject { ["groupType"] = 1, ["resultType"] = "animation", ["animation"] = EatAction, ["values"] = new JsonObject { ["text"] = "萝卜真好吃！今天吃了" + eaten + "根啦。" } });
            }
            return Search(text ?? "", name, r.Path == "/api/knowledges/searchv2");
        }

        Reply Search(string text, string name, bool knowledge)
        {
            text = text.Trim();
            if (text == "")
                return Answer(0);
            if (text.Contains("故事") || Stories.Any(text.Contains))
                return Audio("story", Stories, text);
            if (text.Contains("歌") || Songs.Any(text.Contains))
                return Audio("song", Songs, text);
            if (knowledge)
                return text.Contains("表演") ? Voice() : Text(Talk(text, name));
            if (text.Contains("跳舞") || text.Contains("跳个舞"))
                return Answer(1, new JsonObject { ["groupType"] = 1, ["resultType"] = "animation", ["animation"] = DanceAction, ["values"] = new JsonObject { ["text"] = "看我跳舞！" } });
            if (text.Contains("表演"))
                return Answer(1, new JsonObject { ["groupType"] = 1, ["resultType"] = "animation", ["animation"] = PerformAction, ["values"] = new JsonObject { ["text"] = "看我表演！" } });
            return Text(Talk(text, name));
        }

        /// <summary>A greeting is greeted back; anything else is echoed back.</summary>
        static string Talk(string text, string name)
        {
            if (text.Contains("你好") || text.Contains("hello", StringComparison.OrdinalIgnoreCase))
                return "你好呀，" + name + "！";
            return "你说的是“" + text + "”，我听到啦！";
        }

        /// <summary>The requested title first, then the others: one group, so the radio can step through them.</summary>
        Reply Audio(string kind, string[] titles, string text)
        {
            List<int> order = Enumerable.Range(0, titles.Length).OrderBy(i => text.Contains(titles[i]) ? 0 : 1).ToList();
            JsonObject[] results = order.Select(i => new JsonObject
            {
                ["groupType"] = 1,
                ["resultType"] = kind,
                ["animation"] = SingAction,
                ["title"] = titles[i],
                ["values"] = new JsonObject { ["fileType"] = "audio", [kind] = m_server.BaseUrl + "/audio/" + kind + (i + 1) + ".wav" },
            }).ToArray();
            return Answer(1, results);
        }

        Reply Voice() => Answer(1, new JsonObject { ["groupType"] = 1, ["resultType"] = "voice", ["values"] = new JsonObject { ["fileType"] = "audio", ["voice"] = m_server.BaseUrl + "/audio/voice1.wav" } });

        static Reply Text(string text) => Answer(3, new JsonObject { ["groupType"] = 1, ["resultType"] = "text", ["animation"] = SpeakAction, ["values"] = new JsonObject { ["fileType"] = "text", ["text"] = text } });

        /// <summary>type 0 empty, 1 order, 3 dialogue.</summary>
        static Reply Answer(int type, params JsonObject[] results)
        {
            return Reply.Json(new JsonObject { ["code"] = 0, ["type"] = type, ["results"] = new JsonArray(results) });
        }
    }
}
