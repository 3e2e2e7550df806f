/*
 * Declares the managed form of a Java listener interface whose single callback receives a JSON
 * object; Java calls reach implementations through the registered invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Umeng.Analytics.Onlineconfig
{
	//
	// Summary:
	//     Interface IUmengOnlineConfigureListener
	//
	// Java docs: interface UmengOnlineConfigureListener
	[Register ("com/umeng/analytics/onlineconfig/UmengOnlineConfigureListener", "", "Com.Umeng.Analytics.Onlineconfig.IUmengOnlineConfigureListenerInvoker")]
	public interface IUmengOnlineConfigureListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// The Java method takes an org.json.JSONObject and returns void; the handler string names
		/// the invoker method that connects Java calls to this callback.
		/// </summary>
		[global::Android.Runtime.Register("onDataReceived", "(Lorg/json/JSONObject;)V", "GetOnDataReceived_Lorg_json_JSONObject_Handler:Com.Umeng.Analytics.Onlineconfig.IUmengOnlineConfigureListenerInvoker, UmengAnalyticsSDKAndroidBinding")]
		void OnDataReceived (global::Org.Json.JSONObject p0);
	}
}
