/*
 * Opens the CanvasSix form, binds its close button to the chapter-6 close event, and plays four
 * voice clips in a fixed order. Each step plays a clip, reads its length in seconds, and schedules
 * the next step on a timer after that many milliseconds, so the clips run back to back. CloseForm
 * removes every pending step timer and stops the sounds, so the chain does not carry on after the
 * form has closed.
 */
using UnityEngine;
public class RedHatSixView
{
    private UIFormScript m_uiForm;

    private GameObject m_CloseBtn;

    public RedHatSixView() { }

    public void OpenForm()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/RedHat/CanvasSix", false, true);
        m_CloseBtn = m_uiForm.transform.Find("Bg/Button").gameObject;
        UIEventScript closeuipevent = m_CloseBtn.GetComponent<UIEventScript>();
        closeuipevent.SetUIEvent(enUIEventType.Click, enUIEventID.RedHatChapter6_OnClose);

        // The clip chain starts as soon as the form opens.
        OnQuestionFirst();
    }

    public void OnQuestionFirst()
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(126);
        float length = Singleton<SoundManager>.GetInstance().GetRedHatLength(126);

        // Seconds become whole milliseconds by truncation: a 2.75 s clip gives 2750 ms, and 2.9996
        // s gives 2999.
        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnQuestionFirstBack);
    }

    private void OnQuestionFirstBack(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(127);
        float length = Singleton<SoundManager>.GetInstance().GetRedHatLength(127);

        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnQuestionSecond);
    }

    private void OnQuestionSecond(int timerSequence)
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(128);
        float length = Singleton<SoundManager>.GetInstance().GetRedHatLength(128);

        Singleton<TimerManager>.GetInstance().AddTimer((int)(length * 1000), 1, OnQuestionSecondBack);
    }

    private void OnQuestionSecondBack(int timerSequence)
    {
        // Last step in the chain; it schedules nothing further.
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(129);
    }

    public void CloseForm()
    {
        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
        // All three scheduled callbacks are removed, whichever step the chain had reached when the
        // form closed.
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnQuestionFirstBack);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnQuestionSecond);
        Singleton<TimerManager>.GetInstance().RemoveTimer(OnQuestionSecondBack);
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }
}
