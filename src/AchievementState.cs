/*
 * Lists achievement progress states numbered from 1, so a default zero value matches no member.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000033")]
public enum AchievementState
{
	[Token(Token = "0x40000D2")]
	Doing = 1,
	[Token(Token = "0x40000D3")]
	Skip,
	[Token(Token = "0x40000D4")]
	Complete
}
