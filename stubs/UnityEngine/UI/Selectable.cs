// Stand-in for Unity (UnityEngine.UI.Selectable): base of the UI controls (interactable, pointer down/up).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] bool m_Interactable = true;

        public virtual bool IsInteractable() => m_Interactable;

        protected override void Awake() { }
        /// <summary>
        /// These are empty, whereas Unity updates selection state and color or sprite transitions
        /// on pointer events.
        /// </summary>
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
    }
}
