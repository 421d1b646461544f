/*
 * Wraps the Umeng analytics library. Constructing an instance calls Analytics.Start. Its methods
 * forward event names, labels, page names and level names to Analytics and GA without change. The
 * string constants name the events tracked for each section, with Enter and StayTime pairs for
 * most of them.
 */
using UnityEngine;
using Umeng;

public class UmengController {


    public const string HomeSafeEnter = "HomeSafeEnter";
    public const string HomeSafeStayTime = "HomeSafeStayTime";

    public const string WisdomStarEnter = "WisdomStarEnter";
    public const string WisdomStarStayTime = "WisdomStarStayTime";
    public const string WisdomStarChangeBackground = "WisdomStarChangeBackground";

    public const string ParentRootEnter = "ParentRootEnter";

    public const string RedHatEnter = "RedHatEnter";
    public const string RedHatStayTime = "RedHatStayTime";

    public UmengController()
    {

        // Each new instance calls Analytics.Start again.
        Analytics.Start();
    }

    public void Event(string ev)
    {
        Analytics.Event(ev);
    }

    public void Event(string ev, string label)
    {
        Analytics.Event(ev, label);
    }

    public void UmengEventBegin(string pageName)
    {
        Analytics.EventBegin(pageName);
    }
    public void UmengEventEnd(string pageName)
    {
        Analytics.EventEnd(pageName);
    }
    /// <summary>
    /// Level tracking goes through GA, while the other methods go through Analytics.
    /// </summary>
    public void UmengStartLevel(string level)
    {
        GA.StartLevel(level);
    }
    public void UmengFinishLevel(string level)
    {
        GA.FinishLevel(level);
    }


}
