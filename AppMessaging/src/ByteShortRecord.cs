using System;
using Android.Runtime;

namespace App.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aT']"
	[global::Android.Runtime.Register ("u/aly/aT", DoNotGenerateAcw=true)]
	public class ByteShortRecord : global::Java.Lang.Object {
		/// <summary>
		/// Peer for the Java class u/aly/aT, returned by JavaBridgeBase.MapItem.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aT", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ByteShortRecord); }
		}

		protected ByteShortRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
