/*
 * Hosts the family center: opening it sets the empty-state flag, enables scene colliders, loads a
 * form with a home button and four tab toggles, and opens the four sub views held by LobbySystem.
 * Each toggle's handler shows its own view and hides the other three. CloseUIForm hides the sub
 * views, closes the form and undoes the flag and collider change made on open, so the two are
 * called in pairs. Home also changes the idle state, closes the calendar and then closes all four
 * sub views.
 */
using UnityEngine;
using UnityEngine.UI;

public class FamilyCenterView {
    private UIFormScript m_uiForm;
    GameObject m_HomeBtn;
    Toggle m_BabeFileToggle;
    /// <summary>
    /// Public so BabyFileView.OnTitleExit can switch to the account tab by setting isOn.
    /// </summary>
    public Toggle m_AccountManagerToggle;
    Toggle m_RelationToggle;
    Toggle m_ShareUsToggle;

    public void OpenUIForm() {
        // Cleared only in CloseUIForm; GoIdelState receives 51 here and 50 in Home.
        GameDataCenter.GetInstance().isEnterEnptyState = true;
        GameDataCenter.GetInstance().GoIdelState(51);
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();

        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(
            "UGUI/Form/System/Lobby/FamilyCenterUIForm", false, true);
        
        m_HomeBtn = m_uiForm.transform.Find("Panel/Image_Bg1/Button_Home").gameObject;
        
        m_BabeFileToggle = m_uiForm.transform.Find("Panel/Image_Bg1/ToggleGroup/Toggle_BabyFile").gameObject.GetComponent<Toggle>();
        m_AccountManagerToggle = m_uiForm.transform.Find("Panel/Image_Bg1/ToggleGroup/Toggle_AccountManager").gameObject.GetComponent<Toggle>();
        m_RelationToggle = m_uiForm.transform.Find("Panel/Image_Bg1/ToggleGroup/Toggle_RelationUs").gameObject.GetComponent<Toggle>();
        m_ShareUsToggle = m_uiForm.transform.Find("Panel/Image_Bg1/ToggleGroup/Toggle_ShareUs").gameObject.GetComponent<Toggle>();

        m_BabeFileToggle.onValueChanged.AddListener(BabyFile);
        m_AccountManagerToggle.onValueChanged.AddListener(AccountManagerToggle);
        m_RelationToggle.onValueChanged.AddListener(Relation);
        m_ShareUsToggle.onValueChanged.AddListener(ShareUs);

        UIEventScript HomeBtnListener = m_HomeBtn.GetComponent<UIEventScript>();

        //定义事件, 与事件监听器结合
        HomeBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_Home);


        // Three views are opened and hidden at once; the baby file view is opened last and filled
        // from the cached m_BabyInfo.
        Singleton<LobbySystem>.GetInstance().OpenShareUsView();
        Singleton<LobbySystem>.GetInstance().OpenRelationUsView();
        Singleton<LobbySystem>.GetInstance().OpenAccountManagerView();

        Singleton<LobbySystem>.GetInstance().ShowAccountManagerView(false);
        Singleton<LobbySystem>.GetInstance().ShowRelationView(false);
        Singleton<LobbySystem>.GetInstance().ShowShareUsView(false);

        Singleton<LobbySystem>.GetInstance().OpenBabyFileView();
        Singleton<LobbySystem>.GetInstance().OnRefreshBaby(GameDataCenter.GetInstance().m_BabyInfo);



        if (GameDataCenter.GetInstance().m_BabyInfo != null)
        {
            Debug.LogError("8888888888   1:"+ GameDataCenter.GetInstance().m_BabyInfo.birth + "   2:"+ GameDataCenter.GetInstance().m_BabyInfo.name  +"   3:"+ GameDataCenter.GetInstance().m_BabyInfo.sex);
        }


        // A new request is sent only when m_isRest is set and m_isAccountExit is not; m_isRest is
        // cleared first so that reopening does not request again.
        if (GameDataCenter.GetInstance().m_isRest  && !GameDataCenter.GetInstance().m_isAccountExit)
        {
            Debug.LogError("666666  ");
            GameDataCenter.GetInstance().m_isRest = false;
            GameDataCenter.GetInstance().m_isAccountExit = false;
            GameDataCenter.GetInstance().RequestCurUseBabyInfo();
        }


        // The account view receives the current phone and WeChat values and binding states on
        // every open.
        Singleton<LobbySystem>.GetInstance().RestAccountInfo(GameDataCenter.GetInstance().m_usePhone, GameDataCenter.GetInstance().m_useWeChat, GameDataCenter.GetInstance().m_phoneBinding, GameDataCenter.GetInstance().m_weChatBinding);
    }

    public void CloseUIForm()
    {
        // Undoes EnableBoxcollider from OpenUIForm.
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();

             Singleton<LobbySystem>.GetInstance().ShowAccountManagerView(false);
             Singleton<LobbySystem>.GetInstance().ShowRelationView(false);
             Singleton<LobbySystem>.GetInstance().ShowShareUsView(false);
             // The sub views are only hidden here; Home closes them.
             Singleton<LobbySystem>.GetInstance().ShowBabyFileView(false);
        
        

        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }

        m_uiForm = null;



        GameDataCenter.GetInstance().isEnterEnptyState = false;


    }

    /// <summary>
    /// CloseUIForm runs first, so the sub views are hidden before the calls below close them.
    /// </summary>
    public void Home()
    {
        GameDataCenter.GetInstance().GoIdelState(50);

        Singleton<SDKManager>.GetInstance().CloseCalendar();

        CloseUIForm();


         Singleton<LobbySystem>.GetInstance().CloseAccountManagerView();
         Singleton<LobbySystem>.GetInstance().CloseBabyFileView();
         Singleton<LobbySystem>.GetInstance().CloseRelationUsView();
         Singleton<LobbySystem>.GetInstance().CloseShareUsView();
    }



    /// <summary>
    /// Each of the four handlers sets all four views, showing its own when value is true and the
    /// other three otherwise. When the group switches tabs, both the old toggle (false) and the new
    /// one (true) fire, and what stays visible is what the last handler to run leaves.
    /// </summary>
    public void BabyFile(bool value)
    {
        Singleton<LobbySystem>.GetInstance().ShowBabyFileView(value);
        Singleton<LobbySystem>.GetInstance().ShowAccountManagerView(!value);
        Singleton<LobbySystem>.GetInstance().ShowRelationView(!value);
        Singleton<LobbySystem>.GetInstance().ShowShareUsView(!value);
    }
    public void AccountManagerToggle(bool value)
    {
        Singleton<LobbySystem>.GetInstance().ShowBabyFileView(!value);
        Singleton<LobbySystem>.GetInstance().ShowAccountManagerView(value);
        Singleton<LobbySystem>.GetInstance().ShowRelationView(!value);
        Singleton<LobbySystem>.GetInstance().ShowShareUsView(!value);
    }
    public void Relation(bool value)
    {
        Singleton<LobbySystem>.GetInstance().ShowBabyFileView(!value);
        Singleton<LobbySystem>.GetInstance().ShowAccountManagerView(!value);
        Singleton<LobbySystem>.GetInstance().ShowRelationView(value);
        Singleton<LobbySystem>.GetInstance().ShowShareUsView(!value);
    }
    public void ShareUs(bool value)
    {
        Singleton<LobbySystem>.GetInstance().ShowBabyFileView(!value);
        Singleton<LobbySystem>.GetInstance().ShowAccountManagerView(!value);
        Singleton<LobbySystem>.GetInstance().ShowRelationView(!value);
        Singleton<LobbySystem>.GetInstance().ShowShareUsView(value);

    }

}
