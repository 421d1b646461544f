/*
 * Drives the account panel: phone login with a verification code sent to the number, WeChat
 * binding, and unbinding, all shown from Game.PlayerData. Buttons call SendVerificationCode,
 * Login, Logout and BindingWeChat. Each sends a request, and its callback writes account fields
 * into Game.PlayerData and calls RefreshUI, which picks the login or logout layer by whether a
 * phone or WeChat ID is stored. The WeChat path takes two steps through events subscribed in
 * OnStart: an availability check, then authorization. A countdown started by a successful code
 * request blocks new requests and is redrawn on every realtime frame.
 */
using UnityEngine;
using UnityEngine.UI;
using C_Framework;
using LitJson;

/// <summary>
/// 账户管理界面
/// </summary>
public class UI_AccountManager : C_BaseUI
{
    [SerializeField]
    InputField m_InputField_Phone;
    [SerializeField]
    InputField InputField_VerificationCode;
    [SerializeField]
    Text m_Text_VerificationCodeDesc;

    [SerializeField]
    GameObject m_Layer_Login;
    [SerializeField]
    GameObject m_Layer_Logout;
    [SerializeField]
    GameObject m_Image_Phone;
    [SerializeField]
    Text m_Text_Phone;
    [SerializeField]
    GameObject m_Image_WeChat;
    [SerializeField]
    Text m_Text_WeChat;

    /// <summary>
    /// 当前验证码剩余等待时间
    /// </summary>
    private float m_fCurVerificationCodeWaitTime;
    /// <summary>
    /// 验证码等待时间
    /// </summary>
    private float m_fVerificationCodeWaitTime = 120;

    /// <summary>
    /// The WeChat handlers must be attached before BindingWeChat is used, because its replies
    /// arrive only through these events. RefreshUI then matches the layers to whatever
    /// Game.PlayerData already holds.
    /// </summary>
    protected override void OnStart()
    {
        // 微信可用回调
        EventManager.m_WeChatAvailabeEvent.OnCallBackEventString += WeChatAvailabeCallback;
        // 微信登陆回调
        EventManager.m_WeChatAuthEvent.OnCallBackEventString += WeChatAuthCallback;

        // 更新界面
        RefreshUI();
    }

    protected override void OnRealtimeUpdate(float deltaTime)
    {
        base.OnUpdate(deltaTime);

        // 获取验证码剩余时间
        if (m_fCurVerificationCodeWaitTime > 0)
        {
            /* 剩余时间不为0*/

            m_fCurVerificationCodeWaitTime -= deltaTime;

            // The cast truncates, so with 119.5 seconds left the label shows 119. The value can
            // dip slightly below zero on the last frame, after which the else branch shows the
            // get-code text.
            m_Text_VerificationCodeDesc.text = string.Format(C_Localization.GetLocalization("LOACAL_SECOND"), (int)m_fCurVerificationCodeWaitTime);
        }
        else
        {
            /* 剩余时间为0*/

            m_Text_VerificationCodeDesc.text = C_Localization.GetLocalization("LOACAL_ACCOUNTMANAGE_GET_VERIFICATION_CODE");
        }
    }

    /// <summary>
    /// 更新页面信息
    /// </summary>
    void RefreshUI()
    {
        // Either identity counts as signed in. Each badge below is shown only when its own field
        // is set, so a phone-only account shows no WeChat badge.
        if (!string.IsNullOrEmpty(Game.PlayerData.Phone) || !string.IsNullOrEmpty(Game.PlayerData.WeChatID))
        {
            /* 已登录*/

            m_Layer_Login.SetActive(false);
            m_Layer_Logout.SetActive(true);

            if (!string.IsNullOrEmpty(Game.PlayerData.Phone))
            {
                m_Image_Phone.SetActive(true);
                m_Text_Phone.text = Game.PlayerData.Phone;
            }
            else
            {
                m_Image_Phone.SetActive(false);
            }

            if (!string.IsNullOrEmpty(Game.PlayerData.WeChatID))
            {
                m_Image_WeChat.SetActive(true);
                m_Text_WeChat.text = Game.PlayerData.WeChatID;
            }
            else
            {
                m_Image_WeChat.SetActive(false);
            }
        }
        else
        {
            /* 未登录*/

            m_Layer_Login.SetActive(true);
            m_Layer_Logout.SetActive(false);
        }
    }

    /// <summary>
    /// 登录
    /// </summary>
    public void Login()
    {
        // Only emptiness is checked here; the format check in CheckPhoneIsAble runs only when a
        // code is requested.
        string _phone = m_InputField_Phone.text;
        if (string.IsNullOrEmpty(_phone))
        {
            // 请输入正确的手机号
            Tips.Create("LOACAL_ACCOUNTMANAGE_ENTER_RIGHT_PHONE");
            return;
        }

        string _verificationcode = InputField_VerificationCode.text;

        Debug.LogError("oooooooooooo");

        if (string.IsNullOrEmpty(_verificationcode))
        {
            Tips.Create("223");
            return;
        }

        Debug.LogError("zzzzzzzz");

        string _url = HttpRequestConfig.Host + "/api/signin";
        // The verification code travels in the password field, and type 2 is the same type sent
        // with the code request in Verification.
        LoginData _data = new LoginData();
        _data.mobile = _phone;
        _data.email = string.Empty;
        _data.password = _verificationcode;
        _data.type = 2;

        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _data.ToJson(), delegate (string result)
        {
            try
            {
                // A reply with code "0" carries data.account and data.auth, and all five player
                // fields below are overwritten from it before the layers are redrawn.
                string _code = C_Json.GetJsonKeyString(result, "code");
                if (_code == "0")
                {
                    JsonData _jsonResultData = C_Json.GetJsonKeyJsonData(result, "data");

                    Game.PlayerData.AccountID = C_Json.GetJsonKeyString(_jsonResultData, "account", "accountId");
                    Game.PlayerData.Phone = C_Json.GetJsonKeyString(_jsonResultData, "account", "mobile");
                    Game.PlayerData.WeChatID = C_Json.GetJsonKeyString(_jsonResultData, "account", "wechatUid");
                    Game.PlayerData.Token = C_Json.GetJsonKeyString(_jsonResultData, "auth", "token");
                    Game.PlayerData.RefreshToken = C_Json.GetJsonKeyString(_jsonResultData, "auth", "refreshToken");

                    RefreshUI();
                }
                else
                {
                    // Any other code is passed to Tips.Create unchanged, so the server's code is
                    // used as the tip key.
                    Tips.Create(_code);
                }
            }
            catch (System.Exception e)
            {
                // Parsing or missing-key errors land here and show the generic login-failure tip
                // instead of the server's code.
                Debug.LogError(e.Message);

                Tips.Create("LOACAL_ACCOUNTMANAGE_LOGIN_FAILURE");
            }
        });
    }

    /// <summary>
    /// 解除绑定
    /// </summary>
    public void Logout()
    {
        // The inputs are cleared before the request, so they stay empty even if the request fails.
        m_InputField_Phone.text = string.Empty;
        InputField_VerificationCode.text = string.Empty;

        LoginData _data = new LoginData();
        byte[] _bytes = System.Text.Encoding.UTF8.GetBytes(_data.ToJson());

        string _url = HttpRequestConfig.Host + "/api/toursignin";

        // An empty LoginData is posted. Only a code "0" reply changes anything; any other code
        // leaves the current account and UI as they were.
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _bytes, delegate(string result)
        {
            try
            {
                string _code = C_Json.GetJsonKeyString(result, "code");
                if (_code == "0")
                {
                    JsonData _jsonResultData = C_Json.GetJsonKeyJsonData(result, "data");

                    // 需要重置数据
                    Game.PlayerData.ResetData();

                    // 赋值
                    Game.PlayerData.AccountID = C_Json.GetJsonKeyString(_jsonResultData, "account", "accountId");
                    // Only the account ID and token come from this reply; every other player field
                    // keeps whatever ResetData left.
                    Game.PlayerData.Token = C_Json.GetJsonKeyString(_jsonResultData, "auth", "token");

                    RefreshUI();
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message);
            }
        });
    }

    /// <summary>
    /// 发送验证码
    /// </summary>
    public void SendVerificationCode()
    {
        // While a countdown is running, taps are ignored. The countdown starts only in
        // Verification's success callback, so a failed request allows an immediate retry.
        if (m_fCurVerificationCodeWaitTime > 0)
        {
            return;
        }

        // 获取手机号
        string _cell = m_InputField_Phone.text;

        // 手机号
        if (!string.IsNullOrEmpty(_cell))
        {
            if (CheckPhoneIsAble(_cell))
            {
                Verification();
            }
            else
            {
                // 请输入正确的手机号
                Tips.Create("LOACAL_ACCOUNTMANAGE_ENTER_RIGHT_PHONE");
            }
        }
        else
        {
            // 请输入正确的手机号
            Tips.Create("LOACAL_ACCOUNTMANAGE_ENTER_RIGHT_PHONE");
        }
    }

    /// <summary>
    /// 绑定微信
    /// </summary>
    public void BindingWeChat()
    {
        // Starts the two-step WeChat flow. The outcome returns through WeChatAvailabeCallback, not
        // through a return value.
        C_MonoSingleton<Helper>.Instance().SendWeChatAvailabe();
    }

    /// <summary>
    /// 微信可用的回调
    /// </summary>
    /// <param name="result"></param>
	void WeChatAvailabeCallback(string result)
    {
        // Any result other than "0" is treated as WeChat being unavailable.
        if (result == "0")
        {
            /* 成功，微信是可用的*/

            C_MonoSingleton<Helper>.Instance().SendWeChatAuth();
        }
        else
        {
            /* 失败，微信不可用，可能是未安装*/

            Tips.Create("LOACAL_ACCOUNTMANAGE_WECHAT_IS_NOT_INSTALLED");
        }
    }

    /// <summary>
    /// Receives the authorization reply as JSON and, on code "0", stores the account and token
    /// data. WeChatID is taken from account.nickname, so the logout layer shows that nickname in
    /// the WeChat badge.
    /// </summary>
    void WeChatAuthCallback(string result)
    {
        try
        {
            string _code = C_Json.GetJsonKeyString(result, "code");
            if (_code == "0")
            {
                JsonData _jsonResultData = C_Json.GetJsonKeyJsonData(result, "data");

                Game.PlayerData.AccountID = C_Json.GetJsonKeyString(_jsonResultData, "account", "accountId");
                Game.PlayerData.WeChatID = C_Json.GetJsonKeyString(_jsonResultData, "account", "nickname");
                Game.PlayerData.Token = C_Json.GetJsonKeyString(_jsonResultData, "auth", "token");
                Game.PlayerData.RefreshToken = C_Json.GetJsonKeyString(_jsonResultData, "auth", "refreshToken");

                RefreshUI();
            }
            else
            {
                Tips.Create("LOACAL_ACCOUNTMANAGE_WECHAT_LOGIN_FAILURE");
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);

            // 微信登陆失败
            Tips.Create("LOACAL_ACCOUNTMANAGE_WECHAT_LOGIN_FAILURE");
        }
    }

    /// <summary>
    /// 检测手机号是否正确
    /// </summary>
    private bool CheckPhoneIsAble(string input)
    {
        // The alternatives accept mobile numbers in the 13, 15 and 18 prefix ranges followed by
        // eight digits. They also accept landline forms: a leading 0, a two- or three-digit area
        // code, a hyphen, then eight or seven digits.
        string _cellphoneRegex = @"^(((13[0-9])|(15([0-3]|[5-9]))|(18[0,5-9]))\d{8})|(0\d{2}-\d{8})|(0\d{3}-\d{7})$";

        return System.Text.RegularExpressions.Regex.IsMatch(input, _cellphoneRegex); ;
    }

    /// <summary>
    /// 验证码请求
    /// </summary>
    void Verification()
    {
        string _url = HttpRequestConfig.Host + "/api/captchas";
        JsonData _data = new JsonData();
        _data["mobile"] = m_InputField_Phone.text;
        _data["type"] = 2; // 验证码:登陆
        // Posts the phone number currently in the input with type 2; the reply decides whether the
        // countdown starts.
        C_MonoSingleton<C_NetworkMgr>.Instance().SendHttpPost(_url, _data.ToJson(), delegate(string result)
        {
            try
            {
                string _code = C_Json.GetJsonKeyString(result, "code");
                if (_code == "0")
                {
                    // The wait is armed here, only after the server accepts the request, and it
                    // drives both the resend guard and the label in OnRealtimeUpdate.
                    m_fCurVerificationCodeWaitTime = m_fVerificationCodeWaitTime;
                    // 验证码发送成功
                    Tips.Create("LOACAL_ACCOUNTMANAGE_SEND_VERIFICATION_CODE_SUCCESSFUL");
                }
                else
                {
                    // 验证码发送失败
                    Tips.Create("LOACAL_ACCOUNTMANAGE_SEND_VERIFICATION_CODE_FAILURE");
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.Message);

                // 验证码发送失败
                Tips.Create("LOACAL_ACCOUNTMANAGE_SEND_VERIFICATION_CODE_FAILURE");
            }
        });
    }
}
