using System;
using Android.Runtime;

namespace App.Messaging {

	/// <summary>
	/// Wraps a Java object that implements u/aly/aD and has no managed peer of its own; the
	/// interface's [Register] names this type. Calls go virtually to the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("u/aly/aD", DoNotGenerateAcw=true)]
	internal class IADInvoker : global::Java.Lang.Object, ICountSource {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aD", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IADInvoker); }
		}

		public IADInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_A);
			return cb_a;
		}

		static int n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.ICountSource __this = global::Java.Lang.Object.GetObject<global::App.Messaging.ICountSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadCount ();
		}
#pragma warning restore 0169

		IntPtr id_a;
		public unsafe int ReadCount ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()I");
			return JNIEnv.CallIntMethod (Handle, id_a);
		}
	}
}
