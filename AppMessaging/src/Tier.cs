using System;
using Android.Runtime;

namespace App.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='N']"
	[global::Android.Runtime.Register ("u/aly/N", DoNotGenerateAcw=true)]
	public class Tier : global::Java.Lang.Object {
		/// <summary>
		/// Peer for the Java class u/aly/N. It only comes back from Java (JavaPeer.GetNode) and goes back in (JavaPeer.ResolveNode), so it is wrapped, never created here.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/N", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Tier); }
		}

		protected Tier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
