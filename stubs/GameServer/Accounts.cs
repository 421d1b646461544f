// Stand-in for the game server: accounts, tokens, SMS captchas, sign-in (tourist, phone, WeChat, QQ) and binding.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
    public class Accounts
    {
        public class Account
        {
            public string AccountId;
            public string Nickname = "";
            public string Mobile = "";
            public string WechatUid = "";
            public string QQOpenId = "";
            public string RefreshToken;
            public Babies.EyeShield EyeShield;

            public bool IsTourist => Mobile == "" && WechatUid == "" && QQOpenId == "";
        }

        readonly List<Account> m_accounts = new List<Account>();
        readonly Dictionary<string, Account> m_tokens = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> m_refreshTokens = new Dictionary<string, Account>();
        readonly Dictionary<string, string> m_captchas = new Dictionary<string, string>();
        readonly HashSet<string> m_usedWeChatCodes = new HashSet<string>();
        readonly Random m_random = new Random();

        /// <summary>File the accounts are kept in between runs (env GAME_SERVER_STATE); none: in memory only.</summary>
        public static string StateFile = Environment.GetEnvironmentVariable("GAME_SERVER_STATE");
        static readonly JsonSerializerOptions s_json = new JsonSerializerOptions { IncludeFields = true };

        public Accounts()
        {
            if (string.IsNullOrEmpty(StateFile) || !File.Exists(StateFile))
                return;
            foreach (Account account in JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(StateFile), s_json))
            {
                m_accounts.Add(account);
                if (account.RefreshToken != null)
                    m_refreshTokens[account.RefreshToken] = account;
            }
        }

        public IReadOnlyList<Account> All => m_accounts;

        public Account ByToken(string token) => token != null && m_tokens.TryGetValue(token, out Account a) ? a : null;

        public Account ById(string accountId) => m_accounts.FirstOrDefault(a => a.AccountId == accountId);

        /// <summary>The captcha last sent to this mobile (what the SMS would show), or null.</summary>
        public string CaptchaFor(string mobile) => mobile != null && m_captchas.TryGetValue(mobile, out string code) ? code : null;

        public Reply Handle(Request r)
        {
            Reply reply = Route(r);
            if (reply != null)
                Save();
            return reply;
        }

        /// <summary>Writes the accounts, with their eye-shield rows, to the state file if there is one.</summary>
        public void Save()
        {
            if (!string.IsNullOrEmpty(StateFile))
                File.WriteAllText(StateFile, JsonSerializer.Serialize(m_accounts, s_json));
        }

        Reply Route(Request r)
        {
            switch (r.Path)
            {
                case "/api/toursignin":
                    return SignedIn(NewAccount(), null);
                case "/api/refreshtoken":
                    return Refresh(r.Str("refreshToken"));
                case "/api/captchas":
                    return SendCaptcha(r.Str("mobile"), r.Str("type"));
                case "/api/signin":
                    return PhoneSignIn(r);
                case "/api/wechatsignin":
                    return WeChatSignIn(r, false);
                case "/api/binding/wechat":
                    return WeChatSignIn(r, true);
                case "/api/tencetsignin":
                    return QQSignIn(r);
                case "/api/binding/mobile":
                    return BindMobile(r);
            }
            return null;
        }

        /// <summary>A new account has its eye-shield row from the start, with the app's defaults (PlayerData).</summary>
        Account NewAccount()
        {
            string id = "acc" + (m_accounts.Count + 1001);
            Account account = new Account { AccountId = id, EyeShield = new Babies.EyeShield { EyeshieldSetId = "eye" + (m_accounts.Count + 1), AccountId = id, BeginTime = "07:00:00", EndTime = "22:00:00", RunDuration = 25, StopDuration = 5 } };
            m_accounts.Add(account);
            return account;
        }

        /// <summary>{code:0, data:{account:{...}, auth:{token, refreshToken}}}; a null token issues a new pair.</summary>
        Reply SignedIn(Account account, string token)
        {
            if (token == null || account.RefreshToken == null)
            {
                token = token ?? NewKey();
                m_tokens[token] = account;
                account.RefreshToken = NewKey();
                m_refreshTokens[account.RefreshToken] = account;
            }
            return Reply.Json(new JsonObject
            {
                ["code"] = 0,
                ["data"] = new JsonObject
                {
                    ["account"] = new JsonObject { ["accountId"] = account.AccountId, ["nickname"] = account.Nickname, ["mobile"] = account.Mobile, ["wechatUid"] = account.WechatUid },
                    ["auth"] = new JsonObject { ["token"] = token, ["refreshToken"] = account.RefreshToken },
                },
            });
        }

        static string NewKey() => Guid.NewGuid().ToString("N");

        Reply Refresh(string refreshToken)
        {
            if (refreshToken == null || !m_refreshTokens.TryGetValue(refreshToken, out Account account))
                return Reply.Refuse(1001, "unknown refresh token");
            // The used refresh token and the account's old tokens stop working.
            m_refreshTokens.Remove(refreshToken);
            foreach (string old in m_tokens.Where(kv => kv.Value == account).Select(kv => kv.Key).ToList())
                m_tokens.Remove(old);
            account.RefreshToken = null;
            string token = NewKey();
            m_tokens[token] = account;
            account.RefreshToken = NewKey();
            m_refreshTokens[account.RefreshToken] = account;
            return Reply.Json(new JsonObject { ["code"] = 0, ["data"] = new JsonObject { ["token"] = token, ["refreshToken"] = account.RefreshToken } });
        }

        static bool IsMobile(string mobile) => !string.IsNullOrEmpty(mobile) && mobile.All(c => char.IsDigit(c) || c == '-');

        Reply SendCaptcha(string mobile, string type)
        {
            if (!IsMobile(mobile))
                return Reply.Refuse(1002, "invalid mobile");
            string code = m_random.Next(1000, 10000).ToString();
            m_captchas[mobile] = code;
            // No SMS is sent here, unlike a real captcha endpoint. The code only goes to the
            // console, and CaptchaFor is the other way to read it back.
            Console.WriteLine("[server] SMS to " + mobile + ": captcha " + code + " (type " + type + ")");
            return Reply.Json(new JsonObject { ["code"] = 0 });
        }

        /// <summary>True once for the code last sent to this mobile; the code is then used up.</summary>
        bool TakeCaptcha(string mobile, string code)
        {
            if (mobile == null || code == null || CaptchaFor(mobile) != code)
                return false;
            m_captchas.Remove(mobile);
            return true;
        }

        /// <summary>The account that holds the identity, else the caller's tourist account, else a new one.</summary>
        Account Claim(Request r, Func<Account, bool> owns)
        {
            Account account = m_accounts.FirstOrDefault(owns);
            if (account != null)
                return account;
            return r.Account != null && r.Account.IsTourist ? r.Account : NewAccount();
        }

        Reply PhoneSignIn(Request r)
        {
            string mobile = r.Str("mobile");
            if (!TakeCaptcha(mobile, r.Str("password")))
                return Reply.Refuse(1003, "wrong captcha");
            Account account = Claim(r, a => a.Mobile == mobile);
            account.Mobile = mobile;
            if (account.Nickname == "")
                account.Nickname = "用户" + mobile.Substring(Math.Max(0, mobile.Length - 4));
            return SignedIn(account, null);
        }

        Reply BindMobile(Request r)
        {
            if (r.Account == null)
                return Reply.Refuse(401, "not signed in");
            string mobile = r.Str("mobile");
            if (!TakeCaptcha(mobile, r.Str("captcha")))
                return Reply.Refuse(1003, "wrong captcha");
            if (m_accounts.Any(a => a != r.Account && a.Mobile == mobile))
                return Reply.Refuse(1004, "mobile bound to another account");
            r.Account.Mobile = mobile;
            return SignedIn(r.Account, r.Token);
        }

        /// <summary>The phone's WeChat codes read "uid.serial"; each is good once.</summary>
        Reply WeChatSignIn(Request r, bool bind)
        {
            if (bind && r.Account == null)
                return Reply.Refuse(401, "not signed in");
            string code = r.Str("code");
            // The uid is taken from the code itself, with only a reuse check. A real WeChat login
            // code is opaque and yields the user's id only when it is exchanged with WeChat's
            // OAuth service.
            int dot = code == null ? -1 : code.LastIndexOf('.');
            if (dot <= 0 || !m_usedWeChatCodes.Add(code))
                return Reply.Refuse(1005, "invalid WeChat code");
            string uid = code.Substring(0, dot);
            if (bind)
            {
                if (m_accounts.Any(a => a != r.Account && a.WechatUid == uid))
                    return Reply.Refuse(1004, "WeChat bound to another account");
                r.Account.WechatUid = uid;
                if (r.Account.Nickname == "")
                    r.Account.Nickname = "微信" + uid;
                return SignedIn(r.Account, r.Token);
            }
            Account account = Claim(r, a => a.WechatUid == uid);
            account.WechatUid = uid;
            account.Nickname = "微信" + uid;
            return SignedIn(account, null);
        }

        Reply QQSignIn(Request r)
        {
            string openId = r.Str("openId");
            if (string.IsNullOrEmpty(openId) || string.IsNullOrEmpty(r.Str("openKey")))
                return Reply.Refuse(1006, "invalid QQ login");
            Account account = Claim(r, a => a.QQOpenId == openId);
            account.QQOpenId = openId;
            if (account.Nickname == "")
                account.Nickname = "QQ" + openId;
            return SignedIn(account, null);
        }
    }
}
