/*
 * Opens the loading form at LoadingSystem.LOADING_PATH on each Open and keeps the latest form for
 * Close to hand back to UIManager.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 加载进度条显示
/// </summary>
public class LoadingView
{
    private UIFormScript m_uiForm = null;

    public void Open()
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm(LoadingSystem.LOADING_PATH, false, true);

        if (m_uiForm == null)
        {
            return;
        }
    }

    public void Close()
    {
        Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
    }
}
