// Stand-in for the Unity engine (UnityEngine): RequireComponent, which the stand-in's own UI components carry.
using System;

namespace UnityEngine
{
    // AddComponent adds the required component first when the object lacks it.
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class RequireComponent : Attribute
    {
        internal readonly Type Required;
        internal RequireComponent(Type required) { Required = required; }
    }
}
