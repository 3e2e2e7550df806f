using System;
using Android.Runtime;

namespace App.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='O']"
	[global::Android.Runtime.Register ("u/aly/O", DoNotGenerateAcw=true)]
	public class Pipeline : global::Java.Lang.Object {
		/// <summary>
		/// Peer for the Java class u/aly/O, the element type of SessionRecord's pipelines and the base of MappedMessage (u/aly/D).
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/O", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Pipeline); }
		}

		protected Pipeline (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
