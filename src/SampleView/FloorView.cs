using UnityEngine;

namespace SampleView
{
    /// <summary>
    /// The view of one floor of a factory.
    /// </summary>
    public class FloorView : MonoBehaviour
    {
        public int FloorID { get; private set; }
    }
}
