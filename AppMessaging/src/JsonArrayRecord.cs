/*
 * Binds the Java class "u/aly/E", which extends the class behind BridgeBase, adding three
 * constructors: no argument, a JSONArray, or a string. It keeps its own class reference and
 * overrides ThresholdClass and ThresholdType. Because of that, the methods it inherits from
 * BridgeBase dispatch virtually for exact JsonArrayRecord instances. For managed subclasses, they
 * call nonvirtually against "u/aly/E".
 */
using System;
using Android.Runtime;

namespace App.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='E']"
	[global::Android.Runtime.Register ("u/aly/E", DoNotGenerateAcw=true)]
	public class JsonArrayRecord : global::App.Messaging.BridgeBase {
		/// <summary>
		/// Hides BridgeBase's cache, so "u/aly/E" is looked up and cached separately. Inherited
		/// method IDs still come from BridgeBase's own class reference.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/E", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Makes GetType() equal ThresholdType for plain JsonArrayRecord objects, so the inherited
		/// methods use the cached virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (JsonArrayRecord); }
		}

		protected JsonArrayRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='E']/constructor[@name='E' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public JsonArrayRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass creates its Java object by signature from its own type. Only an
			// exact JsonArrayRecord uses the cached ID below.
			if (GetType () != typeof (JsonArrayRecord)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID for the JSONArray constructor, filled on first direct use.
		/// </summary>
		static IntPtr id_ctor_Lorg_json_JSONArray_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='E']/constructor[@name='E' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[Register (".ctor", "(Lorg/json/JSONArray;)V", "")]
		public JsonArrayRecord (global::Org.Json.JSONArray p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (JsonArrayRecord)) {
				// The JSONArray is passed through its existing handle, so no local reference is
				// created or deleted.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lorg/json/JSONArray;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lorg/json/JSONArray;)V", new JValue (p0));
				return;
			}
			if (id_ctor_Lorg_json_JSONArray_ == IntPtr.Zero)
				id_ctor_Lorg_json_JSONArray_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lorg/json/JSONArray;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lorg_json_JSONArray_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lorg_json_JSONArray_, new JValue (p0));
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='E']/constructor[@name='E' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public JsonArrayRecord (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a local reference, and both branches delete it after the
			// constructor has run.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () != typeof (JsonArrayRecord)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}
			// Looked up against "u/aly/E", not the base class. The constructor IDs belong to this
			// class alone.
			if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
