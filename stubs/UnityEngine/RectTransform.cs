// Stand-in for the Unity engine (UnityEngine): RectTransform (the Transform of a UI object) and RectTransformUtility.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        internal RectTransform() { }
    }

    public static class RectTransformUtility
    {
        // Casts the screen point into the plane of rect (straight along +z without a camera, as for a canvas over
        // the screen whose world units are pixels) and gives the hit in rect's local space.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = default;
            Vector3 origin, direction;
            if (cam == null)
            {
                origin = new Vector3(screenPoint.x, screenPoint.y, -1f);
                direction = new Vector3(0f, 0f, 1f);
            }
            else
            {
                cam.ScreenRay(screenPoint, out origin, out direction);
            }
            Vector3 normal = rect.rotation * new Vector3(0f, 0f, 1f);
            float denom = Vector3.Dot(direction, normal);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - origin, normal) / denom;
            Vector3 local = rect.InverseTransformPoint(origin + direction * t);
            localPoint = new Vector2(local.x, local.y);
            return true;
        }
    }
}
