// Stand-in for Java.Interop.ExportAttribute (Mono.Android): marks a managed method that Java
// code may call by name. With no JVM here it only marks the method.
using System;

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
    }
}
