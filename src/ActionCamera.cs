using UnityEngine;

/// <summary>
/// The camera that follows the game; SetCamera takes the scene's main camera back.
/// </summary>
public class ActionCamera : Singleton<ActionCamera>
{
    public Camera camera;

    public void SetCamera()
    {
        camera = Camera.main;
    }
}
