using UnityEngine;

namespace Common
{
    /// <summary>
    /// An area of the factory that animals stay in; a floor view is one.
    /// </summary>
    public class AreaBase : MonoBehaviour
    {
    }
}
