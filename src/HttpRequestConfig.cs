/*
 * Holds the API host and endpoint paths. Host, appVersion and channel are static and filled from
 * Helper's Android responses, while each path begins with a slash, so joining Host, which has no
 * trailing slash, with a path gives exactly one separator.
 */
using UnityEngine;

public class HttpRequestConfig {

    /// <summary>
    /// Default host, kept until ResponseGetHost receives a non-empty value.
    /// </summary>
    public static string Host = "https://api.edu.example";

    public static string appVersion = string.Empty;

    public static string channel = string.Empty;

    public const string CaptchaRequest = "/api/captchas";

    public const string Register = "/api/register";

    public const string Login = "/api/signin";

    public const string TouristLogin = "/api/toursignin";

    public const string ForgetPassword = "/api/forgetpwd";

    public const string Babies = "/api/babies";

    public const string Eyeshieds = "/api/eyeshieldSets";

    public const string Suggest = "/api/suggests";

    public const string GetUserData = "/api/accounts";

    public const string KnowLedges = "/api/knowledges/searchv2";

    public const string CustomVoices = "/api/customvoices";

    public const string SelectResources = "/api/resources";

    public const string UploadingFiles = "/api/files";

    public const string RefreshToken = "/api/refreshtoken";

    /// <summary>
    /// Instance properties, unlike the static fields above, so each HttpRequestConfig object holds
    /// its own values.
    /// </summary>
    public string AccountID { get; set; }
    public string Token { get; set; }
    public string ResetSetId { get; set; }
    public string UserName { get; set; }
    public string Mobile { get; set; }
    public string BabyId { get; set; }
    public string Mail { get; set; }
    public string WeChatID { get; set; }
    public string TencetId { get; set; }

}
