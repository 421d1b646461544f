/*
 * Keeps named input handlers and calls each handler's OnCheckInputUpdate once per frame from the
 * singleton's Update. Handlers are added and removed by name, and a name already in use is
 * ignored.
 */
using System.Collections.Generic;
namespace C_Framework
{
    public class C_InputMgr : C_MonoSingleton<C_InputMgr>
    {
        /// <summary>
        /// Maps each name to its handler; an entry may hold null, which Update skips.
        /// </summary>
        private Dictionary<string, IInput> m_InputsDict = new Dictionary<string, IInput>();

        public void AddInput(string name, IInput input)
        {
            // The first handler registered under a name wins; a later AddInput with the same name
            // does nothing.
            if (!m_InputsDict.ContainsKey(name))
            {
                m_InputsDict.Add(name, input);
            }
        }
        public void RemoveInput(string name)
        {
            if (m_InputsDict.ContainsKey(name))
            {
                m_InputsDict.Remove(name);
            }
        }
        private void Update()
        {
            // A snapshot of the keys is iterated, so handlers may add or remove inputs during
            // OnCheckInputUpdate without breaking the enumeration.
            foreach (string item in new List<string>(m_InputsDict.Keys))
            {
                IInput input;
                // TryGetValue skips names removed earlier in this same pass.
                if (m_InputsDict.TryGetValue(item, out input) && input != null)
                {
                    input.OnCheckInputUpdate();
                }
            }
        }
    }
}
