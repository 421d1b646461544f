/*
 * Loader that also hands out the loaded Unity Object and can unload it.
 */
using UnityEngine;

namespace C_Framework
{
    public interface C_IResLoader : C_ILoader
    {
        Object GetResObj();

        void Unload();
    }
}
