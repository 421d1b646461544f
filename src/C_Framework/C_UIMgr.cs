using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// UI管理: screens are known by the name of their GameObject. OpenUI makes one from the view
    /// "Prefab/UI/" + name, or reuses the one of that name that is already open (scene screens register
    /// themselves through C_BaseUI.Rrefresh). This object's transform is the parent of the screens.
    /// </summary>
    public class C_UIMgr : C_MonoSingleton<C_UIMgr>
    {
        private List<GameObject> m_OpenedUIsList = new List<GameObject>();

        /// <summary>
        /// isShow false opens the screen hidden (ShowUI shows it later). isAsync is passed false by
        /// every caller; the view is always loaded at once.
        /// </summary>
        public void OpenUI(string uiName, bool isShow = true, bool isAsync = false, params object[] uiObjParams)
        {
            GameObject ui = GetOpenedUI(uiName);
            bool reuse = ui != null;
            if (!reuse)
            {
                GameObject prefab = C_MonoSingleton<C_ResMgr>.Instance().LoadRes(LocalPath.UIPrefab + uiName) as GameObject;
                ui = Instantiate(prefab);
                // 去掉"(Clone)"，按名字查找
                ui.name = uiName;
                AddOpenedUIsList(ui);
            }
            C_BaseUI baseUI = ui.GetComponent<C_BaseUI>();
            if (reuse && isShow)
            {
                // 复用已打开的界面，隐藏的重新显示
                baseUI.ShowUI();
            }
            baseUI.OpenUI(uiObjParams);
            if (!isShow)
            {
                baseUI.HideUI();
            }
        }

        /// <summary>
        /// Called by C_BaseUI.CloseUI after its hooks: forgets and destroys the screen.
        /// </summary>
        public void CloseUI(GameObject ui)
        {
            m_OpenedUIsList.Remove(ui);
            Destroy(ui);
        }

        /// <summary>
        /// Closes an open screen through its own CloseUI, so its hooks run; nothing if not open.
        /// </summary>
        public void CloseUI(string uiName)
        {
            GameObject ui = GetOpenedUI(uiName);
            if (ui != null)
            {
                ui.GetComponent<C_BaseUI>().CloseUI();
            }
        }

        /// <summary>
        /// Destroys every registered screen without running their hooks (used while tearing down).
        /// </summary>
        public void CloseUIAll()
        {
            foreach (GameObject ui in m_OpenedUIsList)
            {
                if (ui != null)
                {
                    Destroy(ui);
                }
            }
            m_OpenedUIsList.Clear();
        }

        public void AddOpenedUIsList(GameObject ui)
        {
            if (!m_OpenedUIsList.Contains(ui))
            {
                m_OpenedUIsList.Add(ui);
            }
        }

        /// <summary>
        /// True while a screen of that name is registered, hidden ones included.
        /// </summary>
        public bool IsOpenedUI(string uiName)
        {
            return GetOpenedUI(uiName) != null;
        }

        public T GetUI<T>(string uiName) where T : C_BaseUI
        {
            GameObject ui = GetOpenedUI(uiName);
            return ui != null ? ui.GetComponent<T>() : null;
        }

        public void HideUI(string uiName)
        {
            GameObject ui = GetOpenedUI(uiName);
            if (ui != null)
            {
                ui.GetComponent<C_BaseUI>().HideUI();
            }
        }

        public void ShowUI(string uiName)
        {
            GameObject ui = GetOpenedUI(uiName);
            if (ui != null)
            {
                ui.GetComponent<C_BaseUI>().ShowUI();
            }
        }

        private GameObject GetOpenedUI(string uiName)
        {
            // A scene screen destroyed with its scene is dropped here.
            m_OpenedUIsList.RemoveAll(ui => ui == null);
            return m_OpenedUIsList.Find(ui => ui.name == uiName);
        }
    }
}
