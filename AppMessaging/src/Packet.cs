using System;
using Android.Runtime;

namespace App.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='R']"
	[global::Android.Runtime.Register ("u/aly/R", DoNotGenerateAcw=true)]
	public class Packet : global::Java.Lang.Object {
		/// <summary>
		/// Peer for the Java class u/aly/R, the value type of RecordStore's packet map. Java builds the instances; managed code wraps them.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/R", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Packet); }
		}

		protected Packet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
