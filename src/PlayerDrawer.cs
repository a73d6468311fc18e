using UnityEngine;

/// <summary>
/// The player drawer of the scene.
/// </summary>
public class PlayerDrawer : MonoBehaviour
{
}
