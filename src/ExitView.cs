/*
 * Shows a quit confirmation dialog whose two buttons raise cancel and exit click events;
 * cancelling just closes the form, while exiting sets the framework's close flag and asks Unity to
 * quit.
 */
using UnityEngine;

public class ExitView
{
    private UIFormScript m_uiForm;
    GameObject m_CanelBtn;
    GameObject m_ExitBtn;


    public void OpenUIForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(
            "UGUI/Form/System/Lobby/ExitUIForm", false, true);

        m_CanelBtn = m_uiForm.transform.Find("ExitPanel/ExitBg/CanelButton").gameObject;
        m_ExitBtn = m_uiForm.transform.Find("ExitPanel/ExitBg/ExitButton").gameObject;

        UIEventScript CanelBtnListener = m_CanelBtn.GetComponent<UIEventScript>();
        UIEventScript ExitBtnListener = m_ExitBtn.GetComponent<UIEventScript>();

        //定义事件, 与事件监听器结合
        CanelBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.AppCommon_CanelExit);
        ExitBtnListener.SetUIEvent(enUIEventType.Click, enUIEventID.AppCommon_Exit);
        
    }

    /// <summary>
    /// m_uiForm is cleared even when no form was open, so a repeated call does nothing more.
    /// </summary>
    public void CloseUIForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }

        m_uiForm = null;
    }


    public void Canel()
    {
        CloseUIForm();
    }


    public void Exit()
    {
        // Set before Application.Quit, which Unity ignores when running in the editor.
        GameFramework.CloseGame = true;

        Application.Quit();
    }
}
