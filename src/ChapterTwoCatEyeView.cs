/*
 * Opens the cat-eye form and binds its single button's click to Chapter2_CatEye; CloseForm closes
 * the form only if it is open, then clears the reference.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 离开家的你第二章的界面显示与操作
/// </summary>
public class ChapterTwoCatEyeView
{
    private UIFormScript m_uiForm;
    private GameObject m_CatEyeBtn;

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
        // Cleared even when nothing was open, so a repeat call skips the close.
        m_uiForm = null;
    }

    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/CatEyeUIForm", false, true);
        m_CatEyeBtn = m_uiForm.transform.Find("CatEyeButton").gameObject;
        UIEventScript btnScript = m_CatEyeBtn.GetComponent<UIEventScript>();
        btnScript.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter2_CatEye);
    }
}
