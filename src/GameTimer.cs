/*
 * Singleton clock that, every five seconds, sorts the current moment into sleep, rest or normal
 * play and into day or night. It raises a Logic event whenever either result changes.
 */
using System;
using UnityEngine;
using C_Framework;

public class GameTimer : C_MonoSingleton<GameTimer>
{
    string m_strGameStartRestTime = string.Empty;
    /// <summary>
    /// Empty means no rest is running. A new value is written to PlayerPrefs and saved at once, so
    /// a rest survives a restart.
    /// </summary>
    string GameStartRestTime
    {
        get
        {
            return m_strGameStartRestTime;
        }
        set
        {
            if (m_strGameStartRestTime != value)
            {
                m_strGameStartRestTime = value;
                PlayerPrefs.SetString("GameStartRestTime", m_strGameStartRestTime);
                PlayerPrefs.Save();
            }
        }
    }

    /// <summary>
    /// Seconds of awake play, counted in steps of 5; it lives only in memory, so a restart begins
    /// from 0.
    /// </summary>
    int m_fCurGameTime;

    GameTimerState m_CurGameTimerState;
    bool m_bIsDay = true;

    public GameTimerState CurGameTimerState
    {
        get
        {
            return m_CurGameTimerState;
        }
        set
        {
            if (m_CurGameTimerState != value)
            {
                m_CurGameTimerState = value;
                C_EventHandler.SendEvent(C_EventChannel.Logic, "GameTimerStateChange");
            }
        }
    }

    public bool IsDay
    {
        get
        {
            return m_bIsDay;
        }
        set
        {
            if (m_bIsDay != value)
            {
                m_bIsDay = value;
                C_EventHandler.SendEvent(C_EventChannel.Logic, "GameTimerWeatherChange");
            }
        }
    }

    /// <summary>
    /// Only the time of day of these two is used.
    /// </summary>
    DateTime dayDT = DateTime.ParseExact("06:00:00", "HH:mm:ss", null);
    DateTime nightDT = DateTime.ParseExact("18:00:00", "HH:mm:ss", null);

    DateTime getUpDT = DateTime.ParseExact("07:00:00", "HH:mm:ss", null);
    DateTime sleepDT = DateTime.ParseExact("22:00:00", "HH:mm:ss", null);

    public void Init()
    {
        // Read straight into the field, skipping the setter, so loading does not write back.
        m_strGameStartRestTime = PlayerPrefs.GetString("GameStartRestTime", string.Empty);
        CheckTime();

        // Called by name, first after 5 seconds and then every 5, matching the 5 added per check.
        InvokeRepeating("CheckTime", 5, 5);
    }

    /// <summary>
    /// Day is 06:00 to 18:00 outside the sleep time. Sleep runs from the stored sleep time over midnight
    /// to the get-up time. Awake, every check adds its 5 seconds of use; after the use length a rest
    /// starts, kept with its start time in PlayerPrefs, and ends after the rest length.
    /// </summary>
    public void CheckTime()
    {
        DateTime now = DateTime.Now;
        getUpDT = DateTime.ParseExact(Game.PlayerData.GetUpTime, "HH:mm:ss", null);
        sleepDT = DateTime.ParseExact(Game.PlayerData.SleepTime, "HH:mm:ss", null);
        // Times parsed without a date take today's date. So at 23:30 with sleep at 22:00, or at
        // 06:30 with get-up at 07:00, sleep is true.
        bool sleep = now < getUpDT || now >= sleepDT;
        IsDay = !sleep && now.TimeOfDay >= dayDT.TimeOfDay && now.TimeOfDay < nightDT.TimeOfDay;
        if (!sleep && GameStartRestTime == string.Empty)
        {
            m_fCurGameTime += 5;
            // UsedTime is in minutes: 30 gives 1800 seconds, reached after 360 checks.
            if (m_fCurGameTime >= Game.PlayerData.UsedTime * 60)
            {
                GameStartRestTime = now.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        if (GameStartRestTime != string.Empty && now >= DateTime.Parse(GameStartRestTime).AddMinutes(Game.PlayerData.AvatarRestTime))
        {
            GameStartRestTime = string.Empty;
            m_fCurGameTime = 0;
        }
        CurGameTimerState = sleep ? GameTimerState.Sleep : GameStartRestTime == string.Empty ? GameTimerState.Normal : GameTimerState.Rest;
    }
}
