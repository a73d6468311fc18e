using UnityEngine;

/// <summary>
/// Game clock: the factory timers step once every FPS frames, Rate frames a second.
/// </summary>
public static class GameTime
{
	public const int FPS = 10;

	public const int Rate = 60;

	public static long MS
	{
		get { return (long)(Time.realtimeSinceStartup * 1000f); }
	}
}
