/*
 * Counts down in seconds from the total that was set before StartTimer, advanced by Unity's
 * per-frame Update. When it runs out, it dispatches the time-up event once through UIEventManager,
 * with this GameObject as the source.
 */
using UnityEngine;

/// <summary>
/// 界面倒计时：StartTimer 后按秒倒数 SetTotalTime 给出的时间，到时派发 TimeUp 对应的 UI 事件。
/// </summary>
public class UITimerScript : MonoBehaviour
{
    public float m_totalTime;
    public enUIEventID m_timeUpEventID;

    private float m_leftTime;
    private bool m_isRunning;

    public void SetTotalTime(float time)
    {
        m_totalTime = time;
    }

    public void SetTimerEventId(enTimerEventType eventType, enUIEventID eventID)
    {
        if (eventType == enTimerEventType.TimeUp)
        {
            m_timeUpEventID = eventID;
        }
    }

    public void StartTimer()
    {
        // Restarting resets the countdown to the full total. Changing the total while the timer
        // runs does not affect the current countdown.
        m_leftTime = m_totalTime;
        m_isRunning = true;
    }

    public void EndTimer()
    {
        m_isRunning = false;
    }

    void Update()
    {
        if (!m_isRunning)
        {
            return;
        }
        m_leftTime -= Time.deltaTime;
        if (m_leftTime <= 0)
        {
            m_isRunning = false;
            UIEvent uiEvent = new UIEvent();
            uiEvent.srcWidget = gameObject;
            Singleton<UIEventManager>.GetInstance().DispatchUIEvent(m_timeUpEventID, uiEvent);
        }
    }
}
