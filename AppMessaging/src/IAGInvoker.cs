using System;
using Android.Runtime;

namespace App.Messaging {

	/// <summary>
	/// Wraps a Java object that implements u/aly/aG and has no managed peer of its own; the
	/// interface's [Register] names this type. Calls go virtually to the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("u/aly/aG", DoNotGenerateAcw=true)]
	internal class IAGInvoker : global::Java.Lang.Object, IStatusSource {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aG", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAGInvoker); }
		}

		public IAGInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_A);
			return cb_a;
		}

		static short n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.IStatusSource __this = global::Java.Lang.Object.GetObject<global::App.Messaging.IStatusSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadLevel ();
		}
#pragma warning restore 0169

		IntPtr id_a;
		public unsafe short ReadLevel ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()S");
			return JNIEnv.CallShortMethod (Handle, id_a);
		}

		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_B);
			return cb_b;
		}

		static IntPtr n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.IStatusSource __this = global::Java.Lang.Object.GetObject<global::App.Messaging.IStatusSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ReadLabel ());
		}
#pragma warning restore 0169

		IntPtr id_b;
		public unsafe string ReadLabel ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_b), JniHandleOwnership.TransferLocalRef);
		}
	}
}
