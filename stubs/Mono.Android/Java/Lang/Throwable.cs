// Stand-in for Java.Lang.Throwable (Mono.Android): a .NET exception that is also a Java peer.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        IntPtr handle;

        protected Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
            if (handle != IntPtr.Zero) JNIEnv.RegisterPeer(handle, this);
        }

        public IntPtr Handle => handle;

        public void Dispose()
        {
            if (handle == IntPtr.Zero) return;
            JNIEnv.UnregisterPeer(handle, this);
            handle = IntPtr.Zero;
        }
    }
}
