/*
 * Opens forms from Resources paths under one UIRoot that survives scene loads. UIRoot also holds
 * an orthographic UI camera and, when one is needed, an EventSystem. OpenForm drops the extension
 * from the path and returns any form already open for it. Otherwise it reuses a hidden pooled
 * instance or instantiates the prefab, then calls UIFormScript.Open with the next sorting order.
 * CloseForm either hides the form in the pool, one per path, or destroys it. Destroyed forms are
 * pruned from the open list whenever the list is read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 界面管理：按 Resources 路径打开界面（Form），放在常驻的 UI 根节点下。
/// 同一路径的界面已打开时直接返回它；useFormPool 的界面关闭后隐藏留用，其余关闭即销毁。
/// </summary>
public class UIManager : Singleton<UIManager>
{
    private GameObject m_uiRoot;
    private Camera m_formCamera;
    private EventSystem m_eventSystem;
    private List<UIFormScript> m_forms = new List<UIFormScript>();
    private Dictionary<string, UIFormScript> m_pooledForms = new Dictionary<string, UIFormScript>();
    /// <summary>
    /// This number only increases, so each newly opened form, a reused pooled one included, sorts
    /// above every earlier one.
    /// </summary>
    private int m_sortingOrder;

    public Camera formCamera
    {
        get
        {
            CreateUIRoot();
            return m_formCamera;
        }
    }

    public UIFormScript OpenForm(string formPath, bool useFormPool, bool useCameraRenderMode)
    {
        string path = GetResourcePath(formPath);

        // 已打开的界面直接复用
        UIFormScript form = GetForm(path);
        if (form != null)
        {
            return form;
        }

        CreateUIRoot();
        // A pooled form leaves the pool before use, so the same instance cannot be handed out
        // twice.
        if (m_pooledForms.TryGetValue(path, out form))
        {
            m_pooledForms.Remove(path);
        }
        if (form != null)
        {
            form.gameObject.SetActive(true);
        }
        else
        {
            GameObject prefab = Resources.Load<GameObject>(path);
            if (prefab == null)
            {
                Debug.LogError("UIManager.OpenForm: form not found " + formPath);
                return null;
            }
            GameObject formObject = Object.Instantiate(prefab, m_uiRoot.transform);
            formObject.name = prefab.name;
            form = formObject.GetComponent<UIFormScript>();
            if (form == null)
            {
                form = formObject.AddComponent<UIFormScript>();
            }
        }

        form.Open(path, useFormPool, useCameraRenderMode ? m_formCamera : null, ++m_sortingOrder);
        m_forms.Add(form);
        return form;
    }

    public void CloseForm(UIFormScript form)
    {
        if (form == null || !m_forms.Remove(form))
        {
            return;
        }
        // When a pooled instance already exists for this path, this one is destroyed instead, so
        // the pool holds at most one form per path.
        if (form.useFormPool && !m_pooledForms.ContainsKey(form.formPath))
        {
            form.gameObject.SetActive(false);
            m_pooledForms[form.formPath] = form;
        }
        else
        {
            Object.Destroy(form.gameObject);
        }
    }

    public void CloseForm(string formPath)
    {
        CloseForm(GetForm(GetResourcePath(formPath)));
    }

    public void CloseAllForm()
    {
        // Iterates over a copy because CloseForm removes entries from m_forms.
        foreach (UIFormScript form in GetForms().ToArray())
        {
            CloseForm(form);
        }
    }

    public EventSystem GetEventSystem()
    {
        if (m_eventSystem == null)
        {
            m_eventSystem = Object.FindObjectOfType<EventSystem>();
        }
        if (m_eventSystem == null)
        {
            CreateUIRoot();
            GameObject eventSystemObject = new GameObject("EventSystem");
            eventSystemObject.transform.SetParent(m_uiRoot.transform, false);
            m_eventSystem = eventSystemObject.AddComponent<EventSystem>();
        }
        return m_eventSystem;
    }

    /// <summary>
    /// 当前打开的所有界面
    /// </summary>
    public List<UIFormScript> GetForms()
    {
        // Destroyed Unity objects compare equal to null, so forms destroyed elsewhere drop out of
        // the list here.
        m_forms.RemoveAll(form => form == null);
        return m_forms;
    }

    private UIFormScript GetForm(string path)
    {
        List<UIFormScript> forms = GetForms();
        for (int i = 0; i < forms.Count; i++)
        {
            if (forms[i].formPath == path)
            {
                return forms[i];
            }
        }
        return null;
    }

    //Resources 路径不带扩展名
    private static string GetResourcePath(string formPath)
    {
        int dot = formPath.LastIndexOf('.');
        // Strips an extension only from the last path segment: "UI/Form.prefab" gives "UI/Form",
        // while "UI.v2/Form" stays as it is because its dot lies before the last '/'.
        return dot > formPath.LastIndexOf('/') ? formPath.Substring(0, dot) : formPath;
    }

    private void CreateUIRoot()
    {
        if (m_uiRoot != null)
        {
            return;
        }
        m_uiRoot = new GameObject("UIRoot");
        Object.DontDestroyOnLoad(m_uiRoot);
        GameObject cameraObject = new GameObject("UICamera");
        cameraObject.transform.SetParent(m_uiRoot.transform, false);
        //正交相机，一个世界单位对应一个屏幕像素
        cameraObject.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        m_formCamera = cameraObject.AddComponent<Camera>();
        m_formCamera.orthographic = true;
        m_formCamera.orthographicSize = Screen.height / 2f;
        // Runs only when the root is created, so lists that refer to forms under an earlier root
        // are emptied.
        m_forms.Clear();
        m_pooledForms.Clear();
    }
}
