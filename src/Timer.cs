/// <summary>
/// TimerManager 里的一个定时器：每 time 毫秒回调一次，共 loop 次，loop 为 -1 时一直回调直到被移除。
/// </summary>
public class Timer
{
    public delegate void OnTimeUpHandler(int timerSequence);

    public readonly int sequence;
    public readonly OnTimeUpHandler onTimeUp;

    /// <summary>
    /// Period and time left, both in milliseconds; the int constructor argument is stored as a
    /// float.
    /// </summary>
    private float m_time;
    private float m_leftTime;
    private int m_loop;
    private bool m_finished;

    public Timer(int time, int loop, OnTimeUpHandler onTimeUp, int sequence)
    {
        m_time = time;
        m_leftTime = time;
        m_loop = loop;
        this.onTimeUp = onTimeUp;
        this.sequence = sequence;
    }

    public bool IsFinished()
    {
        return m_finished;
    }

    public void Finish()
    {
        m_finished = true;
    }

    //每帧最多回调一次
    public void Update(float deltaMs)
    {
        if (m_finished)
        {
            return;
        }

        m_leftTime -= deltaMs;
        if (m_leftTime > 0)
        {
            return;
        }

        // The overshoot carries over. With time 100 and a 130 ms frame, leftTime goes 100 → -30 →
        // 70, so the next callback comes 70 ms later.
        m_leftTime += m_time;
        // A loop of 0 or below never counts down to zero here, so that timer repeats until it is
        // finished from outside. A loop of 3 finishes on its third callback.
        if (m_loop > 0 && --m_loop == 0)
        {
            m_finished = true;
        }
        onTimeUp(sequence);
    }
}
