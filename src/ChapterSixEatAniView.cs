/*
 * Shows one of two outcome animations in chapter six, eating or not eating, and then hands control
 * back to the chapter. OpenForm loads the form and hides both animations. Each Show method
 * activates one and schedules its Stop method through TimerManager. Each Stop method hides it and
 * calls ItemShow on the current HomeChapter6.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChapterSixEatAniView
{
    private UIFormScript m_uiForm;
    
    public GameObject m_EatAni;
    public GameObject m_NotEat;
    public ChapterSixEatAniView()
    {

    }

    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/CanvasSixEatAni", false, true);
        m_EatAni = m_uiForm.transform.Find("EatAni").gameObject;
        m_NotEat = m_uiForm.transform.Find("NotEat").gameObject;
        m_EatAni.gameObject.SetActive(false);
        m_NotEat.gameObject.SetActive(false);
    }

    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }

        m_uiForm = null;
    }

    public void ShowEatAni()
    {
        m_EatAni.gameObject.SetActive(true);
        m_EatAni.GetComponent<Animator>().Play("DuoDuoEatAnimation");
        // StopEatAni is run by this timer, not by the end of the animation.
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, StopEatAni);
    }

    public void StopEatAni(int time)
    {
        // ItemShow below runs even when m_EatAni is null. It requires mHomeChapter to be a
        // HomeChapter6, because otherwise the as cast yields null and the call throws.
        if (m_EatAni != null)
        {
            m_EatAni.GetComponent<Animator>().StopRecording();
            m_EatAni.gameObject.SetActive(false);
        }

        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter6).ItemShow();
        
    }

    public void ShowNotEat()
    {
        m_NotEat.gameObject.SetActive(true);
        Singleton<TimerManager>.GetInstance().AddTimer(2000, 1, StopNotEat);
    }

    /// <summary>
    /// This ends the same way as StopEatAni, so both outcomes lead to ItemShow.
    /// </summary>
    public void StopNotEat(int time)
    {
        if (m_NotEat != null)
        {
            m_NotEat.gameObject.SetActive(false);
        }
        (MonoSingleton<HomeSafeSceneMgr>.GetInstance().mHomeChapter as HomeChapter6).ItemShow();
    }
}
