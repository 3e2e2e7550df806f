/*
 * Binds the Java class "u/aly/Y" to a managed peer type, so C# code can create, hold and call Java
 * objects of that class, and Java code can call back into managed subclasses. Each Java method is
 * exposed as a public virtual method. On the managed-to-Java path, that method caches a JNI method
 * ID and then calls it either virtually or nonvirtually. On the Java-to-managed path, a static
 * Native* callback finds the peer and calls the same virtual method, so a managed override runs.
 * The Register attribute on each method names a Get*Handler, which lazily builds the delegate for
 * that callback. The constructors share one rule: they create a Java object only when the peer has
 * no handle yet.
 */
using System;
using Android.Runtime;

namespace App.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='Y']"
	[global::Android.Runtime.Register ("u/aly/Y", DoNotGenerateAcw=true)]
	public class BridgeBase : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {
		/// <summary>
		/// Filled by JNIEnv.FindClass on the first read of class_ref, then reused, so the class
		/// lookup happens once for this type.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the cache field by ref. It fills the field when it is zero and
				// returns the cached value afterwards.
				return JNIEnv.FindClass ("u/aly/Y", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that the nonvirtual branch of every method below targets.
		/// JsonArrayRecord overrides this with its own class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each method compares GetType() with this value. A match means the object is exactly this
		/// binding type and the plain virtual Java call is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BridgeBase); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating one. The transfer
		/// argument decides whether the wrapper takes over that reference.
		/// </summary>
		protected BridgeBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		/// <summary>
		/// Cached constructor ID for the (String, long) signature. It stays zero until the first
		/// direct construction of a BridgeBase.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_J;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='Y']/constructor[@name='Y' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register (".ctor", "(Ljava/lang/String;J)V", "")]
		public BridgeBase (string p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already backs this peer, for example because
			// Java created it and is now building the managed side, so no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The Java copy of p0 is a local reference. Both branches below delete it only after
			// FinishCreateInstance, because the constructor still reads it until then.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// For a managed subclass, the Java object is created from the subclass's own Java type
			// by signature, so Java sees the subclass's overrides. The cached ID belongs to
			// "u/aly/Y" only, so it cannot serve here.
			if (GetType () != typeof (BridgeBase)) {
				// StartCreateInstance allocates the object and FinishCreateInstance then runs its
				// constructor. Calling SetHandle between them registers the peer before any Java
				// constructor code runs.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1));
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}
			// The ID is looked up once, on the first direct construction. Later calls reuse it.
			if (id_ctor_Ljava_lang_String_J == IntPtr.Zero)
				id_ctor_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;J)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='Y']/constructor[@name='Y' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BridgeBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Follows the same two-branch rule as the (String, long) constructor. With no
			// arguments, there is no local reference to delete.
			if (GetType () != typeof (BridgeBase)) {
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
		/// Cached ID for the constructor that takes another "u/aly/Y" object. It is kept apart from
		/// the others because the ID depends on the signature.
		/// </summary>
		static IntPtr id_ctor_Lu_aly_Y_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='Y']/constructor[@name='Y' and count(parameter)=1 and parameter[1][@type='u.aly.Y']]"
		[Register (".ctor", "(Lu/aly/Y;)V", "")]
		public BridgeBase (global::App.Messaging.BridgeBase p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (BridgeBase)) {
				// p0 is passed through its own Java handle. Unlike the string constructors,
				// nothing is created here, so nothing is deleted.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/Y;)V", new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/Y;)V", new JValue (p0));
				return;
			}
			if (id_ctor_Lu_aly_Y_ == IntPtr.Zero)
				id_ctor_Lu_aly_Y_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/Y;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lu_aly_Y_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lu_aly_Y_, new JValue (p0));
		}

		/// <summary>
		/// Holds the delegate for NativeFetch once it is built, so every registration that uses
		/// GetFetchHandler shares one delegate.
		/// </summary>
		static Delegate fetchCallback;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Fetch names this method. It is the way the Java-to-managed
		/// path for "a()" reaches NativeFetch.
		/// </summary>
		static Delegate GetFetchHandler ()
		{
			if (fetchCallback == null)
				fetchCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeFetch);
			return fetchCallback;
		}

		/// <summary>
		/// Entry point when Java calls "a()" on an object backed by a managed subclass. The
		/// borrowed this reference is resolved without taking ownership, and the virtual Fetch runs
		/// so an override applies. The result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr NativeFetch (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Fetch ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by every instance, and looked up against BridgeBase's class even when the object
		/// is a subclass.
		/// </summary>
		static IntPtr fetchId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lu/aly/Y;", "GetFetchHandler")]
		public virtual unsafe global::App.Messaging.BridgeBase Fetch ()
		{
			if (fetchId == IntPtr.Zero)
				fetchId = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/Y;");
			// When the runtime type is a managed subclass, a virtual Java call would re-enter that
			// subclass's override through NativeFetch. A call such as base.Fetch() would then
			// recurse. The nonvirtual call runs the ThresholdClass implementation instead, and its
			// ID is looked up on every such call. TransferLocalRef lets the returned wrapper take
			// over the result reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (JNIEnv.CallObjectMethod  (Handle, fetchId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/Y;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for NativeSetFlag.
		/// </summary>
		static Delegate setFlagCallback;
#pragma warning disable 0169
		static Delegate GetSetFlagHandler ()
		{
			if (setFlagCallback == null)
				setFlagCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetFlag);
			return setFlagCallback;
		}

		/// <summary>
		/// The Java boolean arrives already marshaled as a bool, so no reference needs converting
		/// or freeing.
		/// </summary>
		static void NativeSetFlag (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlag (p0);
		}
#pragma warning restore 0169

		static IntPtr setFlagId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("a", "(Z)V", "GetSetFlagHandler")]
		public virtual unsafe void SetFlag (bool p0)
		{
			// Java "a" has four overloads in this class (no arguments, boolean, String, long), so
			// GetMethodID needs the full signature "(Z)V" to pick this one.
			if (setFlagId == IntPtr.Zero)
				setFlagId = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			// Uses the same virtual or nonvirtual choice as Fetch. Nothing comes back, so no
			// reference is handed over.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setFlagId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached delegate for NativeFindByName.
		/// </summary>
		static Delegate findByNameCallback;
#pragma warning disable 0169
		static Delegate GetFindByNameHandler ()
		{
			if (findByNameCallback == null)
				findByNameCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeFindByName);
			return findByNameCallback;
		}

		static IntPtr NativeFindByName (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument belongs to the Java caller, so it is copied with DoNotTransfer
			// and left for Java to release.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindByName (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr findByNameId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Lu/aly/Y;", "GetFindByNameHandler")]
		public virtual unsafe global::App.Messaging.BridgeBase FindByName (string p0)
		{
			if (findByNameId == IntPtr.Zero)
				findByNameId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)Lu/aly/Y;");
			// A new local reference for the argument. It is deleted after the call, once the
			// result has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::App.Messaging.BridgeBase __ret;
			// Both branches assign __ret instead of returning at once, so the DeleteLocalRef below
			// runs on either path.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (JNIEnv.CallObjectMethod  (Handle, findByNameId, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;)Lu/aly/Y;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate fetchAtCallback;
#pragma warning disable 0169
		static Delegate GetFetchAtHandler ()
		{
			if (fetchAtCallback == null)
				fetchAtCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) NativeFetchAt);
			return fetchAtCallback;
		}

		/// <summary>
		/// Same flow as NativeFetch, with the Java long passed straight through to FetchAt.
		/// </summary>
		static IntPtr NativeFetchAt (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FetchAt (p0));
		}
#pragma warning restore 0169

		static IntPtr fetchAtId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)Lu/aly/Y;", "GetFetchAtHandler")]
		public virtual unsafe global::App.Messaging.BridgeBase FetchAt (long p0)
		{
			// Selects the long overload of "a" by signature. For example, FetchAt(5) passes 5 as a
			// JValue holding a long.
			if (fetchAtId == IntPtr.Zero)
				fetchAtId = JNIEnv.GetMethodID (class_ref, "a", "(J)Lu/aly/Y;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (JNIEnv.CallObjectMethod  (Handle, fetchAtId, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(J)Lu/aly/Y;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate resetCallback;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (resetCallback == null)
				resetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeReset);
			return resetCallback;
		}

		/// <summary>
		/// Resolves the peer and runs the virtual Reset, so a managed override can handle the Java
		/// call to "b()".
		/// </summary>
		static void NativeReset (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		static IntPtr resetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// Java "b" is overloaded with "(Z)V" as well, so the empty-argument signature picks
			// this one.
			if (resetId == IntPtr.Zero)
				resetId = JNIEnv.GetMethodID (class_ref, "b", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, resetId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		static Delegate setActiveCallback;
#pragma warning disable 0169
		static Delegate GetSetActiveHandler ()
		{
			if (setActiveCallback == null)
				setActiveCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetActive);
			return setActiveCallback;
		}

		static void NativeSetActive (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActive (p0);
		}
#pragma warning restore 0169

		static IntPtr setActiveId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='b' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("b", "(Z)V", "GetSetActiveHandler")]
		public virtual unsafe void SetActive (bool p0)
		{
			// Uses the same dispatch rule as Reset, but with the boolean overload of "b".
			if (setActiveId == IntPtr.Zero)
				setActiveId = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setActiveId, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (p0));
		}

		static Delegate getLabelCallback;
#pragma warning disable 0169
		static Delegate GetGetLabelHandler ()
		{
			if (getLabelCallback == null)
				getLabelCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetLabel);
			return getLabelCallback;
		}

		/// <summary>
		/// Returns a fresh Java string built from the managed result, as a local reference for the
		/// Java caller.
		/// </summary>
		static IntPtr NativeGetLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetLabel ());
		}
#pragma warning restore 0169

		static IntPtr getLabelId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Ljava/lang/String;", "GetGetLabelHandler")]
		public virtual unsafe string GetLabel ()
		{
			if (getLabelId == IntPtr.Zero)
				getLabelId = JNIEnv.GetMethodID (class_ref, "c", "()Ljava/lang/String;");
			// GetString copies the returned Java string into a managed string. TransferLocalRef
			// releases the Java reference afterwards.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, getLabelId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate flushCallback;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			if (flushCallback == null)
				flushCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeFlush);
			return flushCallback;
		}

		static void NativeFlush (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}
#pragma warning restore 0169

		static IntPtr flushId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()V", "GetFlushHandler")]
		public virtual unsafe void Flush ()
		{
			if (flushId == IntPtr.Zero)
				flushId = JNIEnv.GetMethodID (class_ref, "d", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, flushId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
		}

		static Delegate isReadyCallback;
#pragma warning disable 0169
		static Delegate GetIsReadyHandler ()
		{
			if (isReadyCallback == null)
				isReadyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsReady);
			return isReadyCallback;
		}

		/// <summary>
		/// The bool result is returned to Java directly, with no reference handling.
		/// </summary>
		static bool NativeIsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady ();
		}
#pragma warning restore 0169

		static IntPtr isReadyId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()Z", "GetIsReadyHandler")]
		public virtual unsafe bool IsReady ()
		{
			if (isReadyId == IntPtr.Zero)
				isReadyId = JNIEnv.GetMethodID (class_ref, "e", "()Z");
			// Primitive results such as this boolean come straight from CallBooleanMethod, so
			// there is no wrapping or freeing.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isReadyId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

		static Delegate getCountCallback;
#pragma warning disable 0169
		static Delegate GetGetCountHandler ()
		{
			if (getCountCallback == null)
				getCountCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) NativeGetCount);
			return getCountCallback;
		}

		/// <summary>
		/// Returns the managed long to Java unchanged.
		/// </summary>
		static long NativeGetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCount ();
		}
#pragma warning restore 0169

		static IntPtr getCountId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='f' and count(parameter)=0]"
		[Register ("f", "()J", "GetGetCountHandler")]
		public virtual unsafe long GetCount ()
		{
			if (getCountId == IntPtr.Zero)
				getCountId = JNIEnv.GetMethodID (class_ref, "f", "()J");
			// Same virtual or nonvirtual rule as the other methods, with the value returned as a
			// long.
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod  (Handle, getCountId);
			else
				return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()J"));
		}

		static Delegate closeCallback;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (closeCallback == null)
				closeCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeClose);
			return closeCallback;
		}

		/// <summary>
		/// Routes the Java call to "h()" into the virtual Close, so a managed override runs.
		/// </summary>
		static void NativeClose (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr closeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='h' and count(parameter)=0]"
		[Register ("h", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			if (closeId == IntPtr.Zero)
				closeId = JNIEnv.GetMethodID (class_ref, "h", "()V");
			// Same dispatch as Reset, using the cached ID for "h".
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, closeId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()V"));
		}

		static Delegate hasPendingCallback;
#pragma warning disable 0169
		static Delegate GetHasPendingHandler ()
		{
			if (hasPendingCallback == null)
				hasPendingCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeHasPending);
			return hasPendingCallback;
		}

		/// <summary>
		/// Routes the Java call to "i()" into HasPending and returns its bool to Java.
		/// </summary>
		static bool NativeHasPending (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPending ();
		}
#pragma warning restore 0169

		static IntPtr hasPendingId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='i' and count(parameter)=0]"
		[Register ("i", "()Z", "GetHasPendingHandler")]
		public virtual unsafe bool HasPending ()
		{
			if (hasPendingId == IntPtr.Zero)
				hasPendingId = JNIEnv.GetMethodID (class_ref, "i", "()Z");
			// Same dispatch as IsReady, using the cached ID for "i".
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, hasPendingId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Z"));
		}

		static Delegate releaseCallback;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (releaseCallback == null)
				releaseCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeRelease);
			return releaseCallback;
		}

		/// <summary>
		/// Routes the Java call to "j()" into the virtual Release.
		/// </summary>
		static void NativeRelease (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeBase __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		static IntPtr releaseId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Y']/method[@name='j' and count(parameter)=0]"
		[Register ("j", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			if (releaseId == IntPtr.Zero)
				releaseId = JNIEnv.GetMethodID (class_ref, "j", "()V");
			// Same virtual or nonvirtual rule, using the cached ID for "j" on the direct path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, releaseId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()V"));
		}

	}
}
