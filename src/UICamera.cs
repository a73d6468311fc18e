using UnityEngine;

/// <summary>
/// The camera of the UI, the scene's main camera.
/// </summary>
public static class UICamera
{
	public static Camera MainCamera
	{
		get { return Camera.main; }
	}
}
