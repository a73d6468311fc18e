// Stand-in for TextMesh Pro (TMPro): TextMeshPro, a world-space text component holding a string.
using UnityEngine;

namespace TMPro
{
    public class TextMeshPro : MonoBehaviour
    {
        /// <summary>The displayed text.</summary>
        public string text { get; set; } = "";
    }
}
