using UnityEngine;
using C_Framework;

/// <summary>
/// 退出应用程序
/// </summary>
public class UI_ApplicationQuit : C_BaseUI
{
    /// <summary>
    /// 退出应用程序
    /// </summary>
    public void ApplicationQuit()
    {
        // Quits the player; in the editor this call has no effect.
        Application.Quit();
    }
}
