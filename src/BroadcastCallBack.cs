/*
 * Declares a callback that takes any number of arguments as an object array.
 */
using Il2CppDummyDll;

[Token(Token = "0x200001F")]
public delegate void BroadcastCallBack(params object[] _objs);
