// Stand-in for the NativePicker plug-in (the phone's native date and time pickers). The "user" picks
// the value the host set through HostValue (used once), else the initial value; the answer comes on
// a later frame as Unix time in milliseconds, like the phone's own pickers.
using System;
using System.Collections;
using UnityEngine;

public class NativePicker : MonoBehaviour
{
    /// <summary>Set by the host ("pick VALUE"): a date and/or time DateTime.Parse reads, e.g. 2015-06-01 or 07:30.</summary>
    public static string HostValue { get; set; }

    public void ShowDatePicker(GameObject anchor, DateTime initial, Action<long> onSuccess, Action onCancel)
    {
        StartCoroutine(Answer(initial, onSuccess));
    }

    public void ShowTimePicker(GameObject anchor, Action<long> onSuccess, Action onCancel)
    {
        StartCoroutine(Answer(DateTime.Now, onSuccess));
    }

    IEnumerator Answer(DateTime initial, Action<long> onSuccess)
    {
        yield return null;
        DateTime value = HostValue != null ? DateTime.Parse(HostValue) : initial;
        HostValue = null;
        onSuccess(new DateTimeOffset(value).ToUnixTimeMilliseconds());
    }
}
