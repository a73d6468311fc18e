// Stand-in for the Unity engine (UnityEngine): Camera (perspective projection from its transform) and Screen (1080 x 1920).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; } = 60f;

        // Width over height of the screen.
        public float aspect => (float)Screen.width / Screen.height;

        // The first enabled Camera on an active scene object tagged "MainCamera" or, failing that, named "Main Camera".
        public static Camera main
        {
            get
            {
                Camera byName = null;
                foreach (GameObject go in EngineLoop.SceneObjectsSnapshot())
                {
                    if (!go.activeInHierarchy) continue;
                    Camera cam = go.GetComponent<Camera>();
                    if (cam == null || !cam.enabled) continue;
                    if (go.tag == "MainCamera") return cam;
                    if (byName == null && go.name == "Main Camera") byName = cam;
                }
                return byName;
            }
        }

        // Half size of the view at the given distance in front of the camera.
        private Vector2 HalfExtents(float depth)
        {
            float halfH = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depth;
            return new Vector2(halfH * aspect, halfH);
        }

        // Viewport: (0,0) bottom left to (1,1) top right; z is the distance in front of the camera.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
            Vector2 half = HalfExtents(local.z);
            float x = half.x != 0f ? local.x / half.x : 0f;
            float y = half.y != 0f ? local.y / half.y : 0f;
            return new Vector3((x + 1f) * 0.5f, (y + 1f) * 0.5f, local.z);
        }

        // Screen: pixels from the bottom left; z is the distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Transform t = transform;
            Vector2 half = HalfExtents(position.z);
            Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * half.x, (position.y / Screen.height * 2f - 1f) * half.y, position.z);
            return t.position + t.rotation * local;
        }

        // The ray from the camera through a screen point.
        internal void ScreenRay(Vector2 screenPoint, out Vector3 origin, out Vector3 direction)
        {
            origin = transform.position;
            direction = (ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 1f)) - origin).normalized;
        }
    }
}
