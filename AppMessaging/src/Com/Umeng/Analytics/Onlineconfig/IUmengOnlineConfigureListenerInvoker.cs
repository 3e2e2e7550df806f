using System;
using Android.Runtime;

namespace Com.Umeng.Analytics.Onlineconfig
{
	/// <summary>
	/// Wraps a Java UmengOnlineConfigureListener that has no managed peer of its own; the
	/// interface's [Register] names this type. Calls go virtually to the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/analytics/onlineconfig/UmengOnlineConfigureListener", DoNotGenerateAcw=true)]
	internal class IUmengOnlineConfigureListenerInvoker : global::Java.Lang.Object, IUmengOnlineConfigureListener {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/analytics/onlineconfig/UmengOnlineConfigureListener", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IUmengOnlineConfigureListenerInvoker); }
		}

		public IUmengOnlineConfigureListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate cb_onDataReceived_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnDataReceived_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onDataReceived_Lorg_json_JSONObject_ == null)
				cb_onDataReceived_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDataReceived_Lorg_json_JSONObject_);
			return cb_onDataReceived_Lorg_json_JSONObject_;
		}

		static void n_OnDataReceived_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Analytics.Onlineconfig.IUmengOnlineConfigureListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Analytics.Onlineconfig.IUmengOnlineConfigureListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDataReceived (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDataReceived_Lorg_json_JSONObject_;
		public unsafe void OnDataReceived (global::Org.Json.JSONObject p0)
		{
			if (id_onDataReceived_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_onDataReceived_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "onDataReceived", "(Lorg/json/JSONObject;)V");
			JNIEnv.CallVoidMethod (Handle, id_onDataReceived_Lorg_json_JSONObject_, new JValue (p0));
		}
	}
}
