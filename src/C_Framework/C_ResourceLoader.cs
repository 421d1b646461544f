using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// Loads one Resources asset, at once, in the constructor: C_ResMgr.LoadRes reads it right after
    /// construction. The callbacks are called only by LoadDoneCallback (C_ResMgr.Update calls it once
    /// for an asynchronous request).
    /// </summary>
    public class C_ResourceLoader : C_IResLoader
    {
        private Object m_ResObj;
        private List<C_VoidDelegate.WithObjectParamList> m_LoadDoneList = new List<C_VoidDelegate.WithObjectParamList>();
        private List<object[]> m_ParamLists = new List<object[]>();

        public string Name { get; set; }

        public object Current
        {
            get { return m_ResObj; }
        }

        public C_ResourceLoader(string resName, C_VoidDelegate.WithObjectParamList loadResDone, object[] paramList)
        {
            Name = resName;
            m_ResObj = Resources.Load(resName);
            AddLoadDoneCallback(loadResDone, paramList);
        }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        public bool IsDone()
        {
            return true;
        }

        public void LoadDoneCallback()
        {
            for (int i = 0; i < m_LoadDoneList.Count; i++)
            {
                m_LoadDoneList[i](m_ResObj, m_ParamLists[i]);
            }
            m_LoadDoneList.Clear();
            m_ParamLists.Clear();
        }

        public void AddLoadDoneCallback(C_VoidDelegate.WithObjectParamList loadResDone, params object[] paramList)
        {
            if (loadResDone != null)
            {
                m_LoadDoneList.Add(loadResDone);
                m_ParamLists.Add(paramList);
            }
        }

        public Object GetResObj()
        {
            return m_ResObj;
        }

        /// <summary>
        /// Prefabs can't be unloaded one by one, so only the reference is dropped.
        /// </summary>
        public void Unload()
        {
            m_ResObj = null;
        }
    }
}
