/*
 * Lists battle phases in order; Wait is 0, so a default BattleState reads as Wait.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000044")]
public enum BattleState
{
	[Token(Token = "0x40000E8")]
	Wait,
	[Token(Token = "0x40000E9")]
	Game,
	[Token(Token = "0x40000EA")]
	Pause,
	[Token(Token = "0x40000EB")]
	WaitRevive,
	[Token(Token = "0x40000EC")]
	GameOver
}
