/*
 * Drives a telescope screen that switches between a grid of planet buttons and a scrollable star
 * strip. OpenUIForm loads the form, tags each button with a click event ID and caches the panel
 * pieces that every other method uses, so it must run first. BtnEvent reveals the strip at one of
 * nine scroll stops and hides the buttons, Dec collapses the strip and shows the buttons again,
 * and CloseUIForm restores the starting layout. Opening and closing also pair a GameDataCenter
 * flag with a GoIdelState call: true with 51 on open, false with 50 on close.
 */
using UnityEngine;
using UnityEngine.UI;
public class TelescopeView
{
    private UIFormScript m_uiForm;
    private GameObject m_Btnsun;
    private GameObject m_Btnshui;
    private GameObject m_Btnjin;
    private GameObject m_Btndiqiu;
    private GameObject m_Btnhuo;
    private GameObject m_Btnmu;
    private GameObject m_Btntu;
    private GameObject m_Btntian;
    private GameObject m_Btnhai;
    private GameObject m_BtnDec;
    private GameObject m_BtnExit;
    public Transform m_Content;
    public Transform m_BtnGroup;
    /// <summary>
    /// Resting local position of StarGroup, reapplied before each selection and on close so
    /// scrolling always starts from the same offset.
    /// </summary>
    private Vector3 StartPosl = new Vector3(-559.25f, 0f, 0f);
    public Scrollbar m_scrollbar;
    public Transform m_contentD;
    public Transform m_EyeglassesPanel;
    //打开界面
    public void OpenUIForm()
    {
        GameDataCenter.GetInstance().isEnterEnptyState = true;
        GameDataCenter.GetInstance().GoIdelState(51);
		// The form must contain every child path looked up below, because transform.Find returns
		// null for a missing path and the following .gameObject would then throw.
		m_uiForm = UIManager.GetInstance().OpenForm("UGUI/Form/System/Lobby/Telescope/TelescopeMainForm1", false, true);
        m_Btnsun = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/sun").gameObject;
        m_Btnshui = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/shuixing").gameObject;
        m_Btnjin = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/jinxing").gameObject;
        m_Btndiqiu = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/diqiu").gameObject;
        m_Btnhuo = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/huoxing").gameObject;
        m_Btnmu = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/muxing").gameObject;
        m_Btntu = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/tuxing").gameObject;
        m_Btntian = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/tianwangxing").gameObject;
        m_Btnhai = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/haiwangxing").gameObject;
        m_BtnExit = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup/Exit").gameObject;
        m_BtnDec = m_uiForm.transform.Find("EyeglassesPanel/ScrollRect/Dec").gameObject;
        // Each button only receives a click event ID here, and this class attaches no handler of
        // its own.
        UIEventScript UIEventSun = m_Btnsun.GetComponent<UIEventScript>();
        UIEventSun.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_Sun);
        UIEventScript UIEventShui = m_Btnshui.GetComponent<UIEventScript>();
        UIEventShui.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_Shui);
        UIEventScript UIEventJin = m_Btnjin.GetComponent<UIEventScript>();
        UIEventJin.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_Jin);
        UIEventScript UIEventDiqiu = m_Btndiqiu.GetComponent<UIEventScript>();
        UIEventDiqiu.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_diqiu);
        UIEventScript UIEventhuo = m_Btnhuo.GetComponent<UIEventScript>();
        UIEventhuo.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_huo);
        UIEventScript UIEventmu = m_Btnmu.GetComponent<UIEventScript>();
        UIEventmu.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_mu);
        UIEventScript UIEventtu = m_Btntu.GetComponent<UIEventScript>();
        UIEventtu.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_tu);
        UIEventScript UIEventtian = m_Btntian.GetComponent<UIEventScript>();
        UIEventtian.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_tianwang);
        UIEventScript UIEventhai = m_Btnhai.GetComponent<UIEventScript>();
        UIEventhai.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_haiwang);
        UIEventScript UIEventClose = m_BtnExit.GetComponent<UIEventScript>();
        UIEventClose.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_Close);
        UIEventScript UIEventDec = m_BtnDec.GetComponent<UIEventScript>();
        UIEventDec.SetUIEvent(enUIEventType.Click, enUIEventID.Lobby_TelescopeMainForm_Dec);
        // Cached for the other methods. m_Content is the scroll area that is shown or hidden
        // through its scale, and m_contentD is the strip whose position is reset.
        m_Content = m_uiForm.transform.Find("EyeglassesPanel/ScrollRect").transform;
        m_BtnGroup = m_uiForm.transform.Find("EyeglassesPanel/BtnGroup").transform;
        m_scrollbar = m_uiForm.transform.Find("EyeglassesPanel/Scrollbar").GetComponent<Scrollbar>();
        m_contentD = m_uiForm.transform.Find("EyeglassesPanel/ScrollRect/View/StarGroup").transform;
    }
    //关闭界面
    public void CloseUIForm()
    {
        // The null check guards only the CloseForm call. The resets below still dereference the
        // cached transforms, so OpenUIForm must have run at least once.
        if (m_uiForm != null)
        {
            UIManager.GetInstance().CloseForm(m_uiForm);
        }
        // Leaves the view hidden, with no button group, collapsed content and the strip at its
        // start, so a later open begins from the same state.
        m_BtnGroup.gameObject.SetActive(false);
        m_Content.localScale = Vector3.zero;
        m_scrollbar.value = 0;
        m_contentD.localPosition = StartPosl;
        m_uiForm = null;
        // Reverses the flag and state change made at the start of OpenUIForm.
        GameDataCenter.GetInstance().isEnterEnptyState = false;
        GameDataCenter.GetInstance().GoIdelState(50);
    }

    public void Dec()
    {
        // Hides the strip by scaling it to zero rather than deactivating it, which matches how
        // BtnEvent reveals it with a scale of one.
        m_Content.localScale = Vector3.zero;
        m_BtnGroup.gameObject.SetActive(true); 
    }

    public void BtnEvent(int num)
    {
        // Position and scrollbar are reset before the switch, so any num outside 0 to 8 reaches
        // the default case and leaves the strip at its start.
        m_contentD.localPosition = StartPosl;
        m_scrollbar.value = 0f;
        m_Content.localScale = Vector3.one;
        m_BtnGroup.gameObject.SetActive(false); 
        // Indices 0 to 8 map to nine scrollbar stops spaced about 0.125 apart from 0 to 1. For
        // example, num 4 gives 0.4993082, close to the middle of the strip.
        switch (num)
        { 
            case 0:
                m_scrollbar.value = 0f;
                break;
            case 1:
                m_scrollbar.value = 0.1248258f;
                break;
            case 2:
                m_scrollbar.value = 0.2496542f;
                break;
            case 3:
                m_scrollbar.value = 0.3744797f;
                break;
            case 4:
                m_scrollbar.value = 0.4993082f;
                break;
            case 5:
                m_scrollbar.value = 0.6241348f;
                break;
            case 6:
                m_scrollbar.value = 0.7489613f;
                break;
            case 7:
                m_scrollbar.value = 0.8737886f;
                break;
            case 8:
                m_scrollbar.value = 1f;
                break;
            default : break;
        }
    }
}
