/*
 * Base for resource loaders stepped like enumerators: MoveNext answers true until IsDone, so
 * stepping stops once loading finishes. AddLoadDoneCallback queues callbacks with their parameters
 * in two parallel lists. LoadDoneCallback fires them once, in order, and then empties both lists.
 */
using System.Collections.Generic;
using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// What every resource loader shares: its name, stepping until IsDone, and the load-done callbacks
    /// with their parameters, called with GetResObj() by LoadDoneCallback.
    /// </summary>
    public abstract class C_BaseResLoader : C_IResLoader
    {
        /// <summary>
        /// Entry i of this list pairs with entry i of m_ParamLists. The two lists are only added to
        /// together and cleared together.
        /// </summary>
        private List<C_VoidDelegate.WithObjectParamList> m_LoadDoneList = new List<C_VoidDelegate.WithObjectParamList>();
        private List<object[]> m_ParamLists = new List<object[]>();

        public string Name { get; set; }

        public abstract object Current { get; }

        public bool MoveNext()
        {
            return !IsDone();
        }

        public void Reset()
        {
        }

        public abstract bool IsDone();

        public void LoadDoneCallback()
        {
            for (int i = 0; i < m_LoadDoneList.Count; i++)
            {
                // Count is reread on every pass, so a callback added during the loop also runs,
                // and then it is cleared with the rest.
                m_LoadDoneList[i](GetResObj(), m_ParamLists[i]);
            }
            m_LoadDoneList.Clear();
            m_ParamLists.Clear();
        }

        public void AddLoadDoneCallback(C_VoidDelegate.WithObjectParamList loadResDone, params object[] paramList)
        {
            // A null callback is dropped together with its parameters, which keeps the two lists
            // aligned.
            if (loadResDone != null)
            {
                m_LoadDoneList.Add(loadResDone);
                m_ParamLists.Add(paramList);
            }
        }

        public abstract Object GetResObj();

        public abstract void Unload();
    }
}
