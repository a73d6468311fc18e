// Stand-in for the Unity engine (UnityEngine): Canvas, the root of the UI, drawn over the screen.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        // A root canvas covers the screen at one unit a pixel, so its centre is the screen's centre.
        private Canvas()
        {
            if (transform is RectTransform rt && rt.parent == null) rt.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }

        // No camera: the canvas lies over the screen.
        public Camera worldCamera => null;
    }
}
