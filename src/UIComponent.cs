/*
 * Base for widgets inside a form. Initialize records the owning UIFormScript once and ignores
 * later calls; the other virtual hooks do nothing unless a subclass overrides them.
 */
using UnityEngine;

/// <summary>
/// 界面组件基类，界面打开时由所属 UIFormScript 初始化并设置层级。
/// </summary>
public class UIComponent : MonoBehaviour
{
    protected UIFormScript m_belongedFormScript;
    protected bool m_isInitialized;

    public virtual void Initialize(UIFormScript formScript)
    {
        if (m_isInitialized)
        {
            return;
        }
        m_belongedFormScript = formScript;
        m_isInitialized = true;
    }

    public virtual void Hide()
    {
    }

    public virtual void Appear()
    {
    }

    public virtual void SetSortingOrder(int sortingOrder)
    {
    }
}
