/*
 * Moves its object in response to pointer calls forwarded from elsewhere. OnDragStart saves the
 * press point, the object's screen depth and its offset from the cursor, and OnDrag uses those to
 * place the object. OnDragEnd flags the release so Update can decide whether the press was a
 * click, which means a drag relies on the values saved at start.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(BoxCollider))]
public class DragItem : MonoBehaviour
{
    public enum Type
    {
        none,
        fixationX,
        fixationY,
        fixationZ,
    }

    public DragItem.Type m_type;

    public Vector3 m_fixation;

    /// <summary>
    /// Object's screen position at press; its z is the depth used to turn later cursor positions
    /// back into world points at that same distance from the camera.
    /// </summary>
    private Vector3 m_screenSpace;
    private Vector3 m_offset;
    
    private Vector3? m_screenPoint;

    private float m_timer;
    private bool m_isTimer;
    private bool m_isUp;

    public ButtonClickedEvent onClick = new ButtonClickedEvent();
    public ButtonClickedEvent onClickUp = new ButtonClickedEvent();
    public ButtonClickedEvent onClickDown = new ButtonClickedEvent();

    public class ButtonClickedEvent : UnityEvent
    {

    }

    public void OnDrag(Vector2 _screenPoint, Vector3 _startPoint)
    {
        if (!this.enabled)
        {
            return;
        }

        Vector3 _tempScreenSpace = new Vector3(_screenPoint.x, _screenPoint.y, m_screenSpace.z);
        // Adding the press-time offset keeps the grabbed point under the cursor instead of
        // snapping the object's pivot to it.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(_tempScreenSpace) + m_offset;

        if (m_type == DragItem.Type.none)
        {
            transform.position = curPosition;
            return;
        }

        float t = 0;
        switch (m_type)
        {
            case DragItem.Type.fixationX:
                // t is where the chosen axis reaches the fixed value along the line from
                // _startPoint through curPosition. For example, start x 0, fixation x 5 and cursor
                // world x 10 give t 0.5, the halfway point, whose x is 5.
                t = (_startPoint.x - m_fixation.x) / (_startPoint.x - curPosition.x);
                break;
            case DragItem.Type.fixationY:
                t = (_startPoint.y - m_fixation.y) / (_startPoint.y - curPosition.y);
                break;
            case DragItem.Type.fixationZ:
                t = (_startPoint.z - m_fixation.z) / (_startPoint.z - curPosition.z);
                break;
            default:
                break;
        }
        // LerpUnclamped lets t go past 0..1, so the fixed plane can lie beyond the cursor point or
        // behind the start.
        Vector3 pos = Vector3.LerpUnclamped(_startPoint, curPosition, t);
        transform.position = pos;
    }

    public void OnDragStart(Vector2 _screenPoint)
    {
        if (!this.enabled)
        {
            return;
        }

        m_screenPoint = _screenPoint;

        m_isTimer = true;
        m_isUp = false;
        m_timer = 0;
        m_screenSpace = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 _tempScreenSpace = new Vector3(_screenPoint.x, _screenPoint.y, m_screenSpace.z);
        m_offset = transform.position - Camera.main.ScreenToWorldPoint(_tempScreenSpace);

        if (onClickDown != null)
        {
            onClickDown.Invoke();
        }
    }

    public void OnDragEnd(Vector2 _screenPoint)
    {
        if (!this.enabled)
        {
            return;
        }

        m_isUp = true;
        m_screenSpace = Vector3.zero;
        m_offset = Vector3.zero;

        if (onClickUp != null)
        {
            onClickUp.Invoke();
        }
    }

    private void Update()
    {
        if (m_isTimer)
        {
            m_timer += Time.deltaTime;

            if (m_isUp)
            {
                float _offsetPoint = (m_screenPoint.Value - Input.mousePosition).magnitude;
                // A click needs release within 0.5 seconds of the press and the mouse no more than
                // 3 pixels from the press point. This uses the current mouse position, not the
                // point given to OnDragEnd.
                if (m_timer <= 0.5f && _offsetPoint <= 3f)
                {
                    if (onClick != null)
                    {
                        onClick.Invoke();
                    }
                }
                m_timer = 0;
                m_isTimer = true;
                m_isUp = false;
                m_screenPoint = null;
            }
        }
    }
}
