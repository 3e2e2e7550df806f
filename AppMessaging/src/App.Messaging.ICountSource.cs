/*
 * Declares a managed binding of a Java interface with one method returning an int; calls go
 * through the registered invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace App.Messaging
{
	//
	// Summary:
	//     Interface ICountSource
	//
	// Java docs: interface aD
	[Register ("u/aly/aD", "", "App.Messaging.IADInvoker")]
	public interface ICountSource : IJavaObject, IDisposable
	{
		[global::Android.Runtime.Register ("a", "()I", "GetAHandler:App.Messaging.IADInvoker, UmengAnalyticsSDKAndroidBinding")]
		int ReadCount ();
	}
}
