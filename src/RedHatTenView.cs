/*
 * Drives a three-step tap sequence on the CanvasTen form. OpenForm caches the three buttons and a
 * Shine marker and binds each button's click to its own event. Each Shine method moves the marker
 * to the button expected next. Boolean flags make the steps count only in the order tuzi, yu,
 * niao.
 */
using UnityEngine;

public class RedHatTenView
{
    private UIFormScript m_uiForm;
    private GameObject m_tuziBtn, m_yunBtn, m_niaoBtn, m_Shine;
    private Transform m_ShineTransform;
    /// <summary>
    /// Progress flags; ShineNiao clears them, which resets the sequence.
    /// </summary>
    private bool m_isTuzi;
    private bool m_isYu;
    private bool m_isNiao;

    public RedHatTenView()
    { }
    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/RedHat/CanvasTen", false, true);
        m_tuziBtn = m_uiForm.transform.Find("Bg/tuzi").gameObject;
        m_yunBtn = m_uiForm.transform.Find("Bg/yu").gameObject;
        m_niaoBtn = m_uiForm.transform.Find("Bg/niao").gameObject;
        m_Shine = m_uiForm.transform.Find("Bg/Shine").gameObject;
        m_ShineTransform = m_Shine.transform;

        UIEventScript tuzi = m_tuziBtn.GetComponent<UIEventScript>();
        UIEventScript yun = m_yunBtn.GetComponent<UIEventScript>();
        UIEventScript niao = m_niaoBtn.GetComponent<UIEventScript>();

        tuzi.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter10_OnTuzi);
        yun.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter10_OnYu);
        niao.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter10_OnNiao);
    }

    public void CloseForm()
    {
        if (m_Shine != null)
        {
            // Reactivates the marker that ShineNiao hides, undoing that hide before the form
            // closes.
            m_Shine.SetActive(true);
        }
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
    }

    public void ShineTuZi()
    {
        // Tuzi needs no earlier step; it moves the marker onto the yu button.
        m_Shine.transform.position = m_yunBtn.transform.position;
        m_isTuzi = true;
    }
    public void ShineYu()
    {
        // Ignored until tuzi has been tapped.
        if (m_isTuzi)
        {
            m_Shine.transform.position = m_niaoBtn.transform.position;
            m_isYu = true;
        }
    }
    public void ShineNiao()
    {
        // Ignored until yu has been tapped. The marker goes back to the tuzi button and is hidden,
        // and the flags are cleared.
        if (m_isYu)
        {
            m_Shine.transform.position = m_tuziBtn.transform.position;
            m_Shine.SetActive(false);
            m_isTuzi = false;
            m_isYu = false;
        }
    }
}
