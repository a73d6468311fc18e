/*
 * Lists skill effect kinds, valued 0 to 6; UpgradePrice1 and UpgradePrice2 are separate members.
 */
using Il2CppDummyDll;

[Token(Token = "0x20000CC")]
public enum CEOSkillType
{
	[Token(Token = "0x4000387")]
	AwayTime,
	[Token(Token = "0x4000388")]
	AwayProfit,
	[Token(Token = "0x4000389")]
	UpgradePrice1,
	[Token(Token = "0x400038A")]
	UpgradePrice2,
	[Token(Token = "0x400038B")]
	Profits,
	[Token(Token = "0x400038C")]
	FactorTime,
	[Token(Token = "0x400038D")]
	FloorTime
}
