/*
 * Declares a managed binding of a Java interface with two methods, one returning a short and one a
 * string, reached through the registered invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Messaging
{
	//
	// Summary:
	//     Interface IStatusSource
	//
	// Java docs: interface aG
	[Register ("u/aly/aG", "", "App.Messaging.IAGInvoker")]
	public interface IStatusSource : IJavaObject, IDisposable
	{
		[global::Android.Runtime.Register ("a", "()S", "GetAHandler:App.Messaging.IAGInvoker, UmengAnalyticsSDKAndroidBinding")]
		short ReadLevel ();

		/// <summary>
		/// The Java method b returns a java.lang.String, which the binding exposes as a managed
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("b", "()Ljava/lang/String;", "GetBHandler:App.Messaging.IAGInvoker, UmengAnalyticsSDKAndroidBinding")]
		string ReadLabel ();
	}
}
