/*
 * Exposes a Java class to managed code through JNI: each constructor either creates a Java
 * instance or keeps one already bound, and each public virtual method forwards to the Java method
 * with the JNI name and descriptor given in its Register attribute. The class reference,
 * constructor IDs and method IDs are resolved lazily on first use and kept in static fields that
 * every instance shares. When the runtime object is a managed subclass, calls go nonvirtually to
 * this class's own Java implementation. The private Invoke* callbacks, reached through the
 * connector names in the Register attributes, carry Java-side calls into managed overrides.
 * Strings and collections are turned into temporary JNI local references, which the methods
 * release after the call.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;

namespace App.Messaging
{

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='S']"
	[global::Android.Runtime.Register("u/aly/S", DoNotGenerateAcw=true)]
	public class RecordStore : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable
	{
		/// <summary>
		/// Filled through the ref argument of FindClass on the first class_ref read, so later reads
		/// reuse the same class reference instead of looking the class up again; new hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every constructor and method ID below is resolved against this class, so the path string
		/// here must stay in step with the class named in the Register attribute and with every
		/// descriptor that mentions it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/S", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class the nonvirtual branches call into when the runtime type is a subclass, so
		/// that this class's own Java implementation runs rather than whatever the object's Java
		/// type overrides.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares GetType() with this value: equality means the object is exactly
		/// RecordStore and a plain virtual Java call is enough, while any managed subclass differs
		/// and takes the nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RecordStore); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this peer takes ownership of javaReference and must release it, or only borrows it.
		/// </summary>
		protected RecordStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI ID of the one-argument constructor whose parameter is this same Java class;
		/// it stays zero until the first construction through that overload of exactly this type.
		/// </summary>
		static IntPtr copyCtorId;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='S']/constructor[@name='S' and count(parameter)=1 and parameter[1][@type='u.aly.S']]"
		[global::Android.Runtime.Register (".ctor", "(Lu/aly/S;)V", "")]
		public unsafe RecordStore (global::App.Messaging.RecordStore source)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already bound to this peer before the body
			// runs, so creating a second Java object here would leave two instances for one peer.
			if (Handle != IntPtr.Zero)
						return;

			// A managed subclass needs a Java instance of its own Java type, so the Type-based
			// StartCreateInstance overload resolves the constructor from the descriptor string;
			// the cached copyCtorId belongs to RecordStore's class and would build the wrong Java
			// type.
			if (GetType () != typeof (RecordStore)) {
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// the peer, which is why this path never deletes it separately.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/S;)V", new JValue (source)),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor body runs here with the same argument; source is passed as
				// a JValue built from its Java handle, so it has to be a bound peer.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/S;)V", new JValue (source));
				return;
			}

			// Resolved once, then reused by every later direct construction of exactly RecordStore
			// through this overload.
			if (copyCtorId == IntPtr.Zero)
				copyCtorId = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/S;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, copyCtorId, new JValue (source)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, copyCtorId, new JValue (source));
		}

		/// <summary>
		/// Cached JNI ID of the constructor that takes a java.util.Map; kept apart from copyCtorId
		/// because each descriptor has its own ID.
		/// </summary>
		static IntPtr packetsCtorId;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='S']/constructor[@name='S' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, u.aly.R&gt;']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;)V", "")]
		public unsafe RecordStore (global::System.Collections.Generic.IDictionary<string, global::App.Messaging.Packet> packets)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
						return;

			// Converting the dictionary before the branch lets both paths share one Java map local
			// reference; each path deletes it after FinishCreateInstance, and deleting it only
			// drops this JNI handle, not the Java map if the constructor kept it.
			IntPtr native_packets = global::Android.Runtime.JavaDictionary<string, global::App.Messaging.Packet>.ToLocalJniHandle (packets);
			if (GetType () != typeof (RecordStore)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/Map;)V", new JValue (native_packets)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/Map;)V", new JValue (native_packets));
				// Released before the early return, because the release at the end of the
				// constructor is not reached on this path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packets);
				return;
			}

			// Resolved only when an exact RecordStore is built with a dictionary; subclass
			// construction never fills this field.
			if (packetsCtorId == IntPtr.Zero)
				packetsCtorId = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Map;)V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, packetsCtorId, new JValue (native_packets)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, packetsCtorId, new JValue (native_packets));
			// The constructor has completed by this point, so the temporary map handle is no
			// longer needed by this method.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_packets);
		}

		/// <summary>
		/// Cached ID of the no-argument constructor, filled on the first direct construction of
		/// exactly RecordStore.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='S']/constructor[@name='S' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RecordStore ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
						return;

			if (GetType () != typeof (RecordStore)) {
				// With no arguments, null is passed for the JValue array; the subclass path still
				// resolves the constructor from the ()V descriptor on its own Java type.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", null),
						JniHandleOwnership.TransferLocalRef);
				// This FinishCreateInstance overload takes only the descriptor, matching the empty
				// argument list passed above.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The StartCreateInstance overload without JValues matches the ()V constructor held in
			// id_ctor.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Holds the delegate built for InvokeCopy; keeping it in a static field means one delegate
		/// is created and returned for every later request.
		/// </summary>
		static Delegate copyCallback;
		
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given as the third Register argument on Copy; it builds the delegate
		/// on the first request and returns the same one afterwards.
		/// JNINativeWrapper.CreateDelegate wraps InvokeCopy so that managed exceptions are handled
		/// at the JNI boundary.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (copyCallback == null)
				copyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) InvokeCopy);
			return copyCallback;
		}
		
		/// <summary>
		/// Runs when Java calls the registered method on an object with a managed peer: GetObject
		/// with DoNotTransfer finds or wraps the peer without taking ownership of the borrowed
		/// native__this, and the managed result becomes a new local reference for Java to receive.
		/// </summary>
		static IntPtr InvokeCopy (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Copy ());
		}
#pragma warning restore 0169

		static IntPtr copyId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=0]"
		[global::Android.Runtime.Register ("a", "()Lu/aly/S;", "GetAHandler")]
		public virtual unsafe global::App.Messaging.RecordStore Copy ()
		{
			// The ID is resolved against class_ref, so it identifies RecordStore's own Java method
			// and is shared by every instance.
			if (copyId == IntPtr.Zero)
				copyId = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/S;");
			
			// Equal types allow a virtual call. Otherwise a managed subclass is calling, and a
			// virtual call could reach the Java override that forwards straight back to the
			// managed override, looping; the nonvirtual call pins this class's Java method. That
			// branch looks up its method ID on each call instead of caching it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallObjectMethod  (Handle, copyId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/S;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for InvokeSetEnabled, filled on the first request in the same way as
		/// copyCallback.
		/// </summary>
		static Delegate setEnabledCallback;
		
#pragma warning disable 0169
		/// <summary>
		/// Registered separately from GetAHandler because the boolean overload of Java method a is
		/// a distinct JNI method with its own descriptor and needs its own connector.
		/// </summary>
		static Delegate GetA_ZHandler ()
		{
			if (setEnabledCallback == null)
				setEnabledCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) InvokeSetEnabled);
			return setEnabledCallback;
		}
		
		/// <summary>
		/// Java-side callers of the (Z)V method reach a managed SetEnabled override through here;
		/// the flag arrives already as a bool through the delegate's signature.
		/// </summary>
		static void InvokeSetEnabled (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnabled (enabled);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both this and copyId refer to Java methods named a, but JNI IDs are per descriptor, so
		/// each overload keeps its own cache field.
		/// </summary>
		static IntPtr setEnabledId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("a", "(Z)V", "GetA_ZHandler")]
		public virtual unsafe void SetEnabled (bool enabled)
		{
			if (setEnabledId == IntPtr.Zero)
				setEnabledId = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			
			// A boolean argument needs no local reference, so nothing has to be released after
			// either call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, setEnabledId, new JValue (enabled));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), new JValue (enabled));
		}

		/// <summary>
		/// Delegate cache for InvokeWithName, created once on the first request for the connector.
		/// </summary>
		static Delegate withNameCallback;
		
#pragma warning disable 0169
		/// <summary>
		/// The connector name encodes the parameter type so that it differs from the other
		/// overloads of a registered on this class.
		/// </summary>
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (withNameCallback == null)
				withNameCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) InvokeWithName);
			return withNameCallback;
		}
		
		/// <summary>
		/// Both incoming references are borrowed from Java: the peer lookup and the string
		/// conversion use DoNotTransfer, so native_name is read without being deleted.
		/// </summary>
		static IntPtr InvokeWithName (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// The returned RecordStore becomes a fresh local reference, which Java receives as the
			// method result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithName (name));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the (Ljava/lang/String;)Lu/aly/S; overload of a, resolved on first call.
		/// </summary>
		static IntPtr withNameId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;)Lu/aly/S;", "GetA_Ljava_lang_String_Handler")]
		public virtual unsafe global::App.Messaging.RecordStore WithName (string name)
		{
			if (withNameId == IntPtr.Zero)
				withNameId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)Lu/aly/S;");
			// NewString creates a local reference that this method owns; the try/finally releases
			// it whether the Java call returns normally or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// The result is wrapped with TransferLocalRef, so the returned local reference is
				// owned by the wrapper and only native_name needs deleting.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallObjectMethod  (Handle, withNameId, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;)Lu/aly/S;"), new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value has been wrapped, so the string reference lives for
				// the whole call.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Delegate cache for InvokePutPacket, filled on the first connector request.
		/// </summary>
		static Delegate putPacketCallback;
		
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_String_Lu_aly_R_Handler ()
		{
			if (putPacketCallback == null)
				putPacketCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) InvokePutPacket);
			return putPacketCallback;
		}
		
		/// <summary>
		/// The key and packet references both come from Java and stay owned by it, so they are
		/// converted with DoNotTransfer and never deleted here.
		/// </summary>
		static void InvokePutPacket (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_packet)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// GetObject is used for the packet because it is a Java object, whereas the key goes
			// through GetString because it is a java.lang.String.
			global::App.Messaging.Packet packet = global::Java.Lang.Object.GetObject<global::App.Messaging.Packet> (native_packet, JniHandleOwnership.DoNotTransfer);
			__this.PutPacket (key, packet);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the two-argument overload of a, which takes a string and a packet.
		/// </summary>
		static IntPtr putPacketId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='u.aly.R']]"
		[global::Android.Runtime.Register ("a", "(Ljava/lang/String;Lu/aly/R;)V", "GetA_Ljava_lang_String_Lu_aly_R_Handler")]
		public virtual unsafe void PutPacket (string key, global::App.Messaging.Packet packet)
		{
			if (putPacketId == IntPtr.Zero)
				putPacketId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;Lu/aly/R;)V");
			// Only the key needs a temporary reference; the packet is passed as a JValue built
			// from its existing handle, so the finally has nothing else to release.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, putPacketId, new JValue (native_key), new JValue (packet));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;Lu/aly/R;)V"), new JValue (native_key), new JValue (packet));
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Delegate cache for InvokeWithRecords, created once on the first connector request.
		/// </summary>
		static Delegate withRecordsCallback;
		
#pragma warning disable 0169
		static Delegate GetA_Ljava_util_List_Handler ()
		{
			if (withRecordsCallback == null)
				withRecordsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) InvokeWithRecords);
			return withRecordsCallback;
		}
		
		/// <summary>
		/// The incoming list is borrowed from Java; the managed result is returned as a new local
		/// reference.
		/// </summary>
		static IntPtr InvokeWithRecords (IntPtr jnienv, IntPtr native__this, IntPtr native_records)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.FromJniHandle presents the Java list as IList<TimedRecord> for the managed
			// override, with DoNotTransfer leaving the reference owned by Java.
			global::System.Collections.Generic.IList<global::App.Messaging.TimedRecord> records = global::Android.Runtime.JavaList<global::App.Messaging.TimedRecord>.FromJniHandle (native_records, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithRecords (records));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the java.util.List overload of a, which returns a RecordStore.
		/// </summary>
		static IntPtr withRecordsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;u.aly.Q&gt;']]"
		[global::Android.Runtime.Register ("a", "(Ljava/util/List;)Lu/aly/S;", "GetA_Ljava_util_List_Handler")]
		public virtual unsafe global::App.Messaging.RecordStore WithRecords (System.Collections.Generic.IList<global::App.Messaging.TimedRecord> records)
		{
			if (withRecordsId == IntPtr.Zero)
				withRecordsId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/util/List;)Lu/aly/S;");
			// The managed list is turned into a Java list local reference for the call, and the
			// finally deletes that reference once the result has been wrapped.
			IntPtr native_records = global::Android.Runtime.JavaList<global::App.Messaging.TimedRecord>.ToLocalJniHandle (records);
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallObjectMethod  (Handle, withRecordsId, new JValue (native_records)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/util/List;)Lu/aly/S;"), new JValue (native_records)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_records);
			}
		}

		/// <summary>
		/// Delegate cache for InvokeWithPackets, built on the first request.
		/// </summary>
		static Delegate withPacketsCallback;
		
#pragma warning disable 0169
		static Delegate GetA_Ljava_util_Map_Handler ()
		{
			if (withPacketsCallback == null)
				withPacketsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) InvokeWithPackets);
			return withPacketsCallback;
		}
		
		static IntPtr InvokeWithPackets (IntPtr jnienv, IntPtr native__this, IntPtr native_packets)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java map is presented as a managed dictionary for the override; DoNotTransfer
			// leaves ownership of native_packets with Java.
			global::System.Collections.Generic.IDictionary<string, global::App.Messaging.Packet> packets = global::Android.Runtime.JavaDictionary<string, global::App.Messaging.Packet>.FromJniHandle (native_packets, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithPackets (packets));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the java.util.Map overload of a; it shares the Java name with four other
		/// overloads, so only the descriptor tells them apart.
		/// </summary>
		static IntPtr withPacketsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, u.aly.R&gt;']]"
		[global::Android.Runtime.Register ("a", "(Ljava/util/Map;)Lu/aly/S;", "GetA_Ljava_util_Map_Handler")]
		public virtual unsafe global::App.Messaging.RecordStore WithPackets (System.Collections.Generic.IDictionary<string, global::App.Messaging.Packet> packets)
		{
			if (withPacketsId == IntPtr.Zero)
				withPacketsId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/util/Map;)Lu/aly/S;");
			// Same conversion as the dictionary constructor; here the reference is deleted in
			// finally, so it is released even if the Java call throws.
			IntPtr native_packets = global::Android.Runtime.JavaDictionary<string, global::App.Messaging.Packet>.ToLocalJniHandle (packets);
			try {
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallObjectMethod  (Handle, withPacketsId, new JValue (native_packets)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/util/Map;)Lu/aly/S;"), new JValue (native_packets)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_packets);
			}
		}

		/// <summary>
		/// Delegate cache for InvokeAddRecord, filled when the connector is first requested.
		/// </summary>
		static Delegate addRecordCallback;
		
#pragma warning disable 0169
		static Delegate GetA_Lu_aly_Q_Handler ()
		{
			if (addRecordCallback == null)
				addRecordCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) InvokeAddRecord);
			return addRecordCallback;
		}
		
		static void InvokeAddRecord (IntPtr jnienv, IntPtr native__this, IntPtr native_record)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The record is a borrowed Java object, so it is wrapped or looked up without taking
			// ownership.
			global::App.Messaging.TimedRecord record = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (native_record, JniHandleOwnership.DoNotTransfer);
			__this.AddRecord (record);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the overload of a taking a single TimedRecord Java object.
		/// </summary>
		static IntPtr addRecordId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='a' and count(parameter)=1 and parameter[1][@type='u.aly.Q']]"
		[global::Android.Runtime.Register ("a", "(Lu/aly/Q;)V", "GetA_Lu_aly_Q_Handler")]
		public virtual unsafe void AddRecord (global::App.Messaging.TimedRecord record)
		{
			if (addRecordId == IntPtr.Zero)
				addRecordId = JNIEnv.GetMethodID (class_ref, "a", "(Lu/aly/Q;)V");
			
			// The record goes over as a JValue from its own handle; no temporary reference is
			// created, so there is no try/finally.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, addRecordId, new JValue (record));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lu/aly/Q;)V"), new JValue (record));
		}

		/// <summary>
		/// Delegate cache for InvokeReset, the first of the callbacks bound to Java method b.
		/// </summary>
		static Delegate resetCallback;
		
#pragma warning disable 0169
		/// <summary>
		/// Connector for the no-argument b method; the boolean overload of b has its own connector,
		/// GetB_ZHandler.
		/// </summary>
		static Delegate GetBHandler ()
		{
			if (resetCallback == null)
				resetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) InvokeReset);
			return resetCallback;
		}
		
		static void InvokeReset (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for b with descriptor ()V, distinct from setActiveId for b with (Z)V.
		/// </summary>
		static IntPtr resetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='b' and count(parameter)=0]"
		[global::Android.Runtime.Register ("b", "()V", "GetBHandler")]
		public virtual unsafe void Reset ()
		{
			if (resetId == IntPtr.Zero)
				resetId = JNIEnv.GetMethodID (class_ref, "b", "()V");
			
			// With no arguments and no result there are no references to manage; only the dispatch
			// choice matters.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, resetId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		/// <summary>
		/// Delegate cache for InvokeSetActive, built on first request.
		/// </summary>
		static Delegate setActiveCallback;
		
#pragma warning disable 0169
		static Delegate GetB_ZHandler ()
		{
			if (setActiveCallback == null)
				setActiveCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) InvokeSetActive);
			return setActiveCallback;
		}
		
		/// <summary>
		/// Java-side calls of the (Z)V method reach a managed SetActive override through here.
		/// </summary>
		static void InvokeSetActive (IntPtr jnienv, IntPtr native__this, bool active)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActive (active);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the boolean overload of b.
		/// </summary>
		static IntPtr setActiveId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='b' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("b", "(Z)V", "GetB_ZHandler")]
		public virtual unsafe void SetActive (bool active)
		{
			if (setActiveId == IntPtr.Zero)
				setActiveId = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, setActiveId, new JValue (active));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (active));
		}

		/// <summary>
		/// Delegate cache for InvokeGetPacketCount; the delegate returns an int, so the callback
		/// hands Java a plain value.
		/// </summary>
		static Delegate getPacketCountCallback;
		
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (getPacketCountCallback == null)
				getPacketCountCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) InvokeGetPacketCount);
			return getPacketCountCallback;
		}
		
		static int InvokeGetPacketCount (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int returns unchanged to Java; there are no references to create or release.
			return __this.GetPacketCount ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method c with descriptor ()I, distinct from setVisibleId for c with
		/// (Z)V.
		/// </summary>
		static IntPtr getPacketCountId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='c' and count(parameter)=0]"
		[global::Android.Runtime.Register ("c", "()I", "GetCHandler")]
		public virtual unsafe int GetPacketCount ()
		{
			if (getPacketCountId == IntPtr.Zero)
				getPacketCountId = JNIEnv.GetMethodID (class_ref, "c", "()I");
			
			// Both branches return the Java int directly, so the result needs no conversion.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, getPacketCountId);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()I"));
		}

		/// <summary>
		/// Delegate cache for InvokeSetVisible, created on the first connector request.
		/// </summary>
		static Delegate setVisibleCallback;
		
#pragma warning disable 0169
		static Delegate GetC_ZHandler ()
		{
			if (setVisibleCallback == null)
				setVisibleCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) InvokeSetVisible);
			return setVisibleCallback;
		}
		
		/// <summary>
		/// Java-side callers of the (Z)V method reach a managed SetVisible override through here.
		/// </summary>
		static void InvokeSetVisible (IntPtr jnienv, IntPtr native__this, bool visible)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVisible (visible);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the boolean overload of c.
		/// </summary>
		static IntPtr setVisibleId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='c' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("c", "(Z)V", "GetC_ZHandler")]
		public virtual unsafe void SetVisible (bool visible)
		{
			if (setVisibleId == IntPtr.Zero)
				setVisibleId = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");
			
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, setVisibleId, new JValue (visible));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), new JValue (visible));
		}

		/// <summary>
		/// Delegate cache for InvokeGetPackets, built once on first request.
		/// </summary>
		static Delegate getPacketsCallback;
		
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (getPacketsCallback == null)
				getPacketsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) InvokeGetPackets);
			return getPacketsCallback;
		}
		
		static IntPtr InvokeGetPackets (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's dictionary is turned into a Java map local reference, which
			// Java receives as the return value.
			return global::Android.Runtime.JavaDictionary<string, global::App.Messaging.Packet>.ToLocalJniHandle (__this.GetPackets ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method d, whose result is a java.util.Map.
		/// </summary>
		static IntPtr getPacketsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='d' and count(parameter)=0]"
		[global::Android.Runtime.Register ("d", "()Ljava/util/Map;", "GetDHandler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::App.Messaging.Packet> GetPackets ()
		{
			if (getPacketsId == IntPtr.Zero)
				getPacketsId = JNIEnv.GetMethodID (class_ref, "d", "()Ljava/util/Map;");
			
			// The returned map reference is transferred to the JavaDictionary wrapper, so callers
			// get a managed dictionary and no local reference is left to delete.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaDictionary<string, global::App.Messaging.Packet>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, getPacketsId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaDictionary<string, global::App.Messaging.Packet>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for InvokeClear, created on first request.
		/// </summary>
		static Delegate clearCallback;
		
#pragma warning disable 0169
		static Delegate GetEHandler ()
		{
			if (clearCallback == null)
				clearCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) InvokeClear);
			return clearCallback;
		}
		
		static void InvokeClear (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method e with descriptor ()V.
		/// </summary>
		static IntPtr clearId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='e' and count(parameter)=0]"
		[global::Android.Runtime.Register ("e", "()V", "GetEHandler")]
		public virtual unsafe void Clear ()
		{
			if (clearId == IntPtr.Zero)
				clearId = JNIEnv.GetMethodID (class_ref, "e", "()V");
			
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, clearId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()V"));
		}

		/// <summary>
		/// Delegate cache for InvokeHasPackets; the delegate's bool result goes straight back to
		/// Java.
		/// </summary>
		static Delegate hasPacketsCallback;
		
#pragma warning disable 0169
		static Delegate GetFHandler ()
		{
			if (hasPacketsCallback == null)
				hasPacketsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) InvokeHasPackets);
			return hasPacketsCallback;
		}
		
		static bool InvokeHasPackets (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPackets ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method f, which returns a JNI boolean.
		/// </summary>
		static IntPtr hasPacketsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='f' and count(parameter)=0]"
		[global::Android.Runtime.Register ("f", "()Z", "GetFHandler")]
		public virtual unsafe bool HasPackets ()
		{
			if (hasPacketsId == IntPtr.Zero)
				hasPacketsId = JNIEnv.GetMethodID (class_ref, "f", "()Z");
			
			// CallBooleanMethod gives a bool directly, so neither branch converts the result.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, hasPacketsId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()Z"));
		}

		/// <summary>
		/// Delegate cache for InvokeGetRecordCount, built once on first request.
		/// </summary>
		static Delegate getRecordCountCallback;
		
#pragma warning disable 0169
		static Delegate GetHHandler ()
		{
			if (getRecordCountCallback == null)
				getRecordCountCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) InvokeGetRecordCount);
			return getRecordCountCallback;
		}
		
		static int InvokeGetRecordCount (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetRecordCount ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method h with descriptor ()I.
		/// </summary>
		static IntPtr getRecordCountId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='h' and count(parameter)=0]"
		[global::Android.Runtime.Register ("h", "()I", "GetHHandler")]
		public virtual unsafe int GetRecordCount ()
		{
			if (getRecordCountId == IntPtr.Zero)
				getRecordCountId = JNIEnv.GetMethodID (class_ref, "h", "()I");
			
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, getRecordCountId);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()I"));
		}

		/// <summary>
		/// Delegate cache for InvokeGetRecordIterator, built on first request.
		/// </summary>
		static Delegate getRecordIteratorCallback;
		
#pragma warning disable 0169
		static Delegate GetIHandler ()
		{
			if (getRecordIteratorCallback == null)
				getRecordIteratorCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) InvokeGetRecordIterator);
			return getRecordIteratorCallback;
		}
		
		static IntPtr InvokeGetRecordIterator (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The iterator from the managed override becomes a new local reference that Java
			// receives.
			return JNIEnv.ToLocalJniHandle (__this.GetRecordIterator ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method i, whose result is a java.util.Iterator.
		/// </summary>
		static IntPtr getRecordIteratorId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='i' and count(parameter)=0]"
		[global::Android.Runtime.Register ("i", "()Ljava/util/Iterator;", "GetIHandler")]
		public virtual unsafe global::Java.Util.IIterator GetRecordIterator ()
		{
			if (getRecordIteratorId == IntPtr.Zero)
				getRecordIteratorId = JNIEnv.GetMethodID (class_ref, "i", "()Ljava/util/Iterator;");
			
			// The returned iterator reference is wrapped as IIterator with TransferLocalRef, so
			// the wrapper owns the reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallObjectMethod  (Handle, getRecordIteratorId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Ljava/util/Iterator;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for InvokeGetRecords, created on first request.
		/// </summary>
		static Delegate getRecordsCallback;
		
#pragma warning disable 0169
		static Delegate GetJHandler ()
		{
			if (getRecordsCallback == null)
				getRecordsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) InvokeGetRecords);
			return getRecordsCallback;
		}
		
		static IntPtr InvokeGetRecords (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed list from the override is turned into a Java list local reference for
			// Java to receive.
			return global::Android.Runtime.JavaList<global::App.Messaging.TimedRecord>.ToLocalJniHandle (__this.GetRecords ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method j, whose result is a java.util.List.
		/// </summary>
		static IntPtr getRecordsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='j' and count(parameter)=0]"
		[global::Android.Runtime.Register ("j", "()Ljava/util/List;", "GetJHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::App.Messaging.TimedRecord> GetRecords ()
		{
			if (getRecordsId == IntPtr.Zero)
				getRecordsId = JNIEnv.GetMethodID (class_ref, "j", "()Ljava/util/List;");
			
			// The Java list is exposed as IList<TimedRecord>, and the returned local reference
			// passes to that wrapper through TransferLocalRef.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaList<global::App.Messaging.TimedRecord>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, getRecordsId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaList<global::App.Messaging.TimedRecord>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for InvokeFlush, created on first request.
		/// </summary>
		static Delegate flushCallback;
		
#pragma warning disable 0169
		static Delegate GetKHandler ()
		{
			if (flushCallback == null)
				flushCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) InvokeFlush);
			return flushCallback;
		}
		
		static void InvokeFlush (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method k with descriptor ()V.
		/// </summary>
		static IntPtr flushId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='k' and count(parameter)=0]"
		[global::Android.Runtime.Register ("k", "()V", "GetKHandler")]
		public virtual unsafe void Flush ()
		{
			if (flushId == IntPtr.Zero)
				flushId = JNIEnv.GetMethodID (class_ref, "k", "()V");
			
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, flushId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()V"));
		}

		/// <summary>
		/// Delegate cache for InvokeIsValid, created on first request.
		/// </summary>
		static Delegate isValidCallback;
		
#pragma warning disable 0169
		static Delegate GetLHandler ()
		{
			if (isValidCallback == null)
				isValidCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) InvokeIsValid);
			return isValidCallback;
		}
		
		static bool InvokeIsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method l, which returns a JNI boolean.
		/// </summary>
		static IntPtr isValidId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='l' and count(parameter)=0]"
		[global::Android.Runtime.Register ("l", "()Z", "GetLHandler")]
		public virtual unsafe bool IsValid ()
		{
			if (isValidId == IntPtr.Zero)
				isValidId = JNIEnv.GetMethodID (class_ref, "l", "()Z");
			
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isValidId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()Z"));
		}

		/// <summary>
		/// Delegate cache for InvokeGetName, created on first request.
		/// </summary>
		static Delegate getNameCallback;
		
#pragma warning disable 0169
		static Delegate GetMHandler ()
		{
			if (getNameCallback == null)
				getNameCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) InvokeGetName);
			return getNameCallback;
		}
		
		static IntPtr InvokeGetName (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string local reference from the managed override's
			// result, and that reference is what Java receives.
			return JNIEnv.NewString (__this.GetName ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method m, whose result is a java.lang.String.
		/// </summary>
		static IntPtr getNameId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='m' and count(parameter)=0]"
		[global::Android.Runtime.Register ("m", "()Ljava/lang/String;", "GetMHandler")]
		public virtual unsafe string GetName ()
		{
			if (getNameId == IntPtr.Zero)
				getNameId = JNIEnv.GetMethodID (class_ref, "m", "()Ljava/lang/String;");
			
			// GetString with TransferLocalRef copies the Java string into a managed string and
			// deletes the returned local reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, getNameId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for InvokeSave, created on first request.
		/// </summary>
		static Delegate saveCallback;
		
#pragma warning disable 0169
		static Delegate GetNHandler ()
		{
			if (saveCallback == null)
				saveCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) InvokeSave);
			return saveCallback;
		}
		
		static void InvokeSave (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method n with descriptor ()V.
		/// </summary>
		static IntPtr saveId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='n' and count(parameter)=0]"
		[global::Android.Runtime.Register ("n", "()V", "GetNHandler")]
		public virtual unsafe void Save ()
		{
			if (saveId == IntPtr.Zero)
				saveId = JNIEnv.GetMethodID (class_ref, "n", "()V");
			
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, saveId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "n", "()V"));
		}

		/// <summary>
		/// Delegate cache for InvokeHasRecords, created on first request.
		/// </summary>
		static Delegate hasRecordsCallback;
		
#pragma warning disable 0169
		static Delegate GetOHandler ()
		{
			if (hasRecordsCallback == null)
				hasRecordsCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) InvokeHasRecords);
			return hasRecordsCallback;
		}
		
		static bool InvokeHasRecords (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasRecords ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method o, which returns a JNI boolean.
		/// </summary>
		static IntPtr hasRecordsId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='o' and count(parameter)=0]"
		[global::Android.Runtime.Register ("o", "()Z", "GetOHandler")]
		public virtual unsafe bool HasRecords ()
		{
			if (hasRecordsId == IntPtr.Zero)
				hasRecordsId = JNIEnv.GetMethodID (class_ref, "o", "()Z");
			
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, hasRecordsId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "o", "()Z"));
		}

		/// <summary>
		/// Delegate cache for InvokeClose, created on first request.
		/// </summary>
		static Delegate closeCallback;
		
#pragma warning disable 0169
		static Delegate GetPHandler ()
		{
			if (closeCallback == null)
				closeCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) InvokeClose);
			return closeCallback;
		}
		
		static void InvokeClose (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.RecordStore __this = global::Java.Lang.Object.GetObject<global::App.Messaging.RecordStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for Java method p with descriptor ()V.
		/// </summary>
		static IntPtr closeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='S']/method[@name='p' and count(parameter)=0]"
		[global::Android.Runtime.Register ("p", "()V", "GetPHandler")]
		public virtual unsafe void Close ()
		{
			if (closeId == IntPtr.Zero)
				closeId = JNIEnv.GetMethodID (class_ref, "p", "()V");
			
			// The same dispatch rule as every other wrapper: exact RecordStore calls virtually,
			// any managed subclass calls this class's Java method nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, closeId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "p", "()V"));
		}
	}
}
