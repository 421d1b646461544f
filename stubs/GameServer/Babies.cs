// Stand-in for the game server: baby profiles (/api/babies) and eye-shield settings (/api/eyeshieldSets) per account.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace GameServer
{
    public class Babies
    {
        public class Baby
        {
            public string BabyId, AccountId, Name, Birth;
            public int Sex;

            public JsonObject ToJson() => new JsonObject { ["babyId"] = BabyId, ["accountId"] = AccountId, ["name"] = Name ?? "", ["sex"] = Sex, ["birth"] = Birth ?? "" };
        }

        public class EyeShield
        {
            public string EyeshieldSetId, AccountId, BeginTime, EndTime;
            public int RunDuration, StopDuration;

            public JsonObject ToJson() => new JsonObject { ["eyeshieldSetId"] = EyeshieldSetId, ["accountId"] = AccountId, ["beginTime"] = BeginTime ?? "", ["endTime"] = EndTime ?? "", ["runDuration"] = RunDuration, ["stopDuration"] = StopDuration };
        }

        public readonly List<Baby> All = new List<Baby>();

        public Baby FirstOf(string accountId) => All.FirstOrDefault(b => b.AccountId == accountId);

        public Reply Handle(Request r)
        {
            if (r.Account == null)
                return r.Method == "GET" && r.Query.GetValueOrDefault("owner") == "self" ? Reply.Json(new JsonArray()) : Reply.Refuse(401, "not signed in");
            string accountId = r.Account.AccountId;
            if (r.Path == "/api/eyeshieldSets")
                return r.Method == "GET" ? Rows(new[] { r.Account.EyeShield.ToJson() }) : SaveEyeShield(r);
            if (r.Path.StartsWith("/api/babies/"))
            {
                Baby one = All.FirstOrDefault(b => b.BabyId == r.Path.Substring("/api/babies/".Length) && b.AccountId == accountId);
                return one == null ? Reply.Refuse(404, "no such baby") : Done(one.ToJson());
            }
            IEnumerable<JsonNode> mine = All.Where(b => b.AccountId == accountId).Select(b => b.ToJson());
            switch (r.Method)
            {
                case "GET":
                    return r.Query.GetValueOrDefault("owner") == "self" ? Reply.Json(new JsonArray(mine.ToArray())) : Rows(mine);
                case "PUT":
                    Baby known = All.FirstOrDefault(b => b.BabyId == r.Str("babyId") && b.AccountId == accountId);
                    return known == null ? Reply.Refuse(404, "no such baby") : Done(Fill(known, r).ToJson());
                default:
                    // A POST naming one of the account's babies saves over it; otherwise it creates one.
                    Baby baby = All.FirstOrDefault(b => b.BabyId == r.Str("babyId") && b.AccountId == accountId);
                    if (baby == null)
                    {
                        baby = new Baby { BabyId = "baby" + (All.Count + 1), AccountId = accountId };
                        All.Add(baby);
                    }
                    return Done(Fill(baby, r).ToJson());
            }
        }

        static Baby Fill(Baby baby, Request r)
        {
            baby.Name = r.Str("name");
            baby.Sex = r.Int("sex");
            baby.Birth = r.Str("birth");
            return baby;
        }

        Reply SaveEyeShield(Request r)
        {
            EyeShield set = r.Account.EyeShield;
            set.BeginTime = r.Str("beginTime");
            set.EndTime = r.Str("endTime");
            set.RunDuration = r.Int("runDuration");
            set.StopDuration = r.Int("stopDuration");
            return Done(set.ToJson());
        }

        static Reply Done(JsonObject data) => Reply.Json(new JsonObject { ["code"] = 0, ["data"] = data });

        static Reply Rows(IEnumerable<JsonNode> rows)
        {
            JsonArray array = new JsonArray(rows.ToArray());
            return Reply.Json(new JsonObject { ["total"] = array.Count, ["rows"] = array });
        }
    }
}
