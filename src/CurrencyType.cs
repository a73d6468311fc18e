/*
 * Lists the two currencies; Cash is 0 and therefore the default.
 */
using Il2CppDummyDll;

[Token(Token = "0x200009A")]
public enum CurrencyType
{
	[Token(Token = "0x400028C")]
	Cash,
	[Token(Token = "0x400028D")]
	Diamond
}
