/*
 * Lets C# code create, call and subclass the Java class u/aly/V through JNI, as SessionRecord.
 * Every wrapped Java method takes the same path. A method ID is cached on first use. Exact
 * SessionRecord instances then get a virtual JNI call, and managed subclasses get a nonvirtual
 * call on the Java class. Arguments and results are converted between C# values and JNI
 * references. For each method, a static handler getter builds and caches a delegate, so Java can
 * call back into a C# override. All cached handles, IDs and delegates are static fields shared by
 * every instance and filled lazily.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
namespace App.Messaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='V']"
	[global::Android.Runtime.Register ("u/aly/V", DoNotGenerateAcw=true)]
	public class SessionRecord : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {
		/// <summary>
		/// Cache slot for the JNI class reference. It starts at IntPtr.Zero, and the first
		/// FindClass call made through class_ref fills it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves u/aly/V by its slash-separated JNI name. Passing java_class_handle by ref lets
		/// FindClass store the result, so the class is looked up once and later reads reuse it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/V", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method bodies act as the base implementation. The wrappers
		/// below pass it to the nonvirtual JNI calls when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every wrapper compares this with GetType(). If they are equal, the object is exactly a
		/// SessionRecord and a plain virtual JNI call is used. Any subclass takes the nonvirtual
		/// branch instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SessionRecord); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value decides
		/// whether the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected SessionRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is looked up on the first exact-type
		/// construction and kept for later ones.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='V']/constructor[@name='V' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SessionRecord ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached when the body runs, a Java object already backs this
			// instance. Creating another one would leave two Java objects behind one managed
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must be backed by its own Java type, not by u/aly/V, so the
			// instance is created from GetType() with the constructor signature. Java calls to
			// methods the subclass overrides can then reach the C# overrides.
			if (GetType () != typeof (SessionRecord)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two. SetHandle takes over the local reference that
				// StartCreateInstance returns, and FinishCreateInstance then invokes the
				// constructor on that same handle.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Exact SessionRecord path: the constructor ID is resolved against class_ref once and
			// reused on every later construction.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Method ID of the Java constructor that takes one java.lang.String, cached the same way
		/// as id_ctor.
		/// </summary>
		static IntPtr stringCtorId;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='V']/constructor[@name='V' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public SessionRecord (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The C# string becomes a Java string local reference before the branch, so both
			// branches can pass it. Each branch ends by deleting it, so the reference is released
			// whichever way construction goes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () != typeof (SessionRecord)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_p0));
				// Deleted only after FinishCreateInstance, because the constructor call still
				// reads native_p0. Deleting it earlier would hand the constructor an invalid
				// reference.
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}

			// Both branches use the same descriptor, so they invoke the same Java constructor
			// overload.
			if (stringCtorId == IntPtr.Zero)
				stringCtorId = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, stringCtorId, new JValue (native_p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, stringCtorId, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Method ID of the constructor that takes another u/aly/V. That is the Java type this
		/// class wraps, so p0 is a SessionRecord passed by its existing handle.
		/// </summary>
		static IntPtr copyCtorId;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='V']/constructor[@name='V' and count(parameter)=1 and parameter[1][@type='u.aly.V']]"
		[Register (".ctor", "(Lu/aly/V;)V", "")]
		public SessionRecord (global::App.Messaging.SessionRecord p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Unlike the string constructor, nothing is allocated for the argument. JValue (p0)
			// carries the handle p0 already holds, so there is no local reference to delete
			// afterwards.
			if (GetType () != typeof (SessionRecord)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/V;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/V;)V", new JValue (p0));
				return;
			}

			// Exact-type path: the copy constructor ID is resolved once against class_ref.
			if (copyCtorId == IntPtr.Zero)
				copyCtorId = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/V;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, copyCtorId, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, copyCtorId, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate used when Java calls DeepCopy on a managed subclass. A static field
		/// means it is created once and stays reachable while native code may call it.
		/// </summary>
		static Delegate deepCopyCallback;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in DeepCopy's Register attribute. No C# code here calls it; it is found
		/// through that string name, so renaming it requires changing the attribute too. Every call
		/// returns the same cached delegate.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (deepCopyCallback == null)
				deepCopyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeDeepCopy);
			return deepCopyCallback;
		}

		/// <summary>
		/// Entry point for Java calls into DeepCopy. It finds the managed object for the Java this
		/// and calls the virtual C# method, so a subclass override runs.
		/// </summary>
		static IntPtr NativeDeepCopy (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the calling Java frame; the managed
			// wrapper must neither take it over nor release it.
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.DeepCopy ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for Java method a with no arguments, returning u/aly/V. The name a has six
		/// overloads in this class, so the descriptor, not the name, picks this one. A descriptor
		/// that does not match the Java class makes the lookup fail.
		/// </summary>
		static IntPtr deepCopyId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lu/aly/V;", "GetAHandler")]
		public virtual unsafe global::App.Messaging.SessionRecord DeepCopy ()
		{
			// The lookup uses class_ref, so the cached ID always refers to the u/aly/V
			// declaration, even if a subclass instance makes the first call.
			if (deepCopyId == IntPtr.Zero)
				deepCopyId = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/V;");

			// For new SessionRecord (), GetType() equals ThresholdType and CallObjectMethod
			// dispatches normally. Take a class Sub : SessionRecord whose DeepCopy override calls
			// base.DeepCopy (). A virtual call would go back through NativeDeepCopy into Sub's
			// override and repeat forever, so the nonvirtual call runs u/aly/V's own a instead. In
			// that branch the method ID is fetched from ThresholdClass on every call, not from the
			// cached field.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallObjectMethod  (Handle, deepCopyId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/V;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls to the boolean overload of a.
		/// </summary>
		static Delegate setIdentifierIsSetCallback;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by SetIdentifierIsSet's Register attribute; it builds the delegate on
		/// first use only.
		/// </summary>
		static Delegate GetA_ZHandler ()
		{
			if (setIdentifierIsSetCallback == null)
				setIdentifierIsSetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetIdentifierIsSet);
			return setIdentifierIsSetCallback;
		}

		/// <summary>
		/// The JNI boolean arrives as a C# bool and is forwarded to the virtual SetIdentifierIsSet,
		/// so a subclass override receives it. Nothing is returned, because the Java method is
		/// void.
		/// </summary>
		static void NativeSetIdentifierIsSet (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetIdentifierIsSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Z)V: method a taking one boolean. Methods b, c and d have the same
		/// descriptor, so only the name separates these four.
		/// </summary>
		static IntPtr setIdentifierIsSetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("a", "(Z)V", "GetA_ZHandler")]
		public virtual unsafe void SetIdentifierIsSet (bool p0)
		{
			if (setIdentifierIsSetId == IntPtr.Zero)
				setIdentifierIsSetId = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			// new JValue (p0) passes the bool as a jboolean argument. No reference is created, so
			// there is nothing to release after either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setIdentifierIsSetId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the String overload of a, which returns a u/aly/V.
		/// </summary>
		static Delegate setIdentifierCallback;
#pragma warning disable 0169
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (setIdentifierCallback == null)
				setIdentifierCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeSetIdentifier);
			return setIdentifierCallback;
		}

		/// <summary>
		/// Callback path: it reads the Java string argument, runs the virtual SetIdentifier, and
		/// returns the SessionRecord result as a new local reference.
		/// </summary>
		static IntPtr NativeSetIdentifier (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves native_p0 with the Java caller that passed it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.SessionRecord __ret = __this.SetIdentifier (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor for the String overload of a, returning u/aly/V.
		/// </summary>
		static IntPtr setIdentifierId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Lu/aly/V;", "GetA_Ljava_lang_String_Handler")]
		public virtual unsafe global::App.Messaging.SessionRecord SetIdentifier (string p0)
		{
			if (setIdentifierId == IntPtr.Zero)
				setIdentifierId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)Lu/aly/V;");
			// Created before the branch so both call forms pass the same Java string; it is
			// released after the branch on either path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::App.Messaging.SessionRecord __ret;
			// The result wraps whatever object Java method a returns, taking over its local
			// reference. Nothing here requires that object to be this instance.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallObjectMethod  (Handle, setIdentifierId, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;)Lu/aly/V;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleting the argument is valid here because the call has returned, and the result
			// holds its own reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for the java.util.List overload of a.
		/// </summary>
		static Delegate setPeersCallback;
#pragma warning disable 0169
		static Delegate GetA_Ljava_util_List_Handler ()
		{
			if (setPeersCallback == null)
				setPeersCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeSetPeers);
			return setPeersCallback;
		}

		/// <summary>
		/// Exposes the incoming java.util.List as an IList of JavaPeer without taking ownership, so
		/// the Java caller keeps its reference. The override's result goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr NativeSetPeers (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::App.Messaging.JavaPeer>  p0 = global::Android.Runtime.JavaList<global::App.Messaging.JavaPeer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.SessionRecord __ret = __this.SetPeers (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/util/List;)Lu/aly/V;. A JNI descriptor carries no element type, so the
		/// JavaPeer element type comes from this binding, not from the Java signature.
		/// </summary>
		static IntPtr setPeersId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("a", "(Ljava/util/List;)Lu/aly/V;", "GetA_Ljava_util_List_Handler")]
		public virtual unsafe global::App.Messaging.SessionRecord SetPeers (global::System.Collections.Generic.IList<global::App.Messaging.JavaPeer>  p0)
		{
			if (setPeersId == IntPtr.Zero)
				setPeersId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/util/List;)Lu/aly/V;");
			// JavaList.ToLocalJniHandle turns the managed list into a Java list local reference
			// that the method can accept.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::App.Messaging.JavaPeer>.ToLocalJniHandle (p0);
			global::App.Messaging.SessionRecord __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallObjectMethod  (Handle, setPeersId, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/util/List;)Lu/aly/V;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleting this local reference drops only the JNI handle. Any Java code that stored
			// the list keeps its own reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for the overload of a that takes a u/aly/M, which this binding exposes as
		/// JavaPeer.
		/// </summary>
		static Delegate addToPeersCallback;
#pragma warning disable 0169
		static Delegate GetA_Lu_aly_M_Handler ()
		{
			if (addToPeersCallback == null)
				addToPeersCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) NativeAddToPeers);
			return addToPeersCallback;
		}

		/// <summary>
		/// Resolves the Java this and the u/aly/M argument to their managed wrappers without taking
		/// either reference, then calls the virtual AddToPeers.
		/// </summary>
		static void NativeAddToPeers (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.JavaPeer p0 = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddToPeers (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Lu/aly/M;)V: method a taking a u/aly/M and returning void.
		/// </summary>
		static IntPtr addToPeersId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='a' and count(parameter)=1 and parameter[1][@type='u.aly.M']]"
		[Register ("a", "(Lu/aly/M;)V", "GetA_Lu_aly_M_Handler")]
		public virtual unsafe void AddToPeers (global::App.Messaging.JavaPeer p0)
		{
			if (addToPeersId == IntPtr.Zero)
				addToPeersId = JNIEnv.GetMethodID (class_ref, "a", "(Lu/aly/M;)V");
			// p0 is passed through its existing handle in JValue, so no local reference is made
			// and none is deleted.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, addToPeersId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lu/aly/M;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the overload of a that takes a u/aly/O, exposed here as Pipeline.
		/// </summary>
		static Delegate addToPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetA_Lu_aly_O_Handler ()
		{
			if (addToPipelinesCallback == null)
				addToPipelinesCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) NativeAddToPipelines);
			return addToPipelinesCallback;
		}

		/// <summary>
		/// Same shape as NativeAddToPeers, except the argument is wrapped as Pipeline.
		/// </summary>
		static void NativeAddToPipelines (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.Pipeline p0 = global::Java.Lang.Object.GetObject<global::App.Messaging.Pipeline> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddToPipelines (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Lu/aly/O;)V. Only the argument type separates this registration from
		/// AddToPeers's overload of a.
		/// </summary>
		static IntPtr addToPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='a' and count(parameter)=1 and parameter[1][@type='u.aly.O']]"
		[Register ("a", "(Lu/aly/O;)V", "GetA_Lu_aly_O_Handler")]
		public virtual unsafe void AddToPipelines (global::App.Messaging.Pipeline p0)
		{
			if (addToPipelinesId == IntPtr.Zero)
				addToPipelinesId = JNIEnv.GetMethodID (class_ref, "a", "(Lu/aly/O;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, addToPipelinesId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lu/aly/O;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for Java method b with no arguments. Like a, b is overloaded, so the other b
		/// handlers carry descriptor suffixes in their names.
		/// </summary>
		static Delegate unsetIdentifierCallback;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (unsetIdentifierCallback == null)
				unsetIdentifierCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeUnsetIdentifier);
			return unsetIdentifierCallback;
		}

		/// <summary>
		/// Void callback: it finds the managed object and runs the virtual UnsetIdentifier. Nothing
		/// goes back to Java.
		/// </summary>
		static void NativeUnsetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnsetIdentifier ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V for b with no arguments.
		/// </summary>
		static IntPtr unsetIdentifierId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "GetBHandler")]
		public virtual unsafe void UnsetIdentifier ()
		{
			if (unsetIdentifierId == IntPtr.Zero)
				unsetIdentifierId = JNIEnv.GetMethodID (class_ref, "b", "()V");
			// There are no arguments, so the call needs only the handle and the method ID.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, unsetIdentifierId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		/// <summary>
		/// Delegate for the boolean overload of b.
		/// </summary>
		static Delegate setPeersIsSetCallback;
#pragma warning disable 0169
		static Delegate GetB_ZHandler ()
		{
			if (setPeersIsSetCallback == null)
				setPeersIsSetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetPeersIsSet);
			return setPeersIsSetCallback;
		}

		/// <summary>
		/// Forwards the JNI boolean to the virtual SetPeersIsSet.
		/// </summary>
		static void NativeSetPeersIsSet (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPeersIsSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Z)V on b.
		/// </summary>
		static IntPtr setPeersIsSetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='b' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("b", "(Z)V", "GetB_ZHandler")]
		public virtual unsafe void SetPeersIsSet (bool p0)
		{
			if (setPeersIsSetId == IntPtr.Zero)
				setPeersIsSetId = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setPeersIsSetId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the list overload of b.
		/// </summary>
		static Delegate setPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetB_Ljava_util_List_Handler ()
		{
			if (setPipelinesCallback == null)
				setPipelinesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeSetPipelines);
			return setPipelinesCallback;
		}

		/// <summary>
		/// Exposes the incoming Java list as an IList of Pipeline for the override, leaving the
		/// reference with the Java caller. The result goes back as a new local reference.
		/// </summary>
		static IntPtr NativeSetPipelines (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::App.Messaging.Pipeline>  p0 = global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.SessionRecord __ret = __this.SetPipelines (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/util/List;)Lu/aly/V; on b. It matches SetPeers's descriptor except for
		/// the method name.
		/// </summary>
		static IntPtr setPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("b", "(Ljava/util/List;)Lu/aly/V;", "GetB_Ljava_util_List_Handler")]
		public virtual unsafe global::App.Messaging.SessionRecord SetPipelines (global::System.Collections.Generic.IList<global::App.Messaging.Pipeline>  p0)
		{
			if (setPipelinesId == IntPtr.Zero)
				setPipelinesId = JNIEnv.GetMethodID (class_ref, "b", "(Ljava/util/List;)Lu/aly/V;");
			// Converted into a Java list local reference for the call, then deleted afterwards, as
			// in SetPeers.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.ToLocalJniHandle (p0);
			global::App.Messaging.SessionRecord __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallObjectMethod  (Handle, setPipelinesId, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Ljava/util/List;)Lu/aly/V;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for the u/aly/O overload of b.
		/// </summary>
		static Delegate addToExtraPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetB_Lu_aly_O_Handler ()
		{
			if (addToExtraPipelinesCallback == null)
				addToExtraPipelinesCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) NativeAddToExtraPipelines);
			return addToExtraPipelinesCallback;
		}

		/// <summary>
		/// Wraps both references without ownership and calls the virtual AddToExtraPipelines.
		/// </summary>
		static void NativeAddToExtraPipelines (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.Pipeline p0 = global::Java.Lang.Object.GetObject<global::App.Messaging.Pipeline> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddToExtraPipelines (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Lu/aly/O;)V on b, the same descriptor AddToPipelines registers on a.
		/// </summary>
		static IntPtr addToExtraPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='b' and count(parameter)=1 and parameter[1][@type='u.aly.O']]"
		[Register ("b", "(Lu/aly/O;)V", "GetB_Lu_aly_O_Handler")]
		public virtual unsafe void AddToExtraPipelines (global::App.Messaging.Pipeline p0)
		{
			if (addToExtraPipelinesId == IntPtr.Zero)
				addToExtraPipelinesId = JNIEnv.GetMethodID (class_ref, "b", "(Lu/aly/O;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, addToExtraPipelinesId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Lu/aly/O;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for Java method c with no arguments, which returns a java.lang.String.
		/// </summary>
		static Delegate getIdentifierCallback;
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (getIdentifierCallback == null)
				getIdentifierCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetIdentifier);
			return getIdentifierCallback;
		}

		/// <summary>
		/// The override's C# string becomes a new Java string local reference, which goes back to
		/// the Java caller.
		/// </summary>
		static IntPtr NativeGetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetIdentifier ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/lang/String; on c.
		/// </summary>
		static IntPtr getIdentifierId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Ljava/lang/String;", "GetCHandler")]
		public virtual unsafe string GetIdentifier ()
		{
			if (getIdentifierId == IntPtr.Zero)
				getIdentifierId = JNIEnv.GetMethodID (class_ref, "c", "()Ljava/lang/String;");

			// GetString with TransferLocalRef reads the returned Java string into a C# string and
			// takes over the local reference, so the wrapper needs no separate DeleteLocalRef.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, getIdentifierId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the boolean overload of c.
		/// </summary>
		static Delegate setPipelinesIsSetCallback;
#pragma warning disable 0169
		static Delegate GetC_ZHandler ()
		{
			if (setPipelinesIsSetCallback == null)
				setPipelinesIsSetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetPipelinesIsSet);
			return setPipelinesIsSetCallback;
		}

		/// <summary>
		/// Forwards the JNI boolean to the virtual SetPipelinesIsSet.
		/// </summary>
		static void NativeSetPipelinesIsSet (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPipelinesIsSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Z)V on c.
		/// </summary>
		static IntPtr setPipelinesIsSetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='c' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("c", "(Z)V", "GetC_ZHandler")]
		public virtual unsafe void SetPipelinesIsSet (bool p0)
		{
			if (setPipelinesIsSetId == IntPtr.Zero)
				setPipelinesIsSetId = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setPipelinesIsSetId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the list overload of c.
		/// </summary>
		static Delegate setExtraPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetC_Ljava_util_List_Handler ()
		{
			if (setExtraPipelinesCallback == null)
				setExtraPipelinesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeSetExtraPipelines);
			return setExtraPipelinesCallback;
		}

		/// <summary>
		/// Uses the same Pipeline list conversion as NativeSetPipelines, without taking ownership
		/// of the Java caller's reference.
		/// </summary>
		static IntPtr NativeSetExtraPipelines (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::App.Messaging.Pipeline>  p0 = global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::App.Messaging.SessionRecord __ret = __this.SetExtraPipelines (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Ljava/util/List;)Lu/aly/V; on c. Three setters, on a, b and c, share this
		/// descriptor.
		/// </summary>
		static IntPtr setExtraPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='c' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("c", "(Ljava/util/List;)Lu/aly/V;", "GetC_Ljava_util_List_Handler")]
		public virtual unsafe global::App.Messaging.SessionRecord SetExtraPipelines (global::System.Collections.Generic.IList<global::App.Messaging.Pipeline>  p0)
		{
			if (setExtraPipelinesId == IntPtr.Zero)
				setExtraPipelinesId = JNIEnv.GetMethodID (class_ref, "c", "(Ljava/util/List;)Lu/aly/V;");
			// Converted and released after the call, the same way as in SetPipelines.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.ToLocalJniHandle (p0);
			global::App.Messaging.SessionRecord __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallObjectMethod  (Handle, setExtraPipelinesId, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Ljava/util/List;)Lu/aly/V;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for Java method d with no arguments.
		/// </summary>
		static Delegate clearCallback;
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (clearCallback == null)
				clearCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeClear);
			return clearCallback;
		}

		/// <summary>
		/// Runs the virtual Clear for a Java caller.
		/// </summary>
		static void NativeClear (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V on d.
		/// </summary>
		static IntPtr clearId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()V", "GetDHandler")]
		public virtual unsafe void Clear ()
		{
			if (clearId == IntPtr.Zero)
				clearId = JNIEnv.GetMethodID (class_ref, "d", "()V");
			// Suppose a subclass overrides Clear and calls base.Clear (). The nonvirtual branch
			// runs u/aly/V's d directly. A virtual call would go back through NativeClear into the
			// override again.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, clearId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
		}

		/// <summary>
		/// Delegate for the boolean overload of d.
		/// </summary>
		static Delegate setExtraPipelinesIsSetCallback;
#pragma warning disable 0169
		static Delegate GetD_ZHandler ()
		{
			if (setExtraPipelinesIsSetCallback == null)
				setExtraPipelinesIsSetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetExtraPipelinesIsSet);
			return setExtraPipelinesIsSetCallback;
		}

		/// <summary>
		/// Forwards the JNI boolean to the virtual SetExtraPipelinesIsSet.
		/// </summary>
		static void NativeSetExtraPipelinesIsSet (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetExtraPipelinesIsSet (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor (Z)V on d.
		/// </summary>
		static IntPtr setExtraPipelinesIsSetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='d' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("d", "(Z)V", "GetD_ZHandler")]
		public virtual unsafe void SetExtraPipelinesIsSet (bool p0)
		{
			if (setExtraPipelinesIsSetId == IntPtr.Zero)
				setExtraPipelinesIsSetId = JNIEnv.GetMethodID (class_ref, "d", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setExtraPipelinesIsSetId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for Java method e, which returns a boolean.
		/// </summary>
		static Delegate isSetIdentifierCallback;
#pragma warning disable 0169
		static Delegate GetEHandler ()
		{
			if (isSetIdentifierCallback == null)
				isSetIdentifierCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsSetIdentifier);
			return isSetIdentifierCallback;
		}

		/// <summary>
		/// Returns the override's bool, which goes back to Java as a jboolean.
		/// </summary>
		static bool NativeIsSetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSetIdentifier ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Z on e.
		/// </summary>
		static IntPtr isSetIdentifierId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()Z", "GetEHandler")]
		public virtual unsafe bool IsSetIdentifier ()
		{
			if (isSetIdentifierId == IntPtr.Zero)
				isSetIdentifierId = JNIEnv.GetMethodID (class_ref, "e", "()Z");

			// CallBooleanMethod returns the Java boolean directly. No reference is created, so
			// there is nothing to release.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isSetIdentifierId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

		/// <summary>
		/// Delegate for Java method f, which returns an int.
		/// </summary>
		static Delegate getPeersSizeCallback;
#pragma warning disable 0169
		static Delegate GetFHandler ()
		{
			if (getPeersSizeCallback == null)
				getPeersSizeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) NativeGetPeersSize);
			return getPeersSizeCallback;
		}

		/// <summary>
		/// Passes the override's int straight back to Java.
		/// </summary>
		static int NativeGetPeersSize (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPeersSize ();
		}
#pragma warning restore 0169

		static IntPtr getPeersSizeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='f' and count(parameter)=0]"
		[Register ("f", "()I", "GetFHandler")]
		public virtual unsafe int GetPeersSize ()
		{
			if (getPeersSizeId == IntPtr.Zero)
				getPeersSizeId = JNIEnv.GetMethodID (class_ref, "f", "()I");

			// A Java int maps one to one onto a C# int: a Java result of 3 comes back as 3, with
			// no conversion step or reference to release.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, getPeersSizeId);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()I"));
		}

		/// <summary>
		/// Delegate for Java method h, which returns a java.util.Iterator.
		/// </summary>
		static Delegate getPeersIteratorCallback;
#pragma warning disable 0169
		static Delegate GetHHandler ()
		{
			if (getPeersIteratorCallback == null)
				getPeersIteratorCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetPeersIterator);
			return getPeersIteratorCallback;
		}

		/// <summary>
		/// Hands the override's IIterator back as a new local reference to its Java object.
		/// </summary>
		static IntPtr NativeGetPeersIterator (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPeersIterator ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/util/Iterator; on h.
		/// </summary>
		static IntPtr getPeersIteratorId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='h' and count(parameter)=0]"
		[Register ("h", "()Ljava/util/Iterator;", "GetHHandler")]
		public virtual unsafe global::Java.Util.IIterator GetPeersIterator ()
		{
			if (getPeersIteratorId == IntPtr.Zero)
				getPeersIteratorId = JNIEnv.GetMethodID (class_ref, "h", "()Ljava/util/Iterator;");

			// The returned iterator is wrapped as IIterator with TransferLocalRef, so the wrapper
			// owns the local reference and steps through the Java iterator itself.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallObjectMethod  (Handle, getPeersIteratorId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()Ljava/util/Iterator;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java method i, which returns a java.util.List.
		/// </summary>
		static Delegate getPeersCallback;
#pragma warning disable 0169
		static Delegate GetIHandler ()
		{
			if (getPeersCallback == null)
				getPeersCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetPeers);
			return getPeersCallback;
		}

		/// <summary>
		/// Converts the override's IList of JavaPeer into a Java list local reference for the
		/// caller.
		/// </summary>
		static IntPtr NativeGetPeers (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::App.Messaging.JavaPeer>.ToLocalJniHandle (__this.GetPeers ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/util/List; on i.
		/// </summary>
		static IntPtr getPeersId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='i' and count(parameter)=0]"
		[Register ("i", "()Ljava/util/List;", "GetIHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::App.Messaging.JavaPeer> GetPeers ()
		{
			if (getPeersId == IntPtr.Zero)
				getPeersId = JNIEnv.GetMethodID (class_ref, "i", "()Ljava/util/List;");

			// FromJniHandle with TransferLocalRef wraps the Java list as an IList of JavaPeer and
			// takes over the local reference. The element type comes from this binding, because
			// the descriptor does not carry one.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaList<global::App.Messaging.JavaPeer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, getPeersId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaList<global::App.Messaging.JavaPeer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java method j with no arguments.
		/// </summary>
		static Delegate unsetPeersCallback;
#pragma warning disable 0169
		static Delegate GetJHandler ()
		{
			if (unsetPeersCallback == null)
				unsetPeersCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeUnsetPeers);
			return unsetPeersCallback;
		}

		/// <summary>
		/// Runs the virtual UnsetPeers for a Java caller.
		/// </summary>
		static void NativeUnsetPeers (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnsetPeers ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V on j.
		/// </summary>
		static IntPtr unsetPeersId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='j' and count(parameter)=0]"
		[Register ("j", "()V", "GetJHandler")]
		public virtual unsafe void UnsetPeers ()
		{
			if (unsetPeersId == IntPtr.Zero)
				unsetPeersId = JNIEnv.GetMethodID (class_ref, "j", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, unsetPeersId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()V"));
		}

		/// <summary>
		/// Delegate for Java method k, which returns a boolean.
		/// </summary>
		static Delegate isSetPeersCallback;
#pragma warning disable 0169
		static Delegate GetKHandler ()
		{
			if (isSetPeersCallback == null)
				isSetPeersCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsSetPeers);
			return isSetPeersCallback;
		}

		static bool NativeIsSetPeers (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSetPeers ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Z on k.
		/// </summary>
		static IntPtr isSetPeersId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='k' and count(parameter)=0]"
		[Register ("k", "()Z", "GetKHandler")]
		public virtual unsafe bool IsSetPeers ()
		{
			if (isSetPeersId == IntPtr.Zero)
				isSetPeersId = JNIEnv.GetMethodID (class_ref, "k", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isSetPeersId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()Z"));
		}

		/// <summary>
		/// Delegate for Java method l, which returns an int.
		/// </summary>
		static Delegate getPipelinesSizeCallback;
#pragma warning disable 0169
		static Delegate GetLHandler ()
		{
			if (getPipelinesSizeCallback == null)
				getPipelinesSizeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) NativeGetPipelinesSize);
			return getPipelinesSizeCallback;
		}

		/// <summary>
		/// Passes the override's int straight back to Java.
		/// </summary>
		static int NativeGetPipelinesSize (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPipelinesSize ();
		}
#pragma warning restore 0169

		static IntPtr getPipelinesSizeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='l' and count(parameter)=0]"
		[Register ("l", "()I", "GetLHandler")]
		public virtual unsafe int GetPipelinesSize ()
		{
			if (getPipelinesSizeId == IntPtr.Zero)
				getPipelinesSizeId = JNIEnv.GetMethodID (class_ref, "l", "()I");

			// The int is returned as is, as in GetPeersSize.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, getPipelinesSizeId);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()I"));
		}

		/// <summary>
		/// Delegate for Java method m, which returns a java.util.Iterator.
		/// </summary>
		static Delegate getPipelinesIteratorCallback;
#pragma warning disable 0169
		static Delegate GetMHandler ()
		{
			if (getPipelinesIteratorCallback == null)
				getPipelinesIteratorCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetPipelinesIterator);
			return getPipelinesIteratorCallback;
		}

		static IntPtr NativeGetPipelinesIterator (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPipelinesIterator ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/util/Iterator; on m.
		/// </summary>
		static IntPtr getPipelinesIteratorId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='m' and count(parameter)=0]"
		[Register ("m", "()Ljava/util/Iterator;", "GetMHandler")]
		public virtual unsafe global::Java.Util.IIterator GetPipelinesIterator ()
		{
			if (getPipelinesIteratorId == IntPtr.Zero)
				getPipelinesIteratorId = JNIEnv.GetMethodID (class_ref, "m", "()Ljava/util/Iterator;");

			// Wrapped as IIterator with TransferLocalRef, as in GetPeersIterator.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallObjectMethod  (Handle, getPipelinesIteratorId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()Ljava/util/Iterator;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java method n, which returns a java.util.List.
		/// </summary>
		static Delegate getPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetNHandler ()
		{
			if (getPipelinesCallback == null)
				getPipelinesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetPipelines);
			return getPipelinesCallback;
		}

		static IntPtr NativeGetPipelines (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.ToLocalJniHandle (__this.GetPipelines ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/util/List; on n. The result is bound as an IList of Pipeline, while
		/// i's identical descriptor is bound as an IList of JavaPeer.
		/// </summary>
		static IntPtr getPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='n' and count(parameter)=0]"
		[Register ("n", "()Ljava/util/List;", "GetNHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::App.Messaging.Pipeline> GetPipelines ()
		{
			if (getPipelinesId == IntPtr.Zero)
				getPipelinesId = JNIEnv.GetMethodID (class_ref, "n", "()Ljava/util/List;");

			// The wrapper takes over the returned list's local reference; the element type
			// Pipeline comes from this binding.
			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, getPipelinesId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "n", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java method o with no arguments.
		/// </summary>
		static Delegate unsetPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetOHandler ()
		{
			if (unsetPipelinesCallback == null)
				unsetPipelinesCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeUnsetPipelines);
			return unsetPipelinesCallback;
		}

		static void NativeUnsetPipelines (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnsetPipelines ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V on o.
		/// </summary>
		static IntPtr unsetPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='o' and count(parameter)=0]"
		[Register ("o", "()V", "GetOHandler")]
		public virtual unsafe void UnsetPipelines ()
		{
			if (unsetPipelinesId == IntPtr.Zero)
				unsetPipelinesId = JNIEnv.GetMethodID (class_ref, "o", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, unsetPipelinesId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "o", "()V"));
		}

		/// <summary>
		/// Delegate for Java method p, which returns a boolean.
		/// </summary>
		static Delegate isSetPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetPHandler ()
		{
			if (isSetPipelinesCallback == null)
				isSetPipelinesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsSetPipelines);
			return isSetPipelinesCallback;
		}

		static bool NativeIsSetPipelines (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSetPipelines ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Z on p.
		/// </summary>
		static IntPtr isSetPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='p' and count(parameter)=0]"
		[Register ("p", "()Z", "GetPHandler")]
		public virtual unsafe bool IsSetPipelines ()
		{
			if (isSetPipelinesId == IntPtr.Zero)
				isSetPipelinesId = JNIEnv.GetMethodID (class_ref, "p", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isSetPipelinesId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "p", "()Z"));
		}

		/// <summary>
		/// Delegate for Java method q, which returns an int.
		/// </summary>
		static Delegate getExtraPipelinesSizeCallback;
#pragma warning disable 0169
		static Delegate GetQHandler ()
		{
			if (getExtraPipelinesSizeCallback == null)
				getExtraPipelinesSizeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) NativeGetExtraPipelinesSize);
			return getExtraPipelinesSizeCallback;
		}

		static int NativeGetExtraPipelinesSize (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetExtraPipelinesSize ();
		}
#pragma warning restore 0169

		static IntPtr getExtraPipelinesSizeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='q' and count(parameter)=0]"
		[Register ("q", "()I", "GetQHandler")]
		public virtual unsafe int GetExtraPipelinesSize ()
		{
			if (getExtraPipelinesSizeId == IntPtr.Zero)
				getExtraPipelinesSizeId = JNIEnv.GetMethodID (class_ref, "q", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, getExtraPipelinesSizeId);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "q", "()I"));
		}

		/// <summary>
		/// Delegate for Java method r, which returns a java.util.Iterator.
		/// </summary>
		static Delegate getExtraPipelinesIteratorCallback;
#pragma warning disable 0169
		static Delegate GetRHandler ()
		{
			if (getExtraPipelinesIteratorCallback == null)
				getExtraPipelinesIteratorCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetExtraPipelinesIterator);
			return getExtraPipelinesIteratorCallback;
		}

		static IntPtr NativeGetExtraPipelinesIterator (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetExtraPipelinesIterator ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/util/Iterator; on r.
		/// </summary>
		static IntPtr getExtraPipelinesIteratorId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='r' and count(parameter)=0]"
		[Register ("r", "()Ljava/util/Iterator;", "GetRHandler")]
		public virtual unsafe global::Java.Util.IIterator GetExtraPipelinesIterator ()
		{
			if (getExtraPipelinesIteratorId == IntPtr.Zero)
				getExtraPipelinesIteratorId = JNIEnv.GetMethodID (class_ref, "r", "()Ljava/util/Iterator;");

			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallObjectMethod  (Handle, getExtraPipelinesIteratorId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Util.IIterator> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "r", "()Ljava/util/Iterator;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java method s, which returns a java.util.List bound as Pipeline elements.
		/// </summary>
		static Delegate getExtraPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetSHandler ()
		{
			if (getExtraPipelinesCallback == null)
				getExtraPipelinesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetExtraPipelines);
			return getExtraPipelinesCallback;
		}

		static IntPtr NativeGetExtraPipelines (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.ToLocalJniHandle (__this.GetExtraPipelines ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Ljava/util/List; on s, the same descriptor as i and n.
		/// </summary>
		static IntPtr getExtraPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='s' and count(parameter)=0]"
		[Register ("s", "()Ljava/util/List;", "GetSHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::App.Messaging.Pipeline> GetExtraPipelines ()
		{
			if (getExtraPipelinesId == IntPtr.Zero)
				getExtraPipelinesId = JNIEnv.GetMethodID (class_ref, "s", "()Ljava/util/List;");

			if (GetType () == ThresholdType)
				return global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, getExtraPipelinesId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Android.Runtime.JavaList<global::App.Messaging.Pipeline>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "s", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for Java method t with no arguments.
		/// </summary>
		static Delegate unsetExtraPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetTHandler ()
		{
			if (unsetExtraPipelinesCallback == null)
				unsetExtraPipelinesCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeUnsetExtraPipelines);
			return unsetExtraPipelinesCallback;
		}

		static void NativeUnsetExtraPipelines (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnsetExtraPipelines ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V on t.
		/// </summary>
		static IntPtr unsetExtraPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='t' and count(parameter)=0]"
		[Register ("t", "()V", "GetTHandler")]
		public virtual unsafe void UnsetExtraPipelines ()
		{
			if (unsetExtraPipelinesId == IntPtr.Zero)
				unsetExtraPipelinesId = JNIEnv.GetMethodID (class_ref, "t", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, unsetExtraPipelinesId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "t", "()V"));
		}

		/// <summary>
		/// Delegate for Java method u, which returns a boolean.
		/// </summary>
		static Delegate isSetExtraPipelinesCallback;
#pragma warning disable 0169
		static Delegate GetUHandler ()
		{
			if (isSetExtraPipelinesCallback == null)
				isSetExtraPipelinesCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsSetExtraPipelines);
			return isSetExtraPipelinesCallback;
		}

		static bool NativeIsSetExtraPipelines (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSetExtraPipelines ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()Z on u.
		/// </summary>
		static IntPtr isSetExtraPipelinesId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='u' and count(parameter)=0]"
		[Register ("u", "()Z", "GetUHandler")]
		public virtual unsafe bool IsSetExtraPipelines ()
		{
			if (isSetExtraPipelinesId == IntPtr.Zero)
				isSetExtraPipelinesId = JNIEnv.GetMethodID (class_ref, "u", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isSetExtraPipelinesId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "u", "()Z"));
		}

		/// <summary>
		/// Delegate for Java method v with no arguments. Its connector is named GetInvokeVHandler,
		/// and Validate's Register attribute must use exactly that string to find it.
		/// </summary>
		static Delegate validateCallback;
#pragma warning disable 0169
		static Delegate GetInvokeVHandler ()
		{
			if (validateCallback == null)
				validateCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeValidate);
			return validateCallback;
		}

		static void NativeValidate (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SessionRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SessionRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Validate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Descriptor ()V on v.
		/// </summary>
		static IntPtr validateId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='V']/method[@name='v' and count(parameter)=0]"
		[Register ("v", "()V", "GetInvokeVHandler")]
		public virtual unsafe void Validate ()
		{
			if (validateId == IntPtr.Zero)
				validateId = JNIEnv.GetMethodID (class_ref, "v", "()V");
			// As in every other wrapper, only a subclass instance takes the nonvirtual branch, and
			// its method ID is looked up on each such call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, validateId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "v", "()V"));
		}

	}
}
