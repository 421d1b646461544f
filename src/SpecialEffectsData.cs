/*
 * Plain data holder naming an effect, its delay, its duration and the parent it attaches to.
 */
using UnityEngine;

public class SpecialEffectsData
{
    public string SpecialEffectsName;
    public float DelayTime;
    public float ContinueTime;
    public string ParentName;
    public Transform Parent
    {
        get;
        set;
    }
}
