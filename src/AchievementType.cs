/*
 * Lists achievement kinds; Product is the only member, with value 0.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000036")]
public enum AchievementType
{
	[Token(Token = "0x40000DA")]
	Product
}
