using System;
using Android.Runtime;

namespace App.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aJ']"
	[global::Android.Runtime.Register ("u/aly/aJ", DoNotGenerateAcw=true)]
	public abstract class JavaBridgeBase : global::Java.Lang.Object {
		/// <summary>
		/// Peer for the abstract Java class u/aly/aJ. A Java instance of it that has no managed
		/// peer yet is wrapped by JavaBridgeBaseInvoker, which calls the three abstract methods
		/// into Java. The static handlers below let Java reach a managed override.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aJ", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (JavaBridgeBase); }
		}

		protected JavaBridgeBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_a_Lu_aly_aG_;
#pragma warning disable 0169
		static Delegate GetA_Lu_aly_aG_Handler ()
		{
			if (cb_a_Lu_aly_aG_ == null)
				cb_a_Lu_aly_aG_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lu_aly_aG_);
			return cb_a_Lu_aly_aG_;
		}

		static IntPtr n_A_Lu_aly_aG_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.JavaBridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaBridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.MapItem (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aJ']/method[@name='a' and count(parameter)=1 and parameter[1][@type='u.aly.aG']]"
		[Register ("a", "(Lu/aly/aG;)Lu/aly/aT;", "GetA_Lu_aly_aG_Handler")]
		protected abstract global::App.Messaging.ByteShortRecord MapItem (global::Java.Lang.Object p0);

		static Delegate cb_a_Lu_aly_aG_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetA_Lu_aly_aG_Ljava_lang_Object_Handler ()
		{
			if (cb_a_Lu_aly_aG_Ljava_lang_Object_ == null)
				cb_a_Lu_aly_aG_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Lu_aly_aG_Ljava_lang_Object_);
			return cb_a_Lu_aly_aG_Ljava_lang_Object_;
		}

		static void n_A_Lu_aly_aG_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::App.Messaging.JavaBridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaBridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ApplyItem (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aJ']/method[@name='a' and count(parameter)=2 and parameter[1][@type='u.aly.aG'] and parameter[2][@type='java.lang.Object']]"
		[Register ("a", "(Lu/aly/aG;Ljava/lang/Object;)V", "GetA_Lu_aly_aG_Ljava_lang_Object_Handler")]
		protected abstract void ApplyItem (global::Java.Lang.Object p0, global::Java.Lang.Object p1);

		static Delegate cb_b_S;
#pragma warning disable 0169
		static Delegate GetB_SHandler ()
		{
			if (cb_b_S == null)
				cb_b_S = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short, IntPtr>) n_B_S);
			return cb_b_S;
		}

		static IntPtr n_B_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::App.Messaging.JavaBridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaBridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FetchItem (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aJ']/method[@name='b' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("b", "(S)Lu/aly/aG;", "GetB_SHandler")]
		protected abstract global::Java.Lang.Object FetchItem (short p0);
	}
}
