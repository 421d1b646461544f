/*
 * Drives the account manager form. OpenUIForm opens the form through UIManager, caches its child
 * objects and binds each button to a click event ID, and the other public methods then act on
 * those events or on account data. Login, code requests and phone binding read the input fields
 * and forward them to GameDataCenter, while WeChat login and linking go through SDKManager.
 * RefreshAccount, RefreshAccountInfo and RestAccountInfo switch the logged-in panel between
 * showing a bound phone number or WeChat name and showing the matching link button. A 120-step
 * countdown relabels the get-code button, and OnAlreadyExit clears the shared account state held
 * in GameDataCenter and PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class AccountManagerView
{
    /// <summary>
    /// Set by OpenUIForm and reset to null by CloseUIForm. Every other member assumes OpenUIForm
    /// has run, because all the cached children below are found under this form.
    /// </summary>
    private UIFormScript m_uiForm;

    private GameObject m_LoginBtn ;
    private InputField m_InputFieldPhone ;
    private InputField m_InputFieldCode ;
    private GameObject m_GetCodeBtn;
    private GameObject m_WeChatBtn;
    private GameObject m_QQBtn;

    /// <summary>
    /// Logged-in panel and the parent of the phone row, the WeChat row, the binding-phone panel,
    /// both link buttons and the close button.
    /// </summary>
    private GameObject m_AlreadyInPanel;
    private GameObject m_PhoneNumPanel;
    private GameObject m_WeChatPanel;
    private GameObject m_RelevanceWeChatBtn;
    private GameObject m_RelevancePhoneBtn;
    private GameObject m_ExitBtn;

    private GameObject m_TitleImageExitBtn;
    public GameObject m_TitlePanel;
    public Text m_TitleText;

    public GameObject m_BindingPhonePanel;
    public InputField m_InputFieldBindingPhone;
    public InputField m_InputFieldBindingCode;
    private GameObject m_GetCodeBindingBtn;
    private GameObject m_LoginBindingBtn;

    private Text m_GetCodeText;
    public Text m_PhoneText;
    public Text m_WeChatText;

    /// <summary>
    /// Seconds left on the get-code countdown, set back to 120 whenever a countdown starts.
    /// </summary>
    private int m_IndexDown;
    /// <summary>
    /// The same component that OpenUIForm binds to Lobby_GetCode. Its enabled flag is switched off
    /// while the countdown runs.
    /// </summary>
    public UIEventScript m_GetCodeUIEventScript;
    public void OpenUIForm()
    {
         // The form has to be open first, because every lookup below searches under this form's
         // transform.
         m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/Lobby/AccountManagerUIForm", false, true);

        // Transform.Find takes a slash-separated path relative to the form and returns null when
        // the path is missing, so a renamed child in the prefab makes the following .gameObject
        // throw.
        m_LoginBtn = m_uiForm.transform.Find("Login/Button_Login").gameObject;
        m_GetCodeBtn = m_uiForm.transform.Find("Login/Button_GetCode").gameObject;
        m_GetCodeText = m_GetCodeBtn.transform.Find("Text").gameObject.GetComponent<Text>();
        m_GetCodeUIEventScript = m_GetCodeBtn.GetComponent<UIEventScript>();

        m_WeChatBtn = m_uiForm.transform.Find("Login/Button_WeChat").gameObject;
        m_QQBtn = m_uiForm.transform.Find("Login/Button_QQ").gameObject;
        m_AlreadyInPanel = m_uiForm.transform.Find("AlreadyIn_Image_Bg").gameObject;
        m_PhoneNumPanel = m_AlreadyInPanel.transform.Find("PhoneNum_Image_Bg").gameObject;
        m_PhoneText = m_PhoneNumPanel.transform.Find("Text").gameObject.GetComponent<Text>();

        m_WeChatPanel = m_AlreadyInPanel.transform.Find("WeChat_Image").gameObject;
        m_WeChatText = m_WeChatPanel.transform.Find("Text").gameObject.GetComponent<Text>();

        m_BindingPhonePanel = m_AlreadyInPanel.transform.Find("BindIngPhonePanel").gameObject;
        m_InputFieldBindingPhone = m_BindingPhonePanel.transform.Find("InputField_Phone").gameObject.GetComponent<InputField>();
        m_InputFieldBindingCode = m_BindingPhonePanel.transform.Find("InputField_VerificationCode").gameObject.GetComponent<InputField>();
        m_GetCodeBindingBtn = m_BindingPhonePanel.transform.Find("Button_GetCode").gameObject;
        m_LoginBindingBtn = m_BindingPhonePanel.transform.Find("Button_Binding").gameObject;

        m_RelevanceWeChatBtn = m_AlreadyInPanel.transform.Find("RelevanceWeChatButton").gameObject;
        m_RelevancePhoneBtn = m_AlreadyInPanel.transform.Find("RelevancePhoneButton").gameObject;
        m_ExitBtn = m_AlreadyInPanel.transform.Find("Close_Button").gameObject;

        m_TitlePanel = m_uiForm.transform.Find("Panel").gameObject;
        m_TitleText = m_TitlePanel.transform.Find("TitleImage/Text").gameObject.GetComponent<Text>();
        m_TitleImageExitBtn = m_uiForm.transform.Find("Panel/TitleImage/Button").gameObject;

        m_InputFieldPhone = m_uiForm.transform.Find("Login/InputField_Phone").gameObject.GetComponent<InputField>();
        m_InputFieldCode = m_uiForm.transform.Find("Login/InputField_VerificationCode").gameObject.GetComponent<InputField>();

        UIEventScript loginUIEvent = m_LoginBtn.GetComponent<UIEventScript>();
        UIEventScript getCodeUIEvent = m_GetCodeBtn.GetComponent<UIEventScript>();

        UIEventScript weChatUIEvent = m_WeChatBtn.GetComponent<UIEventScript>();
        UIEventScript QQUIEvent = m_QQBtn.GetComponent<UIEventScript>();
        UIEventScript exitUIEvent = m_ExitBtn.GetComponent<UIEventScript>();

        UIEventScript relevanceWeChatUIEvent = m_RelevanceWeChatBtn.GetComponent<UIEventScript>();
        UIEventScript titleImageExitUIEvent = m_TitleImageExitBtn.GetComponent<UIEventScript>();
        UIEventScript relevancePhoneUIEvent =  m_RelevancePhoneBtn.GetComponent<UIEventScript>();

        UIEventScript getCodeBindingUIEvent = m_GetCodeBindingBtn.GetComponent<UIEventScript>();
        UIEventScript loginBindingUIEvent = m_LoginBindingBtn.GetComponent<UIEventScript>();

        // Each button's UIEventScript is given a click event ID, and code outside this class
        // routes those IDs to the handler methods here.
        loginUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Login);
        getCodeUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_GetCode);
        weChatUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_WeChat);
        QQUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_QQ);
        exitUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_AlreadyExit);
        relevanceWeChatUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_RelevanceWeChat);
        titleImageExitUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TitleImageExit);
        relevancePhoneUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_RelevancePhone);
        getCodeBindingUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_BindingGetCode);
        loginBindingUIEvent.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_BindingPhone);

        m_IndexDown = 120;
    }

    public void CloseUIForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
        m_uiForm = null;
    }

    public void StartGetCodeTextDown()
    {
        m_IndexDown = 120;
        // The get-code button's event component stays off until OnCheckGetCodeText reaches zero or
        // RefreshAccount turns it back on.
        m_GetCodeUIEventScript.enabled = false;
        // Registers OnCheckGetCodeText with 1000 and 120, the same count the label starts from.
        // RefreshAccount removes this callback by method reference.
        Singleton<TimerManager>.GetInstance().AddTimer(1000, 120, OnCheckGetCodeText);
    }

    private void OnCheckGetCodeText(int timerSequence) 
    {
        // The label is built before the decrement, so it shows the value from before this tick.
        // Trace: the ticks that see 120, 119 … 2 display those numbers. On the tick that sees 1,
        // the counter drops to 0 and the default label is restored, so "1s" is never shown.
        string GetCodeText = "重新获取验证码(" + m_IndexDown + "s)";
        m_IndexDown -= 1;


        // Zero ends the countdown: the default label returns and the button's event component is
        // enabled again.
        if (m_IndexDown <= 0)
        {
            CheckGetCodeText("获取验证码");
            m_GetCodeUIEventScript.enabled = true;
        }
        else 
        { 
            CheckGetCodeText(GetCodeText);
         
        }
    }

    public void CheckGetCodeText( string GetCodeText)
    {
        m_GetCodeText.text = GetCodeText;
    }

    /// <summary>
    /// Toggles the whole form and needs an open form, because m_uiForm is dereferenced without a
    /// check.
    /// </summary>
    public void ShowUI(bool value)
    {
        m_uiForm.gameObject.SetActive( value);
    }

   public void OnLogin()
    {
        // Both phone and code must be non-empty. Their contents are passed on with no format
        // check.
        if (string.IsNullOrEmpty(m_InputFieldPhone.text) || string.IsNullOrEmpty(m_InputFieldCode.text))
        {
            return;
        }
        Singleton<GameDataCenter>.GetInstance().ResquestPhoneLogin(m_InputFieldPhone.text, m_InputFieldCode.text, 2);
    }

   public void OnGetCode() 
   {
       // Sends the main phone field with 1. OnBindingGetCode sends the binding panel's phone field
       // with 2, so the two paths differ only in the field and this first argument.
       Singleton<GameDataCenter>.GetInstance().ResquestVerificationCode(1, m_InputFieldPhone.text);
   }

   public void CheckGetCode() { }

    public void OpenTitle(string strTitle)
    {
        // Sets the text and then shows the panel. OnTitleImageExit hides it again.
        m_TitleText.text = strTitle;
        m_TitlePanel.SetActive(true);
    }

   public void OnWeChatLogin()
    {
        // Starts the SDK third-party login with "1" and then reports event 1015. OnRelevanceWeChat
        // makes the same SDK call but sets isBindingWeChat first.
        Singleton<SDKManager>.GetInstance().SendThirdLogin("1");
        Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(1015, null);
    }

   public void RefreshAccount(string WeChatUid, string nickName, string phone) 
   {
       // Stops any running countdown and restores the get-code label and button, so an incoming
       // account does not leave the button disabled or the label counting.
       Singleton<TimerManager>.GetInstance().RemoveTimer(OnCheckGetCodeText);
       CheckGetCodeText("获取验证码");
       m_GetCodeUIEventScript.enabled = true;
        // Marks the data center as bound. OnAlreadyExit sets this back to false.
        Singleton<GameDataCenter>.GetInstance().m_isBinding = true;
        Debug.LogError("RefreshWeChat(string wechatUid) 111  :" +nickName);
       m_AlreadyInPanel.SetActive(true);
       // The uid decides which view is shown, but the text displayed is nickName. An empty uid
       // hides the WeChat row, shows the link button and clears the text.
       if (string.IsNullOrEmpty(WeChatUid))
       {
           m_WeChatPanel.SetActive(false);
           m_RelevanceWeChatBtn.SetActive(true);
           m_WeChatText.text = null;
       }
       else 
       {
           m_WeChatPanel.SetActive(true);
           m_RelevanceWeChatBtn.SetActive(false);
           m_WeChatText.text = nickName;
       }

       // Same switch for the phone row: an empty phone shows the link button, otherwise the number
       // is shown.
       if (string.IsNullOrEmpty(phone))
       {
           m_RelevancePhoneBtn.SetActive(true);
           m_PhoneNumPanel.SetActive(false);
           m_PhoneText.text = null;
       }
       else 
       {
           m_RelevancePhoneBtn.SetActive(false);
           m_PhoneNumPanel.SetActive(true);
           m_PhoneText.text = phone;
       }

        // Requested last, after the panel already reflects the new account.
        Singleton<GameDataCenter>.GetInstance().RequestCurUseBabyInfo();
    }

    public void OnAlreadyExit()
    {
        // Logout order: SDK logout first, then the exit flag, then every cached account object in
        // GameDataCenter is nulled and the login inputs are cleared.
        Singleton<SDKManager>.GetInstance().SendLogout();

        Singleton<GameDataCenter>.GetInstance().m_isAccountExit = true;

        Singleton<GameDataCenter>.GetInstance().m_BabyInfo = null ;
        Singleton<GameDataCenter>.GetInstance().m_WeChatUseInfo = null;
        Singleton<GameDataCenter>.GetInstance().m_PhoneUseInfo = null;
        m_AlreadyInPanel.SetActive(false);
        m_InputFieldPhone.text = null;
        m_InputFieldCode.text = null;
        Singleton<GameDataCenter>.GetInstance().m_usePhone = null;
        Singleton<GameDataCenter>.GetInstance().m_useWeChat = null;
        Singleton<GameDataCenter>.GetInstance().m_weChatBinding = null;
        Singleton<GameDataCenter>.GetInstance().m_phoneBinding = null;
        // Unity removes every PlayerPrefs key, not only the account ones, so any other setting
        // saved there is lost as well.
        PlayerPrefs.DeleteAll();
        Singleton<GameDataCenter>.GetInstance().m_isBinding = false;
        // Runs last, after the account fields above are null and m_isBinding is false.
        Singleton<LobbySystem>.GetInstance().OnRefreshBaby();
    }

    public void OnBindingGetCode()
    {
        Singleton<GameDataCenter>.GetInstance().ResquestVerificationCode(2, m_InputFieldBindingPhone.text);
    }
    public void OnBindingPhone()
    {
        // Same non-empty rule as OnLogin, applied to the binding panel's fields.
        if (string.IsNullOrEmpty(m_InputFieldBindingPhone.text) || string.IsNullOrEmpty(m_InputFieldBindingCode.text))
        {
            return;
        }
        Singleton<GameDataCenter>.GetInstance().RequestBindingPhone(m_InputFieldBindingPhone.text, m_InputFieldBindingCode.text);
    }
    public void OnRelevanceWeChat()
    {
        // Set before the SDK call, so the flag is already true when the third-party login begins.
        Singleton<GameDataCenter>.GetInstance().isBindingWeChat = true;
        Singleton<SDKManager>.GetInstance().SendThirdLogin("1");
    }

    public void OnRelevancePhone()
    {
        // Only shows the panel. Its input fields keep whatever text they held before.
        m_BindingPhonePanel.SetActive(true);
    }
    public void OnRefreshBindingWeChat(string WeChatUid, string nickName)
    {
        m_RelevanceWeChatBtn.SetActive(false);
        m_WeChatPanel.SetActive(true);
        m_WeChatText.text = nickName;
    }

    public void OnRefreshBindingPhone( string phone)
    {
        // Hides the binding panel and switches the phone row from the link button to the number.
        m_BindingPhonePanel.SetActive(false);
        m_RelevancePhoneBtn.SetActive(false);
        m_PhoneNumPanel.SetActive(true);
        m_PhoneText.text = phone;
    }

    public void OnTitleImageExit()
    {
        m_TitlePanel.SetActive(false);
    }

    /// <summary>
    /// Fills the logged-in panel from up to two account records: the phone-login account first,
    /// then the WeChat-login account. It only turns rows and the panel on and link buttons off. A
    /// null record, or a missing uid or mobile with no binding record, leaves that row as it was.
    /// When both records are set, the second block runs last: the WeChat row ends with
    /// useWeChat.nickname, and the phone row is overwritten only if useWeChat.mobile or
    /// phoneBinding is present.
    /// </summary>
    public void RefreshAccountInfo(UseInfo usePhone, UseInfo useWeChat, UseInfo phoneBinding, UseInfo weChatBinding)
    {
        if (usePhone != null)
        {
            m_AlreadyInPanel.SetActive(true);
            m_PhoneNumPanel.SetActive(true);
            m_PhoneText.text = usePhone.mobile;
            m_BindingPhonePanel.SetActive(false);
            m_RelevancePhoneBtn.SetActive(false);

            // A phone account with a WeChat uid shows its own nickname. Without a uid, a separate
            // weChatBinding record supplies the name.
            if (string.IsNullOrEmpty(usePhone.wechatUid))
            {
                if (weChatBinding != null)
                {
                    m_RelevanceWeChatBtn.SetActive(false);
                    m_WeChatPanel.SetActive(true);
                    m_WeChatText.text = weChatBinding.nickname;
                }
            }
            else 
            {
                m_RelevanceWeChatBtn.SetActive(false);
                m_WeChatPanel.SetActive(true);
                m_WeChatText.text = usePhone.nickname;
            }
        }

        if (useWeChat != null)
        {
            m_AlreadyInPanel.SetActive(true);
            m_BindingPhonePanel.SetActive(false);
            m_RelevanceWeChatBtn.SetActive(false);
            m_WeChatPanel.SetActive(true);
            m_WeChatText.text = useWeChat.nickname;
            // Mirror of the phone case: the account's own mobile is used if present, otherwise
            // phoneBinding's.
            if (string.IsNullOrEmpty(useWeChat.mobile))
            {
                if (phoneBinding != null)
                {
                    m_PhoneNumPanel.SetActive(true);
                    m_PhoneText.text = phoneBinding.mobile;
                    m_RelevancePhoneBtn.SetActive(false);
                }
            }
            else 
            {
                m_PhoneNumPanel.SetActive(true);
                m_PhoneText.text =  useWeChat.mobile;
                m_RelevancePhoneBtn.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Applies the same layout rules as RefreshAccountInfo, but from plain strings, with emptiness
    /// in place of null. Example: usePhone "A", useWeChat empty and weChatBinding "B" show phone A
    /// and WeChat B, and the second block is skipped.
    /// </summary>
    public void RestAccountInfo(string usePhone, string useWeChat, string phoneBinding, string weChatBinding)
    {
        Debug.LogError("RestAccountInfo   1:" + usePhone + "  2:" + useWeChat + "  3:" + phoneBinding + "  4:" + weChatBinding);
        if (!string.IsNullOrEmpty(usePhone))
        {
            m_AlreadyInPanel.SetActive(true);
            m_PhoneNumPanel.SetActive(true);
            m_PhoneText.text = usePhone;
            m_BindingPhonePanel.SetActive(false);
            m_RelevancePhoneBtn.SetActive(false);
            if (string.IsNullOrEmpty(useWeChat))
            {
                if (!string.IsNullOrEmpty(weChatBinding))
                {
                    m_RelevanceWeChatBtn.SetActive(false);
                    m_WeChatPanel.SetActive(true);
                    m_WeChatText.text = weChatBinding;
                }
            }
            else
            {
                m_RelevanceWeChatBtn.SetActive(false);
                m_WeChatPanel.SetActive(true);
                m_WeChatText.text = useWeChat;
            }
        }

        if (!string.IsNullOrEmpty(useWeChat))
        {
            m_AlreadyInPanel.SetActive(true);
            m_BindingPhonePanel.SetActive(false);
            m_RelevanceWeChatBtn.SetActive(false);
            m_WeChatPanel.SetActive(true);
            m_WeChatText.text = useWeChat;
            // The phone side is keyed on usePhone itself, so when both account strings are set the
            // phone row shows usePhone, the same as the first block.
            if (string.IsNullOrEmpty(usePhone))
            {
                if (!string.IsNullOrEmpty(phoneBinding))
                {
                    m_PhoneNumPanel.SetActive(true);
                    m_PhoneText.text = phoneBinding;
                    m_RelevancePhoneBtn.SetActive(false);
                }
            }
            else
            {
                m_PhoneNumPanel.SetActive(true);
                m_PhoneText.text = usePhone;
                m_RelevancePhoneBtn.SetActive(false);
            }
        }
    }
}
