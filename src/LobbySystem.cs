/*
 * Holds the lobby's sub-views and sits between the shared UI event bus, other systems and those
 * views. Init creates the eight view objects and subscribes one handler per lobby UI event ID;
 * UnInit removes exactly the same handler pairs. Most handlers and public methods only forward to
 * one view, behind a null check. The three Enter* handlers either start an asset download and poll
 * its progress into UI update events, or tear down the lobby and load a separate scene whose
 * Load*Finish callback then switches the game state.
 */
using UnityEngine;
public class LobbySystem : Singleton<LobbySystem>
{
    /// <summary>
    /// Resource paths of the lobby's UGUI forms, all under UGUI/Form/System/Lobby; none of them is
    /// read anywhere in this class.
    /// </summary>
    public const string Radio_Control = "UGUI/Form/System/Lobby/RadioControlUIForm";
    public const string LobbyUIForm = "UGUI/Form/System/Lobby/LobbyUIForm";
    public const string AccountManagerUIForm = "UGUI/Form/System/Lobby/AccountManagerUIForm";
    public const string BabyFileUIForm = "UGUI/Form/System/Lobby/BabyFileUIForm";
    public const string EamilUsUIForm = "UGUI/Form/System/Lobby/EamilUsUIForm";
    public const string FamilyCenterUIForm = "UGUI/Form/System/Lobby/FamilyCenterUIForm";
    public const string SexSettingUIForm = "UGUI/Form/System/Lobby/SexSettingUIForm";
    public const string ShareUIForm = "UGUI/Form/System/Lobby/ShareUIForm";
    /// <summary>
    /// The telescope form is the one path that sits a folder deeper, under Lobby/Telescope.
    /// </summary>
    public const string TelescopeMainForm = "UGUI/Form/System/Lobby/Telescope/TelescopeMainForm1";



    /// <summary>
    /// Each view field stays null until Init runs, so every null-guarded forwarding method below
    /// does nothing if it is called before Init.
    /// </summary>
    RadioControlView m_RadioControlView = null;
    LobbyView m_LobbyView = null;
    /// <summary>
    /// The only public view field, so code outside this class can reach the family center view
    /// directly, not only through OpenFamilyCenterView and CloseFamilyCenterView.
    /// </summary>
    public FamilyCenterView m_FamilyCenterView = null;
    /// <summary>
    /// Unlike the other views, this one is used without a null check by the Telescope button
    /// handlers and by TelescopeMainFormDec.
    /// </summary>
    TelescopeView m_telescopeView = null;
    BabyFileView m_BabyFileView = null;
    AccountManagerView m_AccountManagerView = null;
    RelationUsView m_RelationUsView = null;
    ShareUsView m_ShareUsView = null;

    
    /// <summary>
    /// Views are created before any listener is registered, so no handler can run while its target
    /// view is still null. Every AddUIEventListener here has a matching RemoveUIEventListener in
    /// UnInit with the same event ID and method; add or remove events in both places together.
    /// </summary>
    public override void Init()
    {
        // Base setup runs first, before any view or subscription exists.
        base.Init();

        // A second Init call would replace these objects with fresh ones and register every
        // handler again.
        m_RadioControlView = new RadioControlView();
        m_LobbyView = new LobbyView();
        m_FamilyCenterView = new FamilyCenterView();
        m_BabyFileView = new BabyFileView();
        m_telescopeView = new TelescopeView();
        m_AccountManagerView = new AccountManagerView();
        m_RelationUsView = new RelationUsView();
        m_ShareUsView = new ShareUsView();
        // Radio controls: back, pause, play, next and exit all route to m_RadioControlView; ShutUp
        // goes to the lobby view.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Radio_Back, OnRadio_Back);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Radio_Pause, OnRadio_Pause);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Radio_Play, OnRadio_Play);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Radio_Next, OnRadio_Next);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Radio_Exit, OnRadio_Exit);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_ShutUp, OnShutUp);
        
        // Account, login and binding events route to m_AccountManagerView, the baby profile events
        // to m_BabyFileView, and the four share events to m_ShareUsView.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_ParentCenter, OnOpenParentCenter);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Home, OnHome);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Login, OnLogin);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_GetCode, OnGetCode);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_QQ, OnQQ);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_WeChat, OnWeChat);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_AlreadyExit, OnAlreadyExit);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_RelevanceWeChat, OnRelevanceWechat);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_RelevancePhone, OnRelevancePhone);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TitleImageExit, OnTitleImageExit);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_BindingGetCode, OnBindingGetCode);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_BindingPhone, OnBindingPhone);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Baby_Save, OnBabySave);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Baby_Age, OnAge);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Baby_Sex, OnSex);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_BabySexAffirm, OnBabySexAffirm);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_BabySexCanel, OnBabySexCanel);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_BabyTitleExit, OnBabyTitleExit);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_ModificationBabyInfo, OnModificationBabyInfo);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Share_QQ, OnShareQQ);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Share_WeChat, OnShareWeChat);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Share_QQCircle, OnShareQQCircle);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_Share_WeChatCircle, OnShareWeChatCircle);

        // Entry events for the three separate scenes; each handler checks the scene's asset
        // download before loading.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_HomeSafe_Enter, EnterHomeSafe);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_RedHat_Enter, EnterRedHat);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_HareTortoise_Enter, EnterHareToroise);

        // Telescope events: close and Dec have their own handlers, and the other nine each map to
        // one BtnEvent index from 0 to 8.
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Close, TelescopeMainFormClose);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Dec, TelescopeMainFormDec);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_diqiu, TelescopeMainFormdiqiu);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_haiwang, TelescopeMainFormhaiwang);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_huo, TelescopeMainFormhuo);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Jin, TelescopeMainFormJin);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_mu, TelescopeMainFormmu);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Shui, TelescopeMainFormShui);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Sun, TelescopeMainFormSun);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_tianwang, TelescopeMainFormtianwang);
        Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_TelescopeMainForm_tu, LobbyTelescopeMainFormtu);

    }

    /// <summary>
    /// Only unsubscribes; the view objects created in Init stay assigned, so the public forwarding
    /// methods still reach them after this call.
    /// </summary>
    public override void UnInit()
    {
        // Base teardown runs before the listeners are removed, the opposite order from Init.
        base.UnInit();
        // Every event added in Init is removed here, using the same method group, so the delegates
        // compare equal.
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Radio_Back, OnRadio_Back);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Radio_Pause, OnRadio_Pause);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Radio_Play, OnRadio_Play);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Radio_Next, OnRadio_Next);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Radio_Exit, OnRadio_Exit);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_ShutUp, OnShutUp);
        
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_ParentCenter, OnOpenParentCenter);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Home, OnHome);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Login, OnLogin);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_GetCode, OnGetCode);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_QQ, OnQQ);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_WeChat, OnWeChat);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_AlreadyExit, OnAlreadyExit);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_RelevanceWeChat, OnRelevanceWechat);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_RelevancePhone, OnRelevancePhone);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TitleImageExit, OnTitleImageExit);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_BindingGetCode, OnBindingGetCode);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_BindingPhone, OnBindingPhone);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Baby_Save, OnBabySave);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Baby_Age, OnAge);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Baby_Sex, OnSex);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_BabySexAffirm, OnBabySexAffirm);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_BabySexCanel, OnBabySexCanel);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_BabyTitleExit, OnBabyTitleExit);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_ModificationBabyInfo, OnModificationBabyInfo);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Share_QQ, OnShareQQ);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Share_WeChat, OnShareWeChat);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Share_QQCircle, OnShareQQCircle);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_Share_WeChatCircle, OnShareWeChatCircle);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_HomeSafe_Enter, EnterHomeSafe);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_RedHat_Enter, EnterRedHat);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_HareTortoise_Enter, EnterHareToroise);

        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Close, TelescopeMainFormClose);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Dec, TelescopeMainFormDec);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_diqiu, TelescopeMainFormdiqiu);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_haiwang, TelescopeMainFormhaiwang);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_huo, TelescopeMainFormhuo);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Jin, TelescopeMainFormJin);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_mu, TelescopeMainFormmu);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Shui, TelescopeMainFormShui);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_Sun, TelescopeMainFormSun);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_tianwang, TelescopeMainFormtianwang);
        Singleton<UIEventManager>.GetInstance().RemoveUIEventListener(enUIEventID.Lobby_TelescopeMainForm_tu, LobbyTelescopeMainFormtu);

       
    }

    /// <summary>
    /// The private handlers from here on are reached only through the UI event bus; each ignores
    /// its UIEvent argument and calls one method on a view.
    /// </summary>
    void OnModificationBabyInfo(UIEvent uiEvent)
    {
        if (m_BabyFileView != null)
        {
            m_BabyFileView.OnModificationBabyInfo();
        }
    }
    void OnBabyTitleExit(UIEvent uiEvent)
    {
        if (m_BabyFileView != null)
        {
            m_BabyFileView.OnTitleExit();
        }
    }
    void OnBindingPhone(UIEvent uiEvent)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.OnBindingPhone();
        }
    }
    void OnBindingGetCode(UIEvent uiEvent)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.OnBindingGetCode();
        }
    }
    void OnShutUp(UIEvent uiEvent)
    {
        if(m_LobbyView!=null)
        {
            m_LobbyView.OnShutUp();
        }
    }
    void OnTitleImageExit(UIEvent uiEvent)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.OnTitleImageExit();
        }
    }
    void OnBabySexCanel(UIEvent uiEvent)
    {
        if (m_BabyFileView != null)
        {
            m_BabyFileView.OnBabySexCanel();
        }
    }
    void OnBabySexAffirm(UIEvent uiEvent)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OnBabySexAffirm();
        }
    }
    /// <summary>
    /// Public entry points such as this one let other systems push data or titles into a view; with
    /// a null view the call is silently dropped.
    /// </summary>
    public void OnOpenTitle(string strTitle)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OpenTitle(strTitle);
        }
    }
    /// <summary>
    /// Hands the caller's BabyInfo object straight to the baby file view, which does the saving.
    /// </summary>
    public void OnSaveBabyInfo(BabyInfo babyInfo)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OnSaveBabyInfo(babyInfo);
        }
    }
    /// <summary>
    /// Two overloads: this one refreshes the view from the given BabyInfo, while the parameterless
    /// one resets the whole form.
    /// </summary>
    public void OnRefreshBaby(BabyInfo babyInfo)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OnRefreshBaby(babyInfo);
        }
    }
    /// <summary>
    /// Used when there is no BabyInfo to show; the view's ResetUIForm decides what the reset state
    /// looks like.
    /// </summary>
    public void OnRefreshBaby()
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.ResetUIForm();
        }
    }
    void OnAlreadyExit(UIEvent uiEvent)
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OnAlreadyExit();
        }
    }
    void OnRelevanceWechat(UIEvent uiEvent)
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OnRelevanceWeChat();
        }
    }
    void OnRelevancePhone(UIEvent uiEvent)
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OnRelevancePhone();
        }
    }
    /// <summary>
    /// Sets the title on the account view, not the baby view; OnOpenTitle above does the same for
    /// the baby file view.
    /// </summary>
    public void OnAccountOpenTitle(string strTitle)
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OpenTitle(strTitle);
        }
    }
    /// <summary>
    /// Passes the WeChat uid and nickname together, in that order, to the account view.
    /// </summary>
    public void OnRefreshBindingWeChat(string WeChatUid,string nickName)
    {
       if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OnRefreshBindingWeChat(WeChatUid,nickName);
        }
    }
    public void OnRefreshBindingPhone(string phone)
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OnRefreshBindingPhone(phone);
        }
    }
    /// <summary>
    /// Takes four UseInfo objects in the order phone login, WeChat login, phone binding, WeChat
    /// binding; RestAccountInfo below takes four strings in the same order.
    /// </summary>
    public void OnRefreshAccountInfo(UseInfo usePhone,UseInfo useWeChat,UseInfo phoneBinding,UseInfo weChatBinding)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.RefreshAccountInfo(usePhone, useWeChat, phoneBinding, weChatBinding);
        }
    }
    public void RestAccountInfo(string usePhone, string useWeChat, string phoneBinding, string weChatBinding)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.RestAccountInfo(usePhone, useWeChat, phoneBinding, weChatBinding);
        }
    }
    /// <summary>
    /// The Open/Close pairs from here on only show or hide each view's form and carry no state of
    /// their own.
    /// </summary>
    public void OpenRadioControlView()
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.OpenUIForm();
        }
    }
    public void CloseRadioControlView()
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.CloseUIForm();
        }
    }
    public void OpenLobbyView()
    {
        if (m_LobbyView != null)
        {
            m_LobbyView.OpenUIForm();
        }
    }
    public void CloseLobbyView()
    {
        if (m_LobbyView != null)
        {
            m_LobbyView.CloseUIForm();
        }
    }
    public void OpenFamilyCenterView()
    {
        if(m_FamilyCenterView!=null)
        {
            m_FamilyCenterView.OpenUIForm();
        }
    }
    public void CloseFamilyCenterView()
    {
        if(m_FamilyCenterView!=null)
        {
            m_FamilyCenterView.CloseUIForm();
        }
    }
    public void OpenBabyFileView()
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OpenUIForm();
        }
    }
    public void CloseBabyFileView()
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.CloseUIForm();
        }
    }
    public void RestBabyInfo(BabyInfo babyInfo)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.RestBabyInfo(babyInfo);
        }
    }
    public void OpenAccountManagerView()
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OpenUIForm();
        }
    }
    public void CloseAccountManagerView()
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.CloseUIForm();
        }
    }
    public void OpenRelationUsView()
    {
        if(m_RelationUsView!=null)
        {
            m_RelationUsView.OpenUIForm();
        }
    }
    public void CloseRelationUsView()
    {
        if(m_RelationUsView!=null)
        {
            m_RelationUsView.CloseUIForm();
        }
    }
    public void OpenShareUsView()
    {
        if(m_ShareUsView!=null)
        {
            m_ShareUsView.OpenUIForm();
        }
    }
    public void CloseShareUsView()
    {
        if(m_ShareUsView!=null)
        {
            m_ShareUsView.CloseUIForm();
        }
    }
   
    /// <summary>
    /// Radio handlers are public but are also registered in Init; each maps one radio event to the
    /// matching RadioControlView command.
    /// </summary>
    public void OnRadio_Exit(UIEvent uiEvent)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.Exit();
        }
    }
    public void OnRadio_Play(UIEvent uiEvent)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.Play();
        }
    }
    public void OnRadio_Pause(UIEvent uiEvent)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.Pause();
        }
    }
    public void OnRadio_Next(UIEvent uiEvent)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.Next();
        }
    }
    public void OnRadio_Back(UIEvent uiEvent)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.Back();
        }
    }
    /// <summary>
    /// All three steps run only when the lobby view exists: the parent center opens, a PARENT_Root
    /// use event is requested, then the analytics event "ParentRootEnter" is sent.
    /// </summary>
    public void OnOpenParentCenter(UIEvent uiEvent)
    {
        if (m_LobbyView != null)
        {
            m_LobbyView.OpenParcentCenter();
            // The null second argument means no extra data goes with the PARENT_Root use event.
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enUseEventID.PARENT_Root, null);
            Singleton<SDKManager>.GetInstance().UmengEvent("ParentRootEnter");
        }
    }
    /// <summary>
    /// The Home event goes to the family center view, not the lobby view.
    /// </summary>
    public void OnHome(UIEvent uiEvent)
    {
        if(m_FamilyCenterView!=null)
        {
            m_FamilyCenterView.Home();
        }
    }
    public void OnSex(UIEvent uiEvent)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OnSex();
        }
    }
    public void OnAge(UIEvent uiEvent)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OnAge();
        }
    }
    /// <summary>
    /// The birth string is passed unchanged; SetAge on the baby view does any parsing.
    /// </summary>
    public void OnSetAge(string birth)
    {
        if (m_BabyFileView != null)
        {
            m_BabyFileView.SetAge(birth);
        }
    }
    void OnBabySave(UIEvent uiEvent)
    {
        if(m_BabyFileView!=null)
        {
            m_BabyFileView.OnSave();
        }
    }
    public void OnWeChat(UIEvent uiEvent)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.OnWeChatLogin();
        }
    }
    /// <summary>
    /// One call refreshes both the WeChat identity (uid, nickname) and the phone number on the
    /// account view.
    /// </summary>
    public void OnRefreshAccount(string WeChatUid,string nickName, string phone)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.RefreshAccount(WeChatUid, nickName, phone);
        }
    }
    public void OnQQ(UIEvent uiEvent)
    {
    }
    public void OnRefreshQQ(string tencetUid)
    {
    }
    public void OnGetCode(UIEvent uiEvent)
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.OnGetCode();
        }
    }
    /// <summary>
    /// Lets other systems ask the account view to check the verification code state, outside any UI
    /// event.
    /// </summary>
    public void OnCheckGetCode()
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.CheckGetCode();
        }
    }
    /// <summary>
    /// Starts the account view's countdown on the get-code text; this class does no timing of its
    /// own for it.
    /// </summary>
    public void StartGetCodeTextDown()
    {
        if(m_AccountManagerView!=null)
        {
            m_AccountManagerView.StartGetCodeTextDown();
        }
    }
    public void OnLogin(UIEvent uiEvent)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.OnLogin();
        }
    }
    public void OnShareWeChat(UIEvent uiEvent)
    {
        if(m_ShareUsView!=null)
        {
            m_ShareUsView.OnShareWeChat();
        }
    }
    public void OnShareQQ(UIEvent uiEvent)
    {
        if(m_ShareUsView!=null)
        {
            m_ShareUsView.OnShareQQ();
        }
    }
    void OnShareWeChatCircle(UIEvent uiEvent)
    {
        if(m_ShareUsView!=null)
        {
            m_ShareUsView.OnShareWeChatCircle();
        }
    }
    void OnShareQQCircle(UIEvent uiEvent)
    {
        if(m_ShareUsView!=null)
        {
            m_ShareUsView.OnShareQQCircle();
        }
    }
    /// <summary>
    /// Three outcomes. If the HOMESAFE asset is still downloading, the call returns and does
    /// nothing. If it is not downloaded and both GameFramework.UseResources and UseStreamingAssets
    /// are false, a download starts. Otherwise the lobby is torn down and the HomeSafe scene loads.
    /// </summary>
    public void EnterHomeSafe(UIEvent uiEvent)
    {
        // Checked first, so tapping again during a download neither starts a second download nor
        // loads a partial scene.
        if (MonoSingleton<VersionUpdateSystem>.GetInstance().IsDowning(enAssetType.HOMESAFE))
            return;
        // Example: if the asset is not downloaded but UseResources is true, the condition is false
        // and the scene loads at once. A download happens only when all three terms are true.
        if (!MonoSingleton<VersionUpdateSystem>.GetInstance().IsAssetDown(enAssetType.HOMESAFE) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
        {
            // The callback gets the download handle ex, whose versionUpdateInfo the timer below
            // reads on every tick.
            MonoSingleton<VersionUpdateSystem>.GetInstance().StartAssetDown(enAssetType.HOMESAFE, (ex) =>
             {
                 // Declared before AddTimer so the timer's lambda can capture it and remove its
                 // own timer. The lambda reads the variable when it runs, so it sees the ID that
                 // AddTimer returns.
                 int squeence = -1;
                // This timer is stopped only by its own RemoveTimer call below, or by anything
                // that clears all timers.
                squeence=Singleton<TimerManager>.instance.AddTimer(100, -1, (e) =>
                 {
                     // Dispatched before the stop check, so the tick that sees equal sizes still
                     // sends one last update. Example: total 5000 and current 5000 sends the
                     // update, then removes the timer.
                     Singleton<UIEventManager>.GetInstance().DispatchUIEvent(enUIEventID.Lobby_HomeSafeUI_Update, ex);
                     // Polling stops when the byte counts match or the download no longer runs
                     // (ended, failed or stopped short), so a failed download stops the timer too.
                     if (ex.versionUpdateInfo.downloadTotalSize == ex.versionUpdateInfo.currentdownloadSize|| ex.versionUpdateInfo.downState!=enDownState.Downing)
                     {
                         Singleton<TimerManager>.instance.RemoveTimer(squeence);
                     }
                 });
             }, false);
        }
        else
        {
            // Cancels the HTTP request that has GameDataCenter.ReponseKnowledge as its callback,
            // before the lobby is torn down.
            Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
            // The loader is reset here, before SceneResInfos and Load further down reuse it.
            MonoSingleton<GameLoader>.GetInstance().ResetLoader();
            // Stops AI listening, audio and AI speech through the SDK, then all sounds in the
            // game, then broadcasts STOP_SING to EventRouter listeners.
            Singleton<SDKManager>.GetInstance().SendStopAIListening();
            Singleton<SDKManager>.GetInstance().SendStopAudio();
            Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
            Singleton<SoundManager>.GetInstance().StopAllSound();
            Singleton<EventRouter>.GetInstance().BroadCastEvent("STOP_SING");
            Singleton<GameDataCenter>.GetInstance().GoIdelState(51);
            // Destroys the game object of the hero character's model container; mHeroCharactor and
            // its modelContainer must not be null here, or this line throws.
            GameObject.Destroy(Singleton<ActorManager>.GetInstance().mHeroCharactor.modelContainer.gameObject);
            MonoSingleton<LobbySceneMgr>.GetInstance();
            // Clears the lobby scene manager after the hero model is destroyed and before sounds
            // are unloaded.
            MonoSingleton<LobbySceneMgr>.ClearDestroy();
            Singleton<SoundManager>.GetInstance().UnLoadAllSound();
            // Clears every timer in TimerManager, not only those started by this class.
            Singleton<TimerManager>.GetInstance().RemoveAllTimer();
            // Names the scene resources before Load is called, so Load works on the HomeSafe set.
            MonoSingleton<GameLoader>.GetInstance().SceneResInfos("HomeSafe");
            // LoadHomeSafeFinish is the callback that leaves the loading state and closes the
            // loading form.
            MonoSingleton<GameLoader>.GetInstance().Load(LoadHomeSafeFinish);
            // The use event is requested after loading has been started, with no extra data.
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enUseEventID.HOMESAFE, null);
            // Switches to LoadingState right after Load is called; only the finish callback moves
            // the game on to HomeSafeState.
            Singleton<GameStateCtrl>.GetInstance().GotoState("LoadingState");
        }
    }

    /// <summary>
    /// Runs when the HomeSafe load completes. It bumps and stores the entry counter, enters
    /// HomeSafeState, then closes the loading form.
    /// </summary>
    public void LoadHomeSafeFinish()
    {
        // Counts completed HomeSafe loads in GameDataCenter, so the count changes only when a load
        // finishes, not when it starts.
        Singleton<GameDataCenter>.GetInstance().m_HomeSafeIndex++;
        // Saved to PlayerPrefs under the key "HomeSafeIndex", so the counter lasts across app
        // restarts. Example: an index of 2 becomes 3, and 3 is stored.
        PlayerPrefs.SetInt("HomeSafeIndex", Singleton<GameDataCenter>.GetInstance().m_HomeSafeIndex);
        // The new state is entered before the loading form closes.
        Singleton<GameStateCtrl>.GetInstance().GotoState("HomeSafeState");
        Singleton<LoadingSystem>.GetInstance().CloseLoadingForm();
    }
    /// <summary>
    /// Same three-way flow as EnterHomeSafe, but with the REDHAT asset type, the
    /// Lobby_RedHatUI_Update progress event and the RedHat scene.
    /// </summary>
    void EnterRedHat(UIEvent uiEvent)
    {
        if (MonoSingleton<VersionUpdateSystem>.GetInstance().IsDowning(enAssetType.REDHAT))
            return;
        // Downloads only when REDHAT is not on disk and neither UseResources nor
        // UseStreamingAssets is set.
        if (!MonoSingleton<VersionUpdateSystem>.GetInstance().IsAssetDown(enAssetType.REDHAT) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
        {
            MonoSingleton<VersionUpdateSystem>.GetInstance().StartAssetDown(enAssetType.REDHAT, (ex) =>
            {
                int squeence = -1;
                // The timer removes itself through the captured squeence once the sizes match or
                // the state is no longer Downing.
                squeence = Singleton<TimerManager>.instance.AddTimer(100, -1, (e) =>
                {
                    Singleton<UIEventManager>.GetInstance().DispatchUIEvent(enUIEventID.Lobby_RedHatUI_Update, ex);
                    if (ex.versionUpdateInfo.downloadTotalSize == ex.versionUpdateInfo.currentdownloadSize || ex.versionUpdateInfo.downState != enDownState.Downing)
                    {
                        Singleton<TimerManager>.instance.RemoveTimer(squeence);
                    }
                });
            }, false);
        }
        else
        {
            // Same teardown order as the HomeSafe branch: cancel the request, reset the loader,
            // stop audio and AI, destroy the hero model, clear the scene manager, unload sounds
            // and clear timers.
            Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
            MonoSingleton<GameLoader>.GetInstance().ResetLoader();
            Singleton<SDKManager>.GetInstance().SendStopAIListening();
            Singleton<SDKManager>.GetInstance().SendStopAudio();
            Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
            Singleton<SoundManager>.GetInstance().StopAllSound();
            Singleton<EventRouter>.GetInstance().BroadCastEvent("STOP_SING");
            Singleton<GameDataCenter>.GetInstance().GoIdelState(51);
            GameObject.Destroy(Singleton<ActorManager>.GetInstance().mHeroCharactor.modelContainer.gameObject);
            MonoSingleton<LobbySceneMgr>.GetInstance();
            MonoSingleton<LobbySceneMgr>.ClearDestroy();
            Singleton<SoundManager>.GetInstance().UnLoadAllSound();
            Singleton<TimerManager>.GetInstance().RemoveAllTimer();
            // The RedHat scene resources are named first; LoadRedHatFinish completes the switch.
            MonoSingleton<GameLoader>.GetInstance().SceneResInfos("RedHat");
            MonoSingleton<GameLoader>.GetInstance().Load(LoadRedHatFinish);
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enUseEventID.RED_Hat, null);
            Singleton<GameStateCtrl>.GetInstance().GotoState("LoadingState");
        }
    }

    /// <summary>
    /// Increments m_RedHatIndex and saves it to PlayerPrefs under "RedHatIndex" before entering
    /// RedHatState, the same pattern as LoadHomeSafeFinish.
    /// </summary>
    public void LoadRedHatFinish()
    {
        // Example: a stored 0 becomes 1 after the first completed RedHat load.
        Singleton<GameDataCenter>.GetInstance().m_RedHatIndex++;
        PlayerPrefs.SetInt("RedHatIndex", Singleton<GameDataCenter>.GetInstance().m_RedHatIndex);
        Singleton<GameStateCtrl>.GetInstance().GotoState("RedHatState");
        Singleton<LoadingSystem>.GetInstance().CloseLoadingForm();
    }
    /// <summary>
    /// Same three-way flow for the HARETORTOISE asset, with the Lobby_HareTortoiseUI_Update
    /// progress event and the HareTortoise scene.
    /// </summary>
    void EnterHareToroise(UIEvent uiEvent)
    {
        if (MonoSingleton<VersionUpdateSystem>.GetInstance().IsDowning(enAssetType.HARETORTOISE))
            return;
        if (!MonoSingleton<VersionUpdateSystem>.GetInstance().IsAssetDown(enAssetType.HARETORTOISE) && !GameFramework.UseResources && !GameFramework.UseStreamingAssets)
        {
            MonoSingleton<VersionUpdateSystem>.GetInstance().StartAssetDown(enAssetType.HARETORTOISE, (ex) =>
            {
                int squeence = -1;
                // Polls the download handle in the same way as the other two scenes and stops
                // under the same two conditions.
                squeence = Singleton<TimerManager>.instance.AddTimer(100, -1, (e) =>
                {
                    Singleton<UIEventManager>.GetInstance().DispatchUIEvent(enUIEventID.Lobby_HareTortoiseUI_Update, ex);
                    if (ex.versionUpdateInfo.downloadTotalSize == ex.versionUpdateInfo.currentdownloadSize || ex.versionUpdateInfo.downState != enDownState.Downing)
                    {
                        Singleton<TimerManager>.instance.RemoveTimer(squeence);
                    }
                });
            },false);
        }
        else
        {
            Singleton<HttpsLite>.GetInstance().CancelHttpRequest(Singleton<GameDataCenter>.GetInstance().ReponseKnowledge);
            MonoSingleton<GameLoader>.GetInstance().ResetLoader();
            Singleton<SDKManager>.GetInstance().SendStopAIListening();
            Singleton<SDKManager>.GetInstance().SendStopAudio();
            Singleton<SDKManager>.GetInstance().SendAIStopSpeaking();
            Singleton<SoundManager>.GetInstance().StopAllSound();
            Singleton<EventRouter>.GetInstance().BroadCastEvent("STOP_SING");
            Singleton<GameDataCenter>.GetInstance().GoIdelState(51);
            GameObject.Destroy(Singleton<ActorManager>.GetInstance().mHeroCharactor.modelContainer.gameObject);
            MonoSingleton<LobbySceneMgr>.GetInstance();
            MonoSingleton<LobbySceneMgr>.ClearDestroy();
            Singleton<SoundManager>.GetInstance().UnLoadAllSound();
            Singleton<TimerManager>.GetInstance().RemoveAllTimer();
            // Loads the HareTortoise scene resources; LoadHareToroiseFinish runs when the load
            // ends.
            MonoSingleton<GameLoader>.GetInstance().SceneResInfos("HareTortoise");
            MonoSingleton<GameLoader>.GetInstance().Load(LoadHareToroiseFinish);
            Singleton<GameDataCenter>.GetInstance().ResquestUseEvent(enUseEventID.RED_Hat, null);
            Singleton<GameStateCtrl>.GetInstance().GotoState("LoadingState");
        }
    }

    /// <summary>
    /// Unlike the HomeSafe and RedHat finish callbacks, this one keeps no entry counter and writes
    /// nothing to PlayerPrefs; it only changes state and closes the loading form.
    /// </summary>
    public void LoadHareToroiseFinish()
    {
        Singleton<GameStateCtrl>.GetInstance().GotoState("HareToroiseState");
        Singleton<LoadingSystem>.GetInstance().CloseLoadingForm();
    }

    /// <summary>
    /// The Show* methods pass a visibility flag to a view's ShowUI, which is separate from opening
    /// or closing its form.
    /// </summary>
    public void ShowBabyFileView(bool value)
    {
        if (m_BabyFileView != null)
        {
            m_BabyFileView.ShowUI(value);
        }
    }
    public void ShowRelationView(bool value)
    {
        if (m_RelationUsView != null)
        {
            m_RelationUsView.ShowUI(value);
        }
    }
    public void ShowAccountManagerView(bool value)
    {
        if (m_AccountManagerView != null)
        {
            m_AccountManagerView.ShowUI(value);
        }
    }
    public void ShowShareUsView(bool value)
    {
        if (m_ShareUsView != null)
        {
            m_ShareUsView.ShowUI(value);
        }
    }

    /// <summary>
    /// Shows or hides the radio view's next and back buttons on request from other systems.
    /// </summary>
    public void ShowNext(bool value)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.ShowNext(value);
        }
    }
    public void ShowBack(bool value)
    {
        if (m_RadioControlView != null)
        {
            m_RadioControlView.ShowBack(value);
        }
    }

    /// <summary>
    /// The nine planet-button handlers pass fixed indices to BtnEvent: Sun 0, Shui 1, Jin 2, diqiu
    /// 3, huo 4, mu 5, tu 6, tianwang 7, haiwang 8. Changing an index changes which entry the view
    /// acts on. They use m_telescopeView without a null check, so Init must have run first.
    /// </summary>
    public void TelescopeMainFormSun(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(0);
    }
    public void TelescopeMainFormShui(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(1);
    }
    public void TelescopeMainFormJin(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(2);
    }
    public void TelescopeMainFormdiqiu(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(3);
    }
    public void TelescopeMainFormhuo(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(4);
    }
    public void TelescopeMainFormmu(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(5);
    }
    /// <summary>
    /// Bound to Lobby_TelescopeMainForm_tu in Init; index 6 falls between mu (5) and tianwang (7).
    /// </summary>
    public void LobbyTelescopeMainFormtu(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(6);
    }
    public void TelescopeMainFormtianwang(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(7);
    }
    public void TelescopeMainFormhaiwang(UIEvent uievent)
    {
        m_telescopeView.BtnEvent(8);
    }

    /// <summary>
    /// Closing the form pairs with DisEnableBoxcollider, while opening pairs with
    /// EnableBoxcollider; keep the two in step.
    /// </summary>
    public void TelescopeMainFormClose(UIEvent uievent)
    {
        if (m_telescopeView != null)
        {
            m_telescopeView.CloseUIForm();
        }

        // Runs even when m_telescopeView is null, so the lobby scene manager's colliders change
        // regardless of the form.
        MonoSingleton<LobbySceneMgr>.GetInstance().DisEnableBoxcollider();
    }

    /// <summary>
    /// Not bound to a UI event; other code calls it to open the telescope form.
    /// </summary>
    public void TelescopeMainFormOpen()
    {
        if(m_telescopeView !=null)
        {
            m_telescopeView.OpenUIForm();
        }

        // EnableBoxcollider runs here and in TelescopeMainFormDec, the two telescope paths that
        // end with the colliders on.
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();
    }

    /// <summary>
    /// Calls Dec on the view, then broadcasts CLOSETELESCOPE and enables the lobby colliders.
    /// Unlike TelescopeMainFormClose, it does not close the form itself.
    /// </summary>
    public void TelescopeMainFormDec(UIEvent uievent)
    {
        m_telescopeView.Dec();
        // Listeners for CLOSETELESCOPE are notified after Dec has already run on the view.
        Singleton<EventRouter>.GetInstance().BroadCastEvent("CLOSETELESCOPE");
        MonoSingleton<LobbySceneMgr>.GetInstance().EnableBoxcollider();
    }
}
