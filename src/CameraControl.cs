/*
 * Drives a touch-controlled tilt of this camera around the object found by the name "IPad", but
 * only while isCameraControl is set through the event router. Init stores a fixed home pose and
 * registers two handlers. One handler switches control on or off. The other captures the current
 * angles as the resting yaw and pitch. Each LateUpdate, CameraMove turns a one-finger drag into
 * clamped angles, then eases the camera back toward the home pose once no finger is down.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class CameraControl : MonoSingleton<CameraControl>
{

    public bool isCameraControl;
    /// <summary>
    /// Degrees per unit of axis input per second, scaled by Time.deltaTime. For example, an axis
    /// value of 0.2 at 0.016 s gives 0.2 × 50 × 0.016 = 0.16 degrees.
    /// </summary>
    private float speed = 50.0f;

    public GameObject m_Target;

    private Vector3 mInitialPosition;
    private Quaternion mInitialRotation;
    private float mXDeg;
    private float mYDeg;
    private float xDeg;
    private float yDeg;
    private Quaternion camPosRotation;
    /// <summary>
    /// Set while no finger is down. Cleared once the camera reaches the home position, or on any
    /// frame where the return condition fails.
    /// </summary>
    private bool bMouseUp;
    private Vector3 v1;
    private Quaternion q1;

    protected override void Init()
    {
        mInitialPosition = new Vector3(-0.1f, 19f, 44f);
        mInitialRotation = Quaternion.Euler(new Vector3(18.85f, 180, 0));
        m_Target = GameObject.Find("IPad");
        Singleton<EventRouter>.GetInstance().AddEventHandler<bool>("HOMESEFE_CONTROL", OnCameraControl);
        Singleton<EventRouter>.GetInstance().AddEventHandler("HOMESEFE_CAMERAROTATION", InitRotation);
        isCameraControl = false;
    }

    public void InitRotation()
    {
        // Yaw is read from eulerAngles.y and pitch from eulerAngles.x. The m-prefixed copies are
        // the values the working angles snap back to when every finger lifts.
        xDeg = gameObject.transform.eulerAngles.y;
        yDeg = gameObject.transform.eulerAngles.x;
        mXDeg = gameObject.transform.eulerAngles.y;
        mYDeg = gameObject.transform.eulerAngles.x;
    }

    private void OnCameraControl(bool value)
    {
        isCameraControl = value;
    }

    private void LateUpdate()
    {
        if (isCameraControl)
        {
            CameraMove();
        }
    }
    private void CameraMove()
    {
        if(Input.touchCount == 1)
        {
            if(Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (!EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                {
                    bMouseUp = false;
                    xDeg += Input.GetAxis("Mouse X") * speed * Time.deltaTime;
                    // Yaw stays within -10..10 degrees and pitch within 15..25, so a drag only
                    // tilts the view slightly around the target.
                    xDeg = Mathf.Clamp(xDeg, -10, 10);
                    yDeg -= Input.GetAxis("Mouse Y") * speed * Time.deltaTime;
                    yDeg = Mathf.Clamp(yDeg, 15, 25);

                    camPosRotation = Quaternion.Euler(yDeg, xDeg, 0);
                    transform.rotation = camPosRotation;
                    // Places the camera 43.02496 units back along the rotated view direction from
                    // the target, then shifts it by a constant offset, so the distance to the
                    // target never changes while dragging.
                    transform.position = m_Target.transform.position - (camPosRotation * new Vector3(0, 0, 43.02496f) + new Vector3(-0.13F, -5.10F, 3.29F));
                }   
            }
        }
        if(Input.touchCount == 0)
        {
            bMouseUp = true;
            xDeg = mXDeg;
            yDeg = mYDeg;
        }
        if (bMouseUp && transform.localPosition != mInitialPosition)
        {
            // Each frame covers 5% of the remaining gap, so the gap shrinks by a factor of 0.95.
            // It is about half after 14 frames. Unity's approximate Vector3 equality lets the
            // comparison above eventually end the return.
            v1 = Vector3.Lerp(transform.localPosition, mInitialPosition, 0.05f);
            q1 = Quaternion.Lerp(transform.localRotation, mInitialRotation, 0.05f);
            transform.localPosition = v1;
            transform.localRotation = q1;
        }
        else
            bMouseUp = false;
    }
    protected override void OnDestroy()
    {
        Singleton<EventRouter>.GetInstance().RemoveEventHandler<bool>("HOMESEFE_CONTROL", OnCameraControl);
        Singleton<EventRouter>.GetInstance().RemoveEventHandler("HOMESEFE_CAMERAROTATION", InitRotation);
    }
}
