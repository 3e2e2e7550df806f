// Stand-in for Android's Java.Lang.Object (Mono.Android): the base of every Java peer.
// Handles come from the JNI stand-in's handle table (Android.Runtime.JNIEnv).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        IntPtr handle;

        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; }

        public IntPtr Handle => handle;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) { handle = value; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        protected virtual void Dispose(bool disposing) { }
    }
}
