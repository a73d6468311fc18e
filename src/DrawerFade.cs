using UnityEngine;

/// <summary>
/// Finds a drawer of the scene by its object name.
/// </summary>
public static class DrawerFade
{
	public static T GetDrawer<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
