/*
 * Forwards analytics to Helper: a click event is sent as its enum member name via ToString, so
 * member X becomes key "X", and pause and resume pass straight through.
 */
using UnityEngine;
using C_Framework;

public class UmengSDKController : C_MonoSingleton<UmengSDKController> {

	public void ClickEvent(UmengSDKClickEvent _type)
    {
        Debug.Log(_type.ToString());
        C_MonoSingleton<Helper>.Instance().SendUmengAnalyticsEvent(_type.ToString());
    }
    public void ClickEvent(UmengSDKClickEvent _event, int value)
    {
        Debug.Log(_event.ToString());
        C_MonoSingleton<Helper>.Instance().SendUmengAnalyticsEvent(_event.ToString(), value);
    }

    public void ResumeEvent()
    {
        C_MonoSingleton<Helper>.Instance().SendUmengResumeEvent();
    }

    public void PauseEvent()
    {
        C_MonoSingleton<Helper>.Instance().SendUmengPauseEvent();
    }
}
