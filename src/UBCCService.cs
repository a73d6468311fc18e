/*
 * Writes a log type, a big number and extra string arguments to the Unity log.
 */
using UnityEngine;

public static class UBCCService
{
	public static void ubigLog(LogType type, AddUtil.BigNum num, params string[] args)
	{
		Debug.Log($"{type} {num} {string.Join(" ", args)}");
	}
}
