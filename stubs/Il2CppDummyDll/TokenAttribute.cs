// Stand-in for Il2CppDummyDll (Il2CppDumper output): TokenAttribute, the metadata token recorded on dumped members.
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public class TokenAttribute : Attribute
    {
        /// <summary>The metadata token, as hex text such as "0x2000153".</summary>
        public string Token { get; set; }
    }
}
