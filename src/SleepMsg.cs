/*
 * Keeps the sleep screen and the day/night background in step with the GameTimer singleton by
 * listening to its state-change and weather-change events.
 */
using C_Framework;
using UnityEngine;

public class SleepMsg : C_MonoSingleton<SleepMsg>
{
    void Start()
    {
        EventManager.m_Game_GameTimerStateChangeEvent.OnCallBackEventVoid += UpdateUI_Sleep;
        EventManager.m_Game_GameTimerWeatherChangeEvent.OnCallBackEventVoid += UpdateUI_MainBg;
        // GameTimer's first check ran before these were added: take its state now.
        UpdateUI_Sleep();
        UpdateUI_MainBg();
    }

    void UpdateUI_MainBg()
    {
        // IsDay picks the background: day clears night mode, and anything else sets it.
        if (C_MonoSingleton<GameTimer>.Instance().IsDay)
        {
            C_MonoSingleton<C_UIMgr>.Instance().GetUI<UI_MainBg>("UI_MainBg").SetNight(false);
        }
        else
        {
            C_MonoSingleton<C_UIMgr>.Instance().GetUI<UI_MainBg>("UI_MainBg").SetNight(true);
        }
    }

    void UpdateUI_Sleep()
    {
        if (C_MonoSingleton<GameTimer>.Instance().CurGameTimerState == GameTimerState.Sleep)
        {
            C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_Sleep", true);           
        }
        else if(C_MonoSingleton<C_UIMgr>.Instance().IsOpenedUI("UI_Sleep"))
        {
            C_MonoSingleton<C_UIMgr>.Instance().CloseUI("UI_Sleep");
        }
    }
}
