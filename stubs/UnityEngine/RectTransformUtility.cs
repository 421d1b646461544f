// Stand-in for Unity (UnityEngine.RectTransformUtility): screen points to UI rect points (an overlay canvas's
// world space is screen pixels; with a camera the camera's mapping is used).
namespace UnityEngine
{
    public sealed class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            float z = rect.position.z;
            worldPoint = cam == null ? new Vector3(screenPoint.x, screenPoint.y, z)
                : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, z - cam.transform.position.z));
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out Vector3 world);
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
