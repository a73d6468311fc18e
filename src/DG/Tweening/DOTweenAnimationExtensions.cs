/*
 * Adds a generic Component extension whose body ignores its inputs and always returns false.
 */
using Il2CppDummyDll;
using UnityEngine;

namespace DG.Tweening;

[Token(Token = "0x2000153")]
public static class DOTweenAnimationExtensions
{
	[Token(Token = "0x6000A65")]
	public static bool IsSameOrSubclassOf<T>(this Component t)
	{
		return default(bool);
	}
}
