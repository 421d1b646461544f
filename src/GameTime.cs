/*
 * Measures wall-clock time between StartRecord and EndRecord and returns it as text.
 */
using UnityEngine;

public class GameTime : Singleton<GameTime>
{
    /// <summary>
    /// Also set when the singleton is constructed, so EndRecord called without StartRecord measures
    /// from construction.
    /// </summary>
    System.DateTime mStartTime = System.DateTime.Now;
    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }

    public void StartRecord()
    {
        mStartTime = System.DateTime.Now;
    }

    public string EndRecord()
    {
        string strSpan = string.Empty;
        System.DateTime stopTime = System.DateTime.Now;
        System.TimeSpan ts = stopTime - mStartTime;
        // Only nonzero parts are appended, each with its unit suffix. For example, 1 h 0 min 5 s
        // yields the hour and second parts only. Anything under one second returns an empty
        // string, and whole days are not included.
        if (ts.Hours > 0)
            strSpan += string.Format("{0}小时", ts.Hours);
        if (ts.Minutes > 0)
            strSpan += string.Format("{0}分钟", ts.Minutes);
        if (ts.Seconds > 0)
            strSpan += string.Format("{0}秒钟", ts.Seconds);
        return strSpan;

    }
}
