/*
 * Entering hooks two events and restores saved game indexes. On the first entry it logs in, by
 * refreshing saved tokens or as a tourist, and a token refresh reports back through an event that
 * opens the lobby view or falls back to tourist login. Later entries skip login and open the lobby
 * view directly, and leaving closes it and unhooks both events.
 */
using UnityEngine;

[GameState]
public class LobbyState : BaseState
{
    /// <summary>
    /// Stays true after the first entry, so login runs only once per instance.
    /// </summary>
    private bool isLogin = false;
    /// <summary>
    /// True only during the first entry, on which OnStateEnter does not open the lobby view itself.
    /// </summary>
    private bool isFirst = true;
	public override void OnStateEnter()
	{
        base.OnStateEnter();
        // Both handlers are removed in OnStateLeave, so each entry adds them once and re-entering
        // does not stack them.
        Singleton<EventRouter>.GetInstance().AddEventHandler<bool>("REFRESH_SERVER_TOKEN_FINISH", RefreshServerTokenFinish);
        Singleton<EventRouter>.GetInstance().AddEventHandler("LOBBYSTATE_REQUESTINIT", RestLogin);

        // Saved indexes are copied only when their key exists; otherwise the data center keeps its
        // current values.
        if (PlayerPrefs.HasKey("HomeSafeIndex"))
            Singleton<GameDataCenter>.GetInstance().m_HomeSafeIndex = PlayerPrefs.GetInt("HomeSafeIndex");
        if (PlayerPrefs.HasKey("RedHatIndex"))
            Singleton<GameDataCenter>.GetInstance().m_RedHatIndex = PlayerPrefs.GetInt("RedHatIndex");

        if (!isLogin)
        {
            // With both saved tokens present, a refresh is requested and its outcome comes back
            // through REFRESH_SERVER_TOKEN_FINISH; if either token is missing, tourist login runs
            // straight away.
            if (PlayerPrefs.HasKey("HttpsToken") && PlayerPrefs.HasKey("RefreshTokens"))
            {
                Singleton<GameDataCenter>.GetInstance().RequestRefreshToken();
            }
            else
            {
                GameLogin();
            }
            isLogin = true;
        }
        if (!isFirst)
        {
            Singleton<GameDataCenter>.GetInstance().GoIdelState(50);
            Singleton<GameDataCenter>.GetInstance().RequestBegionRadishGrowUp();
            Singleton<LobbySystem>.GetInstance().OpenLobbyView();
        }
        isFirst = false;
        Singleton<SDKManager>.GetInstance().UmengEvent("WisdomStarEnter");
        Singleton<SDKManager>.GetInstance().UmengStartLevel("WisdomStarStayTime");
    }

    /// <summary>
    /// Handles LOBBYSTATE_REQUESTINIT by resending the post-login requests and opening the lobby
    /// view, without restoring any saved account names.
    /// </summary>
    void RestLogin()
    {
        Singleton<GameDataCenter>.GetInstance().RequestClientInfo();
        Singleton<GameDataCenter>.GetInstance().ResquestKnowledge(RequestType.Welcame, null, null, 0);
        Singleton<GameDataCenter>.GetInstance().RequestBegionRadishGrowUp();
        Singleton<LobbySystem>.GetInstance().OpenLobbyView();
    }

    public void GameLogin()
    {
        Singleton<GameDataCenter>.GetInstance().RequestTouristLogin();
    }

    /// <summary>
    /// On a failed refresh the tourist login runs instead, so this handler opens the lobby view
    /// only on success.
    /// </summary>
    public void RefreshServerTokenFinish(bool isSucced)
    {
        if (isSucced)
        {
            Singleton<GameDataCenter>.GetInstance().RequestClientInfo();
            Singleton<GameDataCenter>.GetInstance().ResquestKnowledge(RequestType.Welcame, null, null, 0);
            Singleton<GameDataCenter>.GetInstance().RequestBegionRadishGrowUp();
            // The WeChat path comes first: its nickname is used, and a saved PhoneBinding replaces
            // PhoneAccount as the phone because it is assigned second.
            if (PlayerPrefs.HasKey("WeChatUid"))
            {
                Debug.LogError("PlayerPrefs.HasKey(WeChatUid)0000  :" + PlayerPrefs.GetString("WeChatUid") + "   " + PlayerPrefs.GetString("PhoneAccount"));
                Singleton<GameDataCenter>.GetInstance().m_useWeChat = PlayerPrefs.GetString("WeChatnickName");

                if (PlayerPrefs.HasKey("PhoneAccount"))
                {
                    Singleton<GameDataCenter>.GetInstance().m_usePhone = PlayerPrefs.GetString("PhoneAccount");
                }
                if (PlayerPrefs.HasKey("PhoneBinding"))
                {
                    Singleton<GameDataCenter>.GetInstance().m_usePhone = PlayerPrefs.GetString("PhoneBinding");
                }
                Singleton<GameDataCenter>.GetInstance().m_isBinding = true;
            }
            else if (PlayerPrefs.HasKey("PhoneAccount"))
            {
                Debug.LogError("PlayerPrefs.HasKey(PhoneAccount)11111  :" + PlayerPrefs.GetString("WeChatUid") + "   " + PlayerPrefs.GetString("PhoneAccount"));
                // Phone path: the phone account is shown, and a saved WeChatBindingUid replaces
                // the nickname with the bound one.
                Singleton<GameDataCenter>.GetInstance().m_usePhone = PlayerPrefs.GetString("PhoneAccount");

                if (PlayerPrefs.HasKey("WeChatUid"))
                {
                    Singleton<GameDataCenter>.GetInstance().m_useWeChat = PlayerPrefs.GetString("WeChatnickName");
                }
                if (PlayerPrefs.HasKey("WeChatBindingUid"))
                {
                    Singleton<GameDataCenter>.GetInstance().m_useWeChat = PlayerPrefs.GetString("WeChatBindingnickName");
                }
                Singleton<GameDataCenter>.GetInstance().m_isBinding = true;
            }

            // Both account branches mark the account bound; with neither key saved, m_isBinding
            // keeps its previous value.
            Singleton<LobbySystem>.GetInstance().OpenLobbyView();
        }
        else
        {
            GameLogin();
        }
    }

    public override void OnStateLeave()
	{
        base.OnStateLeave();
        Singleton<SDKManager>.GetInstance().UmengFinishLevel("WisdomStarStayTime");
        Singleton<LobbySystem>.GetInstance().CloseLobbyView();
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<bool>("REFRESH_SERVER_TOKEN_FINISH", RefreshServerTokenFinish);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("LOBBYSTATE_REQUESTINIT", RestLogin);
    }
}
