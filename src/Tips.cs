/*
 * Opens the UI_Tips screen with the given text as its parameter.
 */
using C_Framework;
using UnityEngine;

public class Tips
{
    public static void Create(string content)
    {
        C_MonoSingleton<C_UIMgr>.Instance().OpenUI("UI_Tips", true, false, content);
    }
}
