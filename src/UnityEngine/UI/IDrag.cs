/*
 * Button that also fires down, up and drag events and, while pressed, follows the first touch by
 * moving its transform by each touch's screen movement.
 */
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class IDrag : Button
    {
        public bool m_IsDrag;

        Vector2 m_downPoint;
        Vector2 m_lastPoint;

        public ButtonClickedEvent onClickDown = new ButtonClickedEvent();
        public ButtonClickedEvent onClickUp = new ButtonClickedEvent();
        public ButtonClickedEvent onDrag = new ButtonClickedEvent();

        protected override void Awake()
        {
            base.Awake();
            m_IsDrag = false;
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);

            if (onClickDown != null)
            {
                onClickDown.Invoke();
            }

            m_IsDrag = true;
            m_downPoint = eventData.position;
            m_lastPoint = eventData.position;
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);

            if (onClickUp != null)
            {
                onClickUp.Invoke();
            }

            m_IsDrag = false;
        }

        void LateUpdate()
        {
            if (Input.touchCount == 0) return;
            // With no touch this returns at once.
            OnDrag(Input.touches[0].position);
        }

        void OnDrag(Vector2 position)
        {
            // onDrag fires every frame a touch exists, before the pressed check, so it also fires
            // when this button is not held.
            if (onDrag != null)
            {
                onDrag.Invoke();
            }

            if (!m_IsDrag || m_lastPoint == position) return;
            // The pixel delta is added straight to the world position: a touch moving from
            // (100,200) to (110,190) moves it by (10,-10,0).
            Vector3 offect = position - m_lastPoint;
            this.transform.position += offect;

            m_lastPoint = position;
        }
    }
}
