// Stand-in for Unity (UnityEngine.EventSystems.EventSystem): the pointer state the host's taps and drags produce.
using UnityEngine.StandIn;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        static EventSystem s_Current;

        /// <summary>The enabled event system; a scene without one gets one (Unity scenes with UI hold one).</summary>
        public static EventSystem current
        {
            get
            {
                if (s_Current == null || !s_Current.isActiveAndEnabled)
                {
                    s_Current = FindObjectOfType<EventSystem>();
                    if (s_Current == null)
                    {
                        GameObject go = new GameObject("EventSystem");
                        DontDestroyOnLoad(go);
                        s_Current = go.AddComponent<EventSystem>();
                    }
                }
                return s_Current;
            }
            set => s_Current = value;
        }

        /// <summary>True while the host's pointer is on a UI object (one with a RectTransform).</summary>
        public bool IsPointerOverGameObject(int pointerId) => Engine.PointerHits.Exists(g => g != null && g.transform is RectTransform);
    }
}
