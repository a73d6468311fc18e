using UnityEngine;

/// <summary>
/// The factory stand drawer of the scene.
/// </summary>
public class FactoryStand : MonoBehaviour
{
}
