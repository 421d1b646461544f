/*
 * Owns the list of timers and hands out increasing sequence numbers. One per-frame Update ticks
 * every timer and converts seconds to milliseconds. Removal marks a timer finished before dropping
 * it, so a timer already copied into this frame's snapshot does not fire after it has been
 * removed.
 */
using System.Collections.Generic;

/// <summary>
/// 毫秒定时器。由 Update(deltaTime) 每帧驱动；AddTimer 内不会回调，回调里移除定时器是安全的。
/// </summary>
public class TimerManager : Singleton<TimerManager>
{
    private List<Timer> m_timers = new List<Timer>();
    private int m_sequence = 0;

    //loop: 1 为一次，N 为 N 次，-1 为一直到被移除；返回定时器序号
    public int AddTimer(int time, int loop, Timer.OnTimeUpHandler onTimeUp)
    {
        m_sequence++;
        m_timers.Add(new Timer(time, loop, onTimeUp, m_sequence));
        return m_sequence;
    }

    public void RemoveTimer(int sequence)
    {
        m_timers.RemoveAll(timer => timer.sequence == sequence && Finish(timer));
    }

    //移除所有用这个回调的定时器
    public void RemoveTimer(Timer.OnTimeUpHandler onTimeUp)
    {
        m_timers.RemoveAll(timer => timer.onTimeUp == onTimeUp && Finish(timer));
    }

    public void RemoveAllTimer()
    {
        m_timers.RemoveAll(Finish);
    }

    //deltaTime: 秒
    public void Update(float deltaTime)
    {
        // 本帧新加的定时器不计入这一帧
        Timer[] timers = m_timers.ToArray();
        for (int i = 0; i < timers.Length; i++)
        {
            timers[i].Update(deltaTime * 1000f);
        }
        // Sweeps out timers that finished during this frame, including ones that used up their
        // loop count.
        m_timers.RemoveAll(timer => timer.IsFinished());
    }

    private static bool Finish(Timer timer)
    {
        timer.Finish();
        return true;
    }
}
