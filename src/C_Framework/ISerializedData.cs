/*
 * Named data unit that can load itself and save itself.
 */
using UnityEngine;

namespace C_Framework
{
    public interface ISerializedData
    {
        string Name
        {
            get;
        }
        void Load();

        void Save();
    }
}
