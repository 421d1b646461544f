/*
 * Keeps user and device settings in memory and mirrors each one to PlayerPrefs under the keys in
 * PlayerPrefsData. Every setter writes and saves only when the new value differs from the current
 * one. Init loads all fields straight from PlayerPrefs using the same defaults as the field
 * initializers, and ResetData pushes those defaults back through the setters so storage is reset
 * too. Until Init runs, the getters return the defaults rather than stored values.
 */
using System.Text;
using UnityEngine;
using C_Framework;

public class PlayerData
{
    #region Const-User
    /// <summary>
    /// User fields start empty until Init loads them or a setter runs, except m_iSex, which starts
    /// at 1.
    /// </summary>
    string m_strAccountID = string.Empty;
    string m_strToken = string.Empty;
    string m_strWeChatID = string.Empty;
    string m_strPhone = string.Empty;
    string m_strNickname = string.Empty;
    string m_strBirthday = string.Empty;
    /// <summary>
    /// The defaults here and below (1, "07:00:00", "22:00:00", 25 and 5) are repeated in Init and
    /// ResetData; all three places must change together.
    /// </summary>
    int m_iSex = 1;
    string m_strBabyID = string.Empty;
    #endregion

    #region Const-Device
    string m_strGetUpTime = "07:00:00";
    string m_strSleepTime = "22:00:00";
    int m_iUsedTime = 25;
    int m_iAvatarRestTime = 5;
    string m_strEyeshieldSetId = string.Empty;
    string m_strRefreshToken = string.Empty;
    string m_strBabyNameUrl = string.Empty;
    #endregion

    public string AccountID
    {
        get { return m_strAccountID; }
        set
        {
            // String != compares values, so assigning an equal string skips both the write and the
            // save; every other setter follows the same pattern.
            if (m_strAccountID != value)
            {
                m_strAccountID = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_ACCOUNT_ID, m_strAccountID);
                // PlayerPrefs.Save writes to disk at once instead of waiting for the app to quit,
                // so each changed property costs a save.
                PlayerPrefs.Save();
            }
        }
    }
    public string Token
    {
        get { return m_strToken; }
        set
        {
            if (m_strToken != value)
            {
                m_strToken = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_TOKEN, m_strToken);
                PlayerPrefs.Save();
            }
        }
    }
    public string WeChatID
    {
        get { return m_strWeChatID; }
        set
        {
            if (m_strWeChatID != value)
            {
                m_strWeChatID = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_WECHAT_ID, m_strWeChatID);
                PlayerPrefs.Save();
            }
        }
    }
    public string Phone
    {
        get { return m_strPhone; }
        set
        {
            if (m_strPhone != value)
            {
                m_strPhone = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_PHONE, m_strPhone);
                PlayerPrefs.Save();
            }
        }
    }
    public string Nickname
    {
        get { return m_strNickname; }
        set
        {
            if (m_strNickname != value)
            {
                m_strNickname = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_NICKNAME, m_strNickname);
                PlayerPrefs.Save();
            }
        }
    }
    public string Birthday
    {
        get { return m_strBirthday; }
        set
        {
            if (m_strBirthday != value)
            {
                m_strBirthday = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_BIRTHDAY, m_strBirthday);
                PlayerPrefs.Save();
            }
        }
    }
    public int Sex
    {
        get { return m_iSex; }
        set
        {
            if (m_iSex != value)
            {
                m_iSex = value;
                // Stored as an int, as are UsedTime and AvatarRestTime, so Init reads these keys
                // back with GetInt.
                PlayerPrefs.SetInt(PlayerPrefsData.GAME_SEX, m_iSex);
                PlayerPrefs.Save();
            }
        }
    }
    public string BabyID
    {
        get { return m_strBabyID; }
        set
        {
            if (m_strBabyID != value)
            {
                m_strBabyID = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_BABY_ID, m_strBabyID);
                PlayerPrefs.Save();
            }
        }
    }

    public string GetUpTime
    {
        get { return m_strGetUpTime; }
        set
        {
            if (m_strGetUpTime != value)
            {
                m_strGetUpTime = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_GET_UP_TIME, m_strGetUpTime);
                PlayerPrefs.Save();
            }
        }
    }
    public string SleepTime
    {
        get { return m_strSleepTime; }
        set
        {
            if (m_strSleepTime != value)
            {
                m_strSleepTime = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_SLEEP_TIME, m_strSleepTime);
                PlayerPrefs.Save();
            }
        }
    }
    public int UsedTime
    {
        get { return m_iUsedTime; }
        set
        {
            if (m_iUsedTime != value)
            {
                m_iUsedTime = value;
                PlayerPrefs.SetInt(PlayerPrefsData.GAME_USED_TIME, m_iUsedTime);
                PlayerPrefs.Save();
            }
        }
    }
    public int AvatarRestTime
    {
        get { return m_iAvatarRestTime; }
        set
        {
            if (m_iAvatarRestTime != value)
            {
                m_iAvatarRestTime = value;
                PlayerPrefs.SetInt(PlayerPrefsData.GAME_AVATAR_REST_TIME, m_iAvatarRestTime);
                PlayerPrefs.Save();
            }
        }
    }
    public string EyeshieldSetId
    {
        get { return m_strEyeshieldSetId; }
        set
        {
            if (m_strEyeshieldSetId != value)
            {
                m_strEyeshieldSetId = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_EYESHIELD_SET_ID, m_strEyeshieldSetId);
                PlayerPrefs.Save();
            }
        }
    }
    public string RefreshToken
    {
        get { return m_strRefreshToken; }
        set
        {
            if (m_strRefreshToken != value)
            {
                m_strRefreshToken = value;
                // Helper.ResponseGetHost checks this value: empty starts a tourist login,
                // otherwise a token refresh, so clearing it changes the next login path.
                PlayerPrefs.SetString(PlayerPrefsData.GAME_REFRESH_TOKEN, m_strRefreshToken);
                PlayerPrefs.Save();
            }
        }
    }

    public string BabyNameUrl
    {
        get { return m_strBabyNameUrl; }
        set
        {
            if (m_strBabyNameUrl != value)
            {
                m_strBabyNameUrl = value;
                PlayerPrefs.SetString(PlayerPrefsData.GAME_BABY_NAME_URL, m_strBabyNameUrl);
                PlayerPrefs.Save();
            }
        }
    }
    public void Init()
    {
        // Fields are assigned directly, bypassing the setters, so loading neither writes back nor
        // saves.
        m_strAccountID = PlayerPrefs.GetString(PlayerPrefsData.GAME_ACCOUNT_ID, string.Empty);
        m_strToken = PlayerPrefs.GetString(PlayerPrefsData.GAME_TOKEN, string.Empty);
        m_strWeChatID = PlayerPrefs.GetString(PlayerPrefsData.GAME_WECHAT_ID, string.Empty);
        m_strPhone = PlayerPrefs.GetString(PlayerPrefsData.GAME_PHONE, string.Empty);
        m_strNickname = PlayerPrefs.GetString(PlayerPrefsData.GAME_NICKNAME, string.Empty);
        m_strBirthday = PlayerPrefs.GetString(PlayerPrefsData.GAME_BIRTHDAY, string.Empty);
        m_iSex = PlayerPrefs.GetInt(PlayerPrefsData.GAME_SEX, 1);
        m_strBabyID = PlayerPrefs.GetString(PlayerPrefsData.GAME_BABY_ID, string.Empty);
        m_strGetUpTime = PlayerPrefs.GetString(PlayerPrefsData.GAME_GET_UP_TIME, "07:00:00");
        m_strSleepTime = PlayerPrefs.GetString(PlayerPrefsData.GAME_SLEEP_TIME, "22:00:00");
        m_iUsedTime = PlayerPrefs.GetInt(PlayerPrefsData.GAME_USED_TIME, 25);
        m_iAvatarRestTime = PlayerPrefs.GetInt(PlayerPrefsData.GAME_AVATAR_REST_TIME, 5);
        m_strEyeshieldSetId = PlayerPrefs.GetString(PlayerPrefsData.GAME_EYESHIELD_SET_ID, string.Empty);
        m_strRefreshToken = PlayerPrefs.GetString(PlayerPrefsData.GAME_REFRESH_TOKEN, string.Empty);
        m_strBabyNameUrl = PlayerPrefs.GetString(PlayerPrefsData.GAME_BABY_NAME_URL, string.Empty);
    }
    public void ResetData()
    {
        // Because the setters skip equal values, only fields whose in-memory value differs from
        // the default are written; call Init first so memory matches storage, or stored values
        // that memory already shows as default survive. Up to fifteen saves can happen here.
        AccountID = string.Empty;
        Token = string.Empty;
        WeChatID = string.Empty;
        Phone = string.Empty;
        Nickname = string.Empty;
        Birthday = string.Empty;
        Sex = 1;
        BabyID = string.Empty;
        GetUpTime = "07:00:00";
        SleepTime = "22:00:00";
        UsedTime = 25;
        AvatarRestTime = 5;
        EyeshieldSetId = string.Empty;
        RefreshToken = string.Empty;
        BabyNameUrl = string.Empty;
    }
}
