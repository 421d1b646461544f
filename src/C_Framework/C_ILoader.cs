/*
 * Loader driven as an IEnumerator that reports when it is done and fires registered done callbacks
 * with their parameters.
 */
using System.Collections;

namespace C_Framework
{
    public interface C_ILoader : IEnumerator
    {
        string Name { get; set; }
        bool IsDone();
        void LoadDoneCallback();
        void AddLoadDoneCallback(C_VoidDelegate.WithObjectParamList loadResDone, params object[] paramList);
    }
}
