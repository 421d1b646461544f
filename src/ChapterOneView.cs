/*
 * Drives the first chapter's character buttons. OpenForm finds the Qiqi, Mengmeng and wolf buttons
 * and the finger hint by name and binds the buttons to the Chapter1 click events. Each Come method
 * plays a sound. For the two characters it also hides the finger and that character's button, then
 * adds a scene part through HomeSafeSceneMgr.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChapterOneView
{
    private UIFormScript m_uiForm;

    private GameObject m_qiqiBtn;
    private GameObject m_liliBtn;
    private GameObject m_daHuiLangBtn;
    private GameObject m_FingerIma;

    private int m_delayTime = 4000;
    public ChapterOneView()
    {

    }

    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/ChapterOneUIForm", false, true);
        // Transform.Find returns null for a missing child, so reading .gameObject throws if the
        // prefab lacks any of these names.
        m_qiqiBtn = m_uiForm.transform.Find("Button_Qiqi").gameObject;
        m_liliBtn = m_uiForm.transform.Find("Button_Mengmeng").gameObject;
        m_daHuiLangBtn = m_uiForm.transform.Find("Button_wolf").gameObject;
        m_FingerIma = m_uiForm.transform.Find("Image_Finger").gameObject;
        
        UIEventScript script_Qi = m_qiqiBtn.GetComponent<UIEventScript>();
        UIEventScript script_LiLi = m_liliBtn.GetComponent<UIEventScript>();
        UIEventScript script_DaHuiLang = m_daHuiLangBtn.GetComponent<UIEventScript>();

        script_Qi.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter1_Qi);
        script_LiLi.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter1_LiLi);
        script_DaHuiLang.SetUIEvent(enUIEventType.Click, enUIEventID.Chapter1_DaHuiLang);
    }

    public void CloseUIForm()
    {
        if (m_uiForm != null)
        {
            // The buttons and finger that the Come methods hide are turned back on before the
            // close. The wolf button is never hidden, so it is not reset.
            m_qiqiBtn.SetActive(true);
            m_liliBtn.SetActive(true);
            m_FingerIma.SetActive(true);
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
        
        m_uiForm = null;
    }

    public void QiQiCome()
    {
        Singleton<SoundManager>.GetInstance().PlaySE(3);
        m_FingerIma.SetActive(false);
        m_qiqiBtn.SetActive(false);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().AddScenePart(17);
    }

    public void LiLiCome()
    {
        Singleton<SoundManager>.GetInstance().PlaySE(4);
        m_FingerIma.SetActive(false);
        m_liliBtn.SetActive(false);
        MonoSingleton<HomeSafeSceneMgr>.GetInstance().AddScenePart(16);
    }

    /// <summary>
    /// Unlike the other two methods, this one only plays a sound and changes no objects.
    /// </summary>
    public void DaHuiLangCome()
    {
        Singleton<SoundManager>.GetInstance().PlaySE(5);
    }
}
