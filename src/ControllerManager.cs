using UnityEngine;

/// <summary>
/// Keeps the player's move input vector.
/// </summary>
public class ControllerManager : Singleton<ControllerManager>
{
    public Vector3 vector;

    public void SetVector(Vector3 _vector)
    {
        vector = _vector;
    }
}
