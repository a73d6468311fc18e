/*
 * Writes an event name and its arguments, joined by spaces, to the Unity log.
 */
using UnityEngine;

public class DebugLogSystem : Singleton<DebugLogSystem>
{
	public void Callback(string eventName, params object[] args)
	{
		Debug.Log($"{eventName} {string.Join(" ", args)}");
	}
}
