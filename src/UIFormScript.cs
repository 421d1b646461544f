/*
 * Sets up a form when UIManager opens it. It records the form's path and pool flag, makes sure the
 * root has a Canvas and a GraphicRaycaster, and applies the camera and sorting order. It then
 * initializes every UIComponent beneath it, inactive ones included, and passes each the same
 * sorting order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 挂在界面（Form）根节点上。formWidgets 是界面文件里按顺序登记的控件。
/// </summary>
public class UIFormScript : MonoBehaviour
{
    public GameObject[] formWidgets = new GameObject[0];

    [HideInInspector]
    public Canvas canvas;

    //打开时的路径，CloseForm 按路径关闭时用
    [HideInInspector]
    public string formPath;

    [HideInInspector]
    public bool useFormPool;

    /// <summary>
    /// 由 UIManager 在打开界面时调用
    /// </summary>
    public void Open(string path, bool isUseFormPool, Camera camera, int sortingOrder)
    {
        formPath = path;
        useFormPool = isUseFormPool;

        canvas = GetComponent<Canvas>();
        if (canvas == null)
        {
            canvas = gameObject.AddComponent<Canvas>();
        }
        if (GetComponent<GraphicRaycaster>() == null)
        {
            gameObject.AddComponent<GraphicRaycaster>();
        }
        // With no camera, the Canvas keeps its current render mode, e.g. the screen-space overlay
        // mode of a newly added Canvas.
        if (camera != null)
        {
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = camera;
        }
        canvas.sortingOrder = sortingOrder;

        UIComponent[] components = GetComponentsInChildren<UIComponent>(true);
        for (int i = 0; i < components.Length; i++)
        {
            components[i].Initialize(this);
            components[i].SetSortingOrder(sortingOrder);
        }
    }
}
