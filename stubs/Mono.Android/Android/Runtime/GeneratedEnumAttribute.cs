// Stand-in for Android.Runtime.GeneratedEnumAttribute and ResourceIdManager (Mono.Android).
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        /// <summary>Mono.Android fills library Resource classes here; the app's Resource
        /// static constructors copy the values themselves, so nothing is left to do.</summary>
        public static void UpdateIdValues() { }
    }
}
