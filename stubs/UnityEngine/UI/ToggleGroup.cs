// Stand-in for Unity (UnityEngine.UI.ToggleGroup): at most one of its (active) toggles is on.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ToggleGroup : UIBehaviour
    {
        [SerializeField] bool m_AllowSwitchOff;

        public bool allowSwitchOff { get => m_AllowSwitchOff; set => m_AllowSwitchOff = value; }

        IEnumerable<Toggle> Toggles() => FindObjectsOfType<Toggle>().Where(t => t.group == this && t.IsActive());

        /// <summary>
        /// There is no check that the toggle belongs to this group, whereas Unity throws
        /// ArgumentException then.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle t in Toggles())
                if (t != toggle) t.isOn = false;
        }

        public bool AnyTogglesOn() => Toggles().Any(t => t.isOn);
    }
}
