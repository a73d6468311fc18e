/*
 * Lists the states of movement toward points; None is 0 and therefore the default.
 */
using Il2CppDummyDll;

[Token(Token = "0x200004D")]
public enum DogState
{
	[Token(Token = "0x4000125")]
	None,
	[Token(Token = "0x4000126")]
	ToPointInPath,
	[Token(Token = "0x4000127")]
	ToPoint,
	[Token(Token = "0x4000128")]
	InPoint
}
