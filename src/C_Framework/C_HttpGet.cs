using System;
using System.Collections.Generic;
using LitJson;

namespace C_Framework
{
    /// <summary>
    /// Query string for a GET request: the parameters go as one JSON object under key, e.g.
    /// GetData("params", {accountId: "7"}) gives ?params=%7B%22accountId%22%3A%227%22%7D. Callers append
    /// it straight to the path.
    /// </summary>
    public static class C_HttpGet
    {
        public static string GetData(string key, Dictionary<string, string> parameters)
        {
            return "?" + key + "=" + Uri.EscapeDataString(JsonMapper.ToJson(parameters));
        }
    }
}
