// Stand-in for the Unity engine (UnityEngine): Canvas and RenderMode.
namespace UnityEngine
{
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }

    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        private RenderMode m_RenderMode = RenderMode.ScreenSpaceOverlay;

        public Canvas() => FitToScreen();

        // A root overlay canvas covers the screen, one unit per pixel, with its centre at the screen centre.
        public RenderMode renderMode
        {
            get => m_RenderMode;
            set
            {
                m_RenderMode = value;
                FitToScreen();
            }
        }

        private void FitToScreen()
        {
            if (m_RenderMode != RenderMode.ScreenSpaceOverlay || !(transform is RectTransform rt) || rt.parent != null) return;
            rt.sizeDelta = new Vector2(Screen.width, Screen.height);
            rt.localScale = Vector3.one;
            rt.localRotation = Quaternion.identity;
            rt.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }

        // Null for an overlay canvas.
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public float planeDistance { get; set; } = 100f;
        public float scaleFactor { get; set; } = 1f;
    }
}
