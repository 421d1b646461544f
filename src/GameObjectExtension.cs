/*
 * An extension method that skips SetActive when the object is null or already in the requested
 * state.
 */
using UnityEngine;

public static class GameObjectExtension
{
    //状态不同时才调用 SetActive
    public static void CustomSetActive(this GameObject go, bool active)
    {
        if (go != null && go.activeSelf != active)
        {
            go.SetActive(active);
        }
    }
}
