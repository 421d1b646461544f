/*
 * Shows a dragged item as a UI image that follows a world-space point. OpenForm loads the form,
 * sets the sprite at its native size and places it; Drag and DragEnd keep it moving, and DragEnd
 * then closes the form. Scale and rotation can be changed while the form is open, and CloseForm
 * puts them back to identity.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeSafeDragItemView
{
    private UIFormScript m_uiForm;
    private GameObject m_dragItemView;

    /// <summary>
    /// 开启界面
    /// </summary>
    public void OpenForm(Sprite sprite, Vector3 position)
    {
        m_uiForm = Singleton<UIManager>.GetInstance().OpenForm("NoAssetBundle/HomeSafeDragUIFrom", false, true);

        if (m_uiForm != null)
        {
            m_dragItemView = m_uiForm.transform.Find("Image").gameObject;   //界面拖动物体加载
            Image image = m_dragItemView.GetComponent<Image>();
            image.sprite = sprite;  //换成拖动的图片
            image.SetNativeSize();  //设置原生尺寸
            // The point goes from world to screen through Camera.main, then from screen back to
            // world through the UI form camera, so the image sits over the scene point.
            image.transform.position = WordPositionTransUI(position);   //物体位置设置为世界坐标转化而来的UI坐标
        }
    }

    //关闭界面
    public void CloseForm()
    {
        if (m_dragItemView != null)
        {
            m_dragItemView.transform.localScale = Vector3.one;  //缩放归零
            m_dragItemView.transform.localRotation = Quaternion.Euler(Vector3.zero);    //角度归零
        }

        if (m_uiForm != null)
        {
            Singleton<UIManager>.GetInstance().CloseForm(m_uiForm);
        }
    }

    public void RefreshScale(Vector3 scale)
    {
        m_dragItemView.transform.localScale = scale;
    }

    //刷新图片角度
    public void RefreshRotation(Vector3 rotation)
    {
        m_dragItemView.transform.localRotation = Quaternion.Euler(rotation);
    }

    //拖动
    public void Drag(Vector3 pos)
    {
        if (m_dragItemView != null)
        {
            m_dragItemView.transform.position = WordPositionTransUI(pos);
        }
    }

    //拖动结束
    public void DragEnd(Vector3 pos)
    {
        if (m_dragItemView != null)
        {
            m_dragItemView.transform.position = WordPositionTransUI(pos);
            CloseForm();
        }
    }

    //世界坐标转化为UI坐标
    public Vector3 WordPositionTransUI(Vector3 pos)
    {
        Vector3 screenPos = Camera.main.WorldToScreenPoint(pos);
        // The screen z from Camera.main is passed unchanged as the depth for the form camera's
        // conversion.
        Vector3 wordPos = Singleton<UIManager>.GetInstance().formCamera.ScreenToWorldPoint(screenPos);
        return wordPos;
    }
}
