// Stand-in for Java.Lang.Throwable (Mono.Android): 002 names it as a parameter type; nothing here
// makes one, so it holds no Java handle.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Throwable : System.Exception, IJavaObject
    {
        public IntPtr Handle => IntPtr.Zero;

        public void Dispose() { }
    }
}
