using UnityEngine;

/// <summary>
/// Base of the game's windows, reached through BaseWindowWrapper&lt;T&gt;.Instance.
/// </summary>
public class BaseWindow : MonoBehaviour
{
}
