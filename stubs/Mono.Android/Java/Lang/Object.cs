// Stand-in for Android's Java.Lang.Object (Mono.Android): the base of every Java peer.
// Handles come from the JNI stand-in's handle table (Android.Runtime.JNIEnv).
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IDisposable
    {
        IntPtr handle;

        // A peer made on the managed side (views, listeners, adapters...) gets a fresh handle at once.
        public Object() { handle = JNIEnv.NewPeerHandle(this); }

        // Wraps an existing handle; the generated bindings pass IntPtr.Zero here and call SetHandle later.
        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            this.handle = handle;
            if (handle != IntPtr.Zero)
                JNIEnv.RegisterPeer(handle, this);
        }

        public IntPtr Handle => handle;

        // The Java class that non-virtual calls of a managed subclass go to.
        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass("java/lang/Object");

        // Only this exact type calls virtually; subclasses call non-virtually on ThresholdClass.
        protected virtual Type ThresholdType => typeof(Object);

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JNIEnv.RegisterPeer(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => JNIEnv.GetPeer<T>(handle);

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => JNIEnv.GetPeer<T>(handle);

        // Boxed values: the handle's table entry holds the int or string.
        public static implicit operator Object(int value) => new Object(JNIEnv.NewValue(value), JniHandleOwnership.TransferLocalRef);

        public static implicit operator Object(string value)
            => value == null ? null : new Object(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef);

        public static explicit operator int(Object value)
        {
            if (value == null) throw new NullReferenceException();
            if (JNIEnv.GetValue(value.Handle) is int i) return i;
            throw new InvalidCastException("java.lang.Object at handle " + value.Handle + " is not an Integer");
        }

        public static explicit operator string(Object value)
            => value == null ? null : JNIEnv.GetValue(value.Handle) as string ?? value.ToString();

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        protected virtual void Dispose(bool disposing)
        {
            if (handle == IntPtr.Zero) return;
            JNIEnv.UnregisterPeer(handle, this);
            handle = IntPtr.Zero;
        }
    }
}
