using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// Loads one Resources asset, at once, in the constructor: C_ResMgr.LoadRes reads it right after
    /// construction. The callbacks are called only by LoadDoneCallback (C_ResMgr.Update calls it once
    /// for an asynchronous request).
    /// </summary>
    public class C_ResourceLoader : C_BaseResLoader
    {
        private Object m_ResObj;

        public override object Current
        {
            get { return m_ResObj; }
        }

        public C_ResourceLoader(string resName, C_VoidDelegate.WithObjectParamList loadResDone, object[] paramList)
        {
            Name = resName;
            m_ResObj = Resources.Load(resName);
            AddLoadDoneCallback(loadResDone, paramList);
        }

        public override bool IsDone()
        {
            return true;
        }

        public override Object GetResObj()
        {
            return m_ResObj;
        }

        /// <summary>
        /// Prefabs can't be unloaded one by one, so only the reference is dropped.
        /// </summary>
        public override void Unload()
        {
            m_ResObj = null;
        }
    }
}
