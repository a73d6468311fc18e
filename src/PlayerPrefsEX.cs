using UnityEngine;

/// <summary>
/// PlayerPrefs with a default for a missing key.
/// </summary>
public static class PlayerPrefsEX
{
	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}
}
