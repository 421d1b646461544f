/*
 * Helpers that accept null: a child lookup by transform path returns null for a missing form or
 * child, and NewSetActive calls SetActive only when the state would change.
 */
using UnityEngine;

/// <summary>
/// 界面查找、显隐的小工具
/// </summary>
public static class UITools
{
    /// <summary>
    /// 按路径查找界面下的子节点，找不到返回 null
    /// </summary>
    public static GameObject FindChild(UIFormScript form, string path)
    {
        if (form == null)
        {
            return null;
        }
        // Find takes a '/'-separated path relative to the form root, and it also finds inactive
        // children.
        Transform child = form.transform.Find(path);
        return child == null ? null : child.gameObject;
    }

    public static T FindChild<T>(UIFormScript form, string path) where T : Component
    {
        GameObject child = FindChild(form, path);
        return child == null ? null : child.GetComponent<T>();
    }

    public static void NewSetActive(GameObject go, bool active)
    {
        if (go != null && go.activeSelf != active)
        {
            go.SetActive(active);
        }
    }
}
