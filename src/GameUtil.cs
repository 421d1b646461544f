/*
 * Static helpers for the account flow over HTTP: guest sign-in, token refresh and profile fetch,
 * each writing its results into the shared PlayerData. The calls chain through their callbacks. A
 * refresh leads to a profile request, or to guest sign-in if handling its response throws, and a
 * successful guest sign-in also ends in a profile request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;
using C_Framework;

public class GameUtil
{
    public static PlayerData PlayerData = Game.PlayerData;

    /// <summary>
    /// Guest sign-in; on code "0" stores the account, token and refresh token and then loads the profile. Any
    /// other code is ignored silently.
    /// </summary>
    public static void ToueistLogin()
    {
        LoginData _data = new LoginData();
        // The request body is the UTF-8 bytes of a new LoginData serialized to JSON.
        byte[] _json = Encoding.UTF8.GetBytes(_data.ToJson());

        string _url = HttpRequestConfig.Host + "/api/toursignin";

        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _json, (result) =>
            {
                try
                {
                    string code = C_Json.GetJsonKeyString(result, "code");
                    if (code == "0")
                    {
                        JsonData data = C_Json.GetJsonKeyJsonData(result, "data");
                        PlayerData.AccountID = C_Json.GetJsonKeyString(data, "account", "accountId");
                        PlayerData.Token = C_Json.GetJsonKeyString(data, "auth", "token");
                        PlayerData.RefreshToken = C_Json.GetJsonKeyString(data, "auth", "refreshToken");

                        //请求宝贝信息
                        RequestPlayerInfo();
                    }
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex.Message);
                }
            });
    }


    public static void RequestRefreshToken()
    {
        JsonData _data = new JsonData();
        _data["refreshToken"] = PlayerData.RefreshToken;

        string _url = HttpRequestConfig.Host + "/api/refreshtoken";

        // Unlike guest sign-in, no code field is checked here; only an exception while reading the
        // reply leads to the fallback.
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _data.ToJson(), (result) =>
            {
                try
                {
                    JsonData data = C_Json.GetJsonKeyJsonData(result, "data");
                    PlayerData.Token = C_Json.GetJsonKeyString(data, "token");
                    PlayerData.RefreshToken = C_Json.GetJsonKeyString(data, "refreshToken");


                    //请求宝贝信息
                    RequestPlayerInfo();
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex.Message);

                    //游客登陆获取token
                    ToueistLogin();
                }
            });
    }

    /// <summary>
    /// 获取宝贝信息
    /// </summary>
    public static void RequestPlayerInfo()
    {
        string _url = HttpRequestConfig.Host + "/api/babies";
        Dictionary<string, string> _parameter = new Dictionary<string, string>();
        _parameter.Add("accountId", PlayerData.AccountID);
        string _getData = C_HttpGet.GetData("params", _parameter);

        // The query text from C_HttpGet.GetData is appended to the path as returned.
        _url = _url + _getData;

        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpGet(_url, (result) =>
            {
                try
                {
                    // Checked on the raw text so the optional nameVoiceUrl is read only when
                    // present.
                    bool isExist = IsExistJsonStr(result, "nameVoiceUrl");

                    JsonData JD = JsonMapper.ToObject(result);
                    // A total of 0 means no profile, and PlayerData is left untouched; when there
                    // are several rows, only the first is used.
                    if (JD["total"].ToString() == "0")
                    {
                        return;
                    }
                    PlayerData.BabyID = JD["rows"][0]["babyId"].ToString();
                    PlayerData.Nickname = JD["rows"][0]["name"].ToString();
                    // If sex is not an integer, int.Parse throws into the catch after BabyID and
                    // Nickname are already set, so the update stops half done.
                    PlayerData.Sex = int.Parse(JD["rows"][0]["sex"].ToString());
                    PlayerData.Birthday = JD["rows"][0]["birth"].ToString();
                    if (isExist)
                    {
                        PlayerData.BabyNameUrl = JD["rows"][0]["nameVoiceUrl"].ToString();
                    }

                }
                catch (Exception ex)
                {
                    Debug.LogError(ex.Message);
                }
            });
    }

    /// <summary>
    /// 检查是否有昵称
    /// </summary>
    static void CheckNickname()
    {
        if (string.IsNullOrEmpty(PlayerData.Nickname))
        {
            // Opens the information-setting screen when the nickname is null or empty.
            C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_InfomationSetting", true, false);
        }
    }

    /// <summary>
    /// 检查json
    /// </summary>
    static bool IsExistJsonStr(string _jsonStr, string _keyStr)
    {
        // Splits the text at commas and braces, keeps what precedes the first colon of each piece
        // and tests it by substring. For {"total":1,"rows":[{"nameVoiceUrl":"x"}]} the kept parts
        // are "total", "rows" and "nameVoiceUrl", so that key is found. Because the test is by
        // substring, a longer key containing _keyStr also counts.
        List<string> strings_Result_List = new List<string>();
        List<string> strings_Result_List2 = new List<string>();

        string[] strings = _jsonStr.Split(',', '{', '}');

        for (int i = 0; i < strings.Length; i++)
        {
            strings_Result_List.Add(strings[i]);
        }

        for (int i = 0; i < strings_Result_List.Count; i++)
        {
            string _temp = strings_Result_List[i].Split(':')[0];
            strings_Result_List2.Add(_temp);
        }

        for (int i = 0; i < strings_Result_List2.Count; i++)
        {
            if (strings_Result_List2[i].Contains(_keyStr))
            {
                return true;
            }
        }

        return false;
    }
}
