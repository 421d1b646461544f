/*
 * Keeps the server's API path constants and the client's session settings in one shared object.
 * Init loads the access and refresh tokens saved in PlayerPrefs, using empty strings when absent,
 * reads the device identifier and hands it to the SDK manager; the token setters write back under
 * the same keys. The other values are plain in-memory fields with defaults.
 */
using System.Collections.Generic;
using UnityEngine;

public class HttpsConfig : Singleton<HttpsConfig>
{
    /// <summary>
    /// Paths are relative to hostUrl; TokenUrl and RefreshToken hold the same path, as do
    /// SubmitBabyInfo and ModificationBabyInfo.
    /// </summary>
    public const string TokenUrl = "/api/refreshtoken";
    public const string TouristLoginUrl = "/api/toursignin";
    public const string WeChatLoginUrl = "/api/wechatsignin";
    public const string QQLoginUrl = "/api/tencetsignin";
    public const string KnowledgeLibraryUrl = "/api/dialogue/search";
    public const string ClientInfoUrl = "/api/client/clientInfo";
    /// <summary>
    /// Contains a {0} placeholder that must be filled, for example with string.Format, before use.
    /// </summary>
    public const string BegionRadishGrowUpUrl = "/api/usercarrottask/{0}";
    public const string UseEvent = "/api/userevent/add";
    public const string LookUpRadishGrowUpUrl = "/api/usercarrottask/getTasks";
    public const string SubmitBabyInfo = "/api/babies";
    public const string VerificationCode = "/api/captchas";
    public const string PhoneLogin = "/api/signin";
    public const string CurBabyInfo = "/api/babies/";
    public const string BindingWeChat = "/api/binding/wechat";
    public const string BindingPhone = "/api/binding/mobile";
    public const string ModificationBabyInfo = "/api/babies";
    public const string CurUseBabyInfo = "/api/babies?owner=self";
    public const string RefreshToken = "/api/refreshtoken";

    public const string HeartbeatUrl = "/api/polling";

    /// <summary>
    /// Default host; hostUrl can replace it at runtime.
    /// </summary>
    private string m_hostUrl = "http://test.api.example:8081";

    private string m_channel;
    private string m_appVersion;
    private string m_httpsToken;
    private string m_refreshToken;
    private string m_deviceId;

    private bool m_uploadRecording;

    private string hotUpdateUrl;

    private int m_clientWaitUseTime = 15;

    private List<int> m_userEventDisabled = new List<int>();

    private int m_heartbeatTime = 10;

    public string deviceID
    {
        get { return m_deviceId; }
    }

    public string hostUrl
    {
        get { return m_hostUrl; }
        set { m_hostUrl = value; }
    }

    public string channel
    {
        get { return m_channel; }
        set { m_channel = value; }
    }

    public string appVersion
    {
        get { return m_appVersion; }
        set { m_appVersion = value; }
    }

    public override void Init()
    {
        base.Init();
        m_httpsToken = PlayerPrefs.GetString("HttpsToken", string.Empty);
        m_refreshToken = PlayerPrefs.GetString("RefreshTokens", string.Empty);
        // Read once here; deviceID exposes it without a setter.
        m_deviceId = SystemInfo.deviceUniqueIdentifier;
        SDKManager.GetInstance().SendDeviceID(m_deviceId);
    }

    public string httpsToken
    {
        get { return m_httpsToken; }
        set
        {
            m_httpsToken = value;
            // Stored without PlayerPrefs.Save, so it reaches disk when Unity next saves
            // preferences, such as on a normal quit; the key must match the one Init reads.
            PlayerPrefs.SetString("HttpsToken", m_httpsToken);
        }
    }

    public string refreshToken
    {
        get { return m_refreshToken; }
        set
        {
            m_refreshToken = value;
            PlayerPrefs.SetString("RefreshTokens", m_refreshToken);
        }
    }

    public bool uploadRecording
    {
        get { return m_uploadRecording; }
        set { m_uploadRecording = value; }
    }

    public int clientWaitUseTime
    {
        get { return m_clientWaitUseTime; }
        set { m_clientWaitUseTime = value; }
    }

    public int heartbeatTime
    {
        get { return m_heartbeatTime; }
        set { m_heartbeatTime = value; }
    }

    public List<int> userEventDisabled
    {
        // Returns the live list, so callers add or remove entries in place.
        get { return m_userEventDisabled; }
    }

    public string HotUpdateUrl
    {
        get
        {
            return hotUpdateUrl;
        }

        set
        {
            hotUpdateUrl = value;
        }
    }
}
