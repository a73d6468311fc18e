using UnityEngine;

namespace DogMonobehavior
{
    /// <summary>
    /// Marks a dog prefab that carries its own cute skin.
    /// </summary>
    public class Cute : MonoBehaviour
    {
    }
}
