/*
 * Shows the chapter-two choice screen: three options (tell a parent, call the police, open the
 * door) and a back button, laid over three panels. The police and parent choices swap the first
 * panel for the third or second and play a sound. The open-door choice plays a sound and switches
 * off the three option Buttons. ClosePolice and CloseParent return to the start by closing the
 * form, which stops sounds, re-enables the buttons and restores the panels, and then opening it
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 离开家的你第二章的界面显示与操作
/// </summary>
public class ChapterTwoView
{
    private UIFormScript m_uiForm;
    private GameObject m_tellParentBtn;
    private GameObject m_callPoliceBtn;
    private GameObject m_callOpenDoorBtn;
    private GameObject m_callOnUIBack;
    private GameObject m_Fight;
    private GameObject m_Police;
    private GameObject m_CatEye;
    /// <summary>
    /// 开启界面
    /// </summary>
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/ChapterTwoUIForm", false, true);
        m_tellParentBtn = m_uiForm.transform.Find("Panel_Bg/Button_CallParent").gameObject;
        m_callPoliceBtn = m_uiForm.transform.Find("Panel_Bg/Button_Police").gameObject;
        m_callOpenDoorBtn = m_uiForm.transform.Find("Panel_Bg/Button_Door").gameObject;
        m_callOnUIBack = m_uiForm.transform.Find("Panel_Bg/Button_Back").gameObject;
        UIEventScript btnScript_TellParent = m_tellParentBtn.GetComponent<UIEventScript>();
        UIEventScript btnScript_CallPolice = m_callPoliceBtn.GetComponent<UIEventScript>();
        UIEventScript btnScript_CallOpenDoor = m_callOpenDoorBtn.GetComponent<UIEventScript>();
        UIEventScript btnScript_CallOnUIBack = m_callOnUIBack.GetComponent<UIEventScript>();
        // Panel_Bg is the starting panel and holds the buttons found above; Panel_Bg_2 and
        // Panel_Bg_3 are the alternate panels.
        m_CatEye = m_uiForm.transform.Find("Panel_Bg").gameObject;
        m_Fight = m_uiForm.transform.Find("Panel_Bg_2").gameObject;
        m_Police = m_uiForm.transform.Find("Panel_Bg_3").gameObject;

        btnScript_TellParent.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter2_CallParent);
        btnScript_CallPolice.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter2_CallPolice);
        btnScript_CallOpenDoor.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter2_OpenDoor);
        btnScript_CallOnUIBack.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter2_Back);

        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter2).SoundCallback9(9);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseUIForm()
    {
        // Sounds are stopped and the panels restored before closing, so the next OpenForm starts
        // on Panel_Bg with every option enabled.
        Singleton<SoundManager>.GetInstance().StopOtherSound();
        ResetButton();
        m_CatEye.SetActive(true);
        m_Fight.SetActive(false);
        m_Police.SetActive(false);
        Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
    }

    /// <summary>
    /// 刷新打电话报警界面
    /// </summary>
    public void RefreshPolice()
    {
        // Only the panels switch here; the Button states are not touched.
        m_CatEye.SetActive(false);
        m_Police.SetActive(true);
        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter2).SoundStop13(13);
    }

    /// <summary>
    /// Reopening instead of switching panels back makes OpenForm's lookups, bindings and intro
    /// sound run again.
    /// </summary>
    public void ClosePolice()
    {
        CloseUIForm();
        OpenForm();
    }

    /// <summary>
    /// 刷新吵架界面
    /// </summary>
    public void RefreshParent()
    {
        m_CatEye.SetActive(false);
        m_Fight.SetActive(true);
        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter2).SoundCallback12(12);
    }
    public void CloseParent()
    {
        CloseUIForm();
        OpenForm();
    }
    /// <summary>
    /// 刷新不当行为界面
    /// </summary>
    public void RefreshOpenDoor()
    {
        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter2).SoundCallback10(10);
        // These are the Button components, not the UIEventScript click bindings set up in
        // OpenForm; ResetButton turns them back on.
        m_tellParentBtn.GetComponent<Button>().enabled = false;
        m_callPoliceBtn.GetComponent<Button>().enabled = false;
        m_callOpenDoorBtn.GetComponent<Button>().enabled = false;
    }

    /// <summary>
    /// 刷新事件类型，重置按钮状态
    /// </summary>
    public void ResetButton()
    {
        m_tellParentBtn.GetComponent<Button>().enabled = true;
        m_callPoliceBtn.GetComponent<Button>().enabled = true;
        m_callOpenDoorBtn.GetComponent<Button>().enabled = true;
    }
}
