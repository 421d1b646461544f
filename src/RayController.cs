/*
 * Turns left-button input into drag calls on a DragItem. A press raycasts from the camera through
 * the cursor, and the hits from that press pick the item that receives start, drag and end.
 */
using UnityEngine;

public class RayController : MonoBehaviour
{
    private Vector3? m_downPoint;
    private Vector3? m_lastPoint;
    private RaycastHit[] hitList;
    private Ray ray;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The hit list is kept until the next press, so a drag keeps moving the same item even
            // after it leaves the cursor; a press that hits nothing leaves it empty.
            hitList = Physics.RaycastAll(ray);
            if (hitList.Length > 0)
            {
                Debug.DrawLine(ray.origin, hitList[0].point, Color.red);
                m_downPoint = Input.mousePosition;
                m_lastPoint = Input.mousePosition;

                OnDragStart(Input.mousePosition);
            }
        }

        if (Input.GetMouseButton(0))
        {
            // Drags are forwarded only when the cursor moved since the last forwarded frame, and
            // ray.origin becomes the start point DragItem projects from.
            if (m_lastPoint != null && (Vector3)m_lastPoint != Input.mousePosition)
            {
                m_lastPoint = Input.mousePosition;
                OnDrag(Input.mousePosition, ray.origin);
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            m_lastPoint = null;
            m_downPoint = null;
            OnDragEnd(Input.mousePosition);
        }
    }

    private void OnDragStart(Vector2 _screenPoint)
    {
        DragItem _dragItem = GetItem();
        if (_dragItem != null)
        {
            _dragItem.OnDragStart(_screenPoint);
        }
    }

    private void OnDragEnd(Vector2 _screenPoint)
    {
        DragItem _dragItem = GetItem();
        if (_dragItem != null)
        {
            _dragItem.OnDragEnd(_screenPoint);
        }
    }

    private void OnDrag(Vector2 _screenPoint, Vector3 _startPos)
    {
        DragItem _dragItem = GetItem();
        if (_dragItem != null)
        {
            _dragItem.OnDrag(_screenPoint, _startPos);
        }
    }

    private DragItem GetItem()
    {
        DragItem _dragItem = null;
        // RaycastAll does not sort hits by distance, so the first one carrying a DragItem need not
        // be the nearest.
        for (int i = 0; i < hitList.Length; i++)
        {
            _dragItem = hitList[i].collider.gameObject.GetComponent<DragItem>();
            if (_dragItem != null)
            {
                break;
            }
        }

        return _dragItem;
    }

}
