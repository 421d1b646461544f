// Stand-in for Unity (UnityEngine.UI.GraphicRaycaster): the UI objects of its canvas under the host's pointer.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class GraphicRaycaster : UIBehaviour
    {
        public Camera eventCamera
        {
            get
            {
                Canvas canvas = GetComponent<Canvas>();
                return canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
            }
        }

        public virtual void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            // No geometry test here: hits are the host's list in its order, unlike Unity's
            // depth-sorted rect tests.
            foreach (GameObject g in Engine.PointerHits)
                if (g != null && g.activeInHierarchy && g.transform.IsChildOf(transform) && g.GetComponents<Graphic>().Length > 0)
                    resultAppendList.Add(new RaycastResult { gameObject = g, module = this });
        }
    }
}
