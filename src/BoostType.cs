/*
 * Lists boost multipliers from two to a thousand; the underlying values run 0 to 8 and do not
 * equal the multipliers, so read the multiplier from the name.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000047")]
public enum BoostType
{
	[Token(Token = "0x40000F8")]
	Boost_x2,
	[Token(Token = "0x40000F9")]
	Boost_x4,
	[Token(Token = "0x40000FA")]
	Boost_x5,
	[Token(Token = "0x40000FB")]
	Boost_x10,
	[Token(Token = "0x40000FC")]
	Boost_x20,
	[Token(Token = "0x40000FD")]
	Boost_x50,
	[Token(Token = "0x40000FE")]
	Boost_x100,
	[Token(Token = "0x40000FF")]
	Boost_x500,
	[Token(Token = "0x4000100")]
	Boost_x1000
}
