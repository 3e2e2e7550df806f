/*
 * Wraps the Java class registered as "u/aly/J" so that C# code can create instances of it and call
 * its methods through JNI, and so that Java code can call back into managed subclasses that
 * override them. Each Java method has a public virtual wrapper. The wrapper caches the method's
 * JNI ID in a static field and then calls it on Handle. It calls virtually when the object is
 * exactly BridgeObject, and non-virtually on ThresholdClass for a managed subclass. For each
 * method, a static n_ callback and a Get…Handler connector form the path from Java back to the
 * managed override. The class handle, method IDs and callback delegates are static and shared by
 * every instance, and each is filled on first use.
 */
using System;
using Android.Runtime;

namespace App.Messaging
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Java callable wrapper is produced for this type, because the
	/// Java class it names is bound as it stands rather than declared from C#.
	/// </summary>
	[global::Android.Runtime.Register ("u/aly/J", DoNotGenerateAcw=true)]
	public class BridgeObject : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {
		/// <summary>
		/// Cached JNI class reference for "u/aly/J". It stays IntPtr.Zero until class_ref is first
		/// read, and is reused after that. The `new` modifier hides the same-named member of
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle through the ref parameter on the first call, so later
		/// reads skip the lookup. Every method-ID lookup in this class goes through this property.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/J", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java.Lang.Object compares against this class and ThresholdType to choose between virtual
		/// and non-virtual dispatch in the wrappers below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Only an instance whose GetType() equals this type takes the plain virtual JNI call path;
		/// any managed subclass takes the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BridgeObject); }
		}

		/// <summary>
		/// Used when an existing Java reference must be wrapped, as the GetObject calls below do
		/// for returned objects and for Java callbacks. transfer states whether this wrapper takes
		/// ownership of the reference.
		/// </summary>
		protected BridgeObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the Java (int, int) constructor. It is fetched once, and only on the
		/// exact-type path.
		/// </summary>
		static IntPtr id_ctor_II;
		[Register (".ctor", "(II)V", "")]
		public BridgeObject (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java peer, creating another Java object
			// would orphan it, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

		  try {
			// For a managed subclass, the Java instance is created from the subclass's own type
			// with the same "(II)V" signature, so that its Java peer is the subclass's type and
			// not plain "u/aly/J".
			if (GetType () != typeof (BridgeObject)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(II)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and construction are split. StartCreateInstance allocates the object,
				// SetHandle binds it to this wrapper, and FinishCreateInstance runs the Java
				// constructor. Any Java callback made during construction therefore already finds
				// a managed peer.
				JNIEnv.FinishCreateInstance (Handle, "(II)V", new JValue (p0), new JValue (p1));
				return;
			}

			// The constructor ID is looked up lazily on class_ref. A second call skips GetMethodID
			// because the field is no longer IntPtr.Zero.
			if (id_ctor_II == IntPtr.Zero)
				id_ctor_II = JNIEnv.GetMethodID (class_ref, "<init>", "(II)V");
			// TransferLocalRef hands the local reference from StartCreateInstance to this object,
			// which takes ownership of it, so no local reference has to be released here.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_II, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_II, new JValue (p0), new JValue (p1));
		  } finally {
		  }
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public BridgeObject () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The same early return as the two-int constructor, for the no-argument Java
			// constructor "()V".
			if (Handle != IntPtr.Zero)
				return;

		  try {
			if (GetType () != typeof (BridgeObject)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		  } finally {
		  }
		}

		/// <summary>
		/// ID of the Java constructor that takes another "u/aly/J" instance. p0 is passed as a JNI
		/// object reference through JValue.
		/// </summary>
		static IntPtr id_ctor_Lu_aly_J_;
		[Register (".ctor", "(Lu/aly/J;)V", "")]
		public BridgeObject (global::App.Messaging.BridgeObject p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

		  try {
			// The subclass path mirrors the other constructors, passing the single object argument
			// with the "(Lu/aly/J;)V" signature.
			if (GetType () != typeof (BridgeObject)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/J;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/J;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Lu_aly_J_ == IntPtr.Zero)
				id_ctor_Lu_aly_J_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/J;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lu_aly_J_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lu_aly_J_, new JValue (p0));
		  } finally {
		  }
		}

		/// <summary>
		/// cb_a keeps the callback delegate alive once it is created, so that the delegate handed
		/// to the runtime is not collected. id_a caches the JNI ID of the Java method "a" with
		/// signature "()Lu/aly/J;".
		/// </summary>
		static Delegate cb_a;
#pragma warning disable 0169
		static IntPtr id_a;
#pragma warning restore 0169
		/// <summary>
		/// Connector named by the third argument of CreateCopy's Register attribute. It returns the
		/// same delegate on every call after the first.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateCopy);
			return cb_a;
		}

		/// <summary>
		/// Entry point when Java calls "a" on an object whose managed type overrides CreateCopy.
		/// native__this is borrowed from the caller, so it is wrapped with DoNotTransfer and not
		/// released here.
		/// </summary>
		static IntPtr n_CreateCopy (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local JNI reference, because Java expects a
			// returned object to be a local reference that it owns.
			return JNIEnv.ToLocalJniHandle (__this.CreateCopy ());
		}

		/// <summary>
		/// The Java name "a" is overloaded, and the signature string alone separates this method
		/// from the "(Z)V" and "(I)Lu/aly/J;" overloads. Each overload therefore keeps its own id_
		/// and cb_ fields.
		/// </summary>
		[Register ("a", "()Lu/aly/J;", "GetAHandler")]
		public virtual unsafe global::App.Messaging.BridgeObject CreateCopy ()
		{
			// The ID is cached against class_ref, so every later call on the exact type skips the
			// lookup.
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/J;");
			// The non-virtual branch calls the Java implementation of ThresholdClass directly. A
			// virtual call from a subclass would reach its own Java override, which routes back to
			// this managed override and recurses. That branch looks up the method ID on every
			// call, without caching it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallObjectMethod  (Handle, id_a), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/J;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Fields for the overload "a" with signature "(Z)V". They are kept apart from id_a because
		/// the same name with a different signature is a different JNI method.
		/// </summary>
		static Delegate cb_a_Z;
#pragma warning disable 0169
		static IntPtr id_a_Z;
#pragma warning restore 0169
		static Delegate GetA_ZHandler ()
		{
			if (cb_a_Z == null)
				cb_a_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlag_Z);
			return cb_a_Z;
		}

		/// <summary>
		/// Java passes a jboolean, which arrives as a bool. For example, Java's a(true) reaches a
		/// managed override as SetFlag(true) on the wrapped peer.
		/// </summary>
		static void n_SetFlag_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlag (p0);
		}

		/// <summary>
		/// new JValue(p0) packs the bool as a JNI boolean argument. This is what matches the "(Z)V"
		/// signature rather than the int overload.
		/// </summary>
		[Register ("a", "(Z)V", "GetA_ZHandler")]
		public virtual unsafe void SetFlag (bool p0)
		{
			if (id_a_Z == IntPtr.Zero)
				id_a_Z = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_a_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), new JValue (p0));
		}

		static Delegate cb_a_I;
#pragma warning disable 0169
		static IntPtr id_a_I;
#pragma warning restore 0169
		static Delegate GetA_IHandler ()
		{
			if (cb_a_I == null)
				cb_a_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_FetchAt_I);
			return cb_a_I;
		}

		/// <summary>
		/// Java's int argument is forwarded unchanged to the managed override. The returned object
		/// comes back to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_FetchAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FetchAt (p0));
		}

		/// <summary>
		/// The Java side returns a local reference. GetObject takes it with TransferLocalRef, so
		/// the wrapper returned here owns that reference.
		/// </summary>
		[Register ("a", "(I)Lu/aly/J;", "GetA_IHandler")]
		public virtual unsafe global::App.Messaging.BridgeObject FetchAt (int p0)
		{
			if (id_a_I == IntPtr.Zero)
				id_a_I = JNIEnv.GetMethodID (class_ref, "a", "(I)Lu/aly/J;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallObjectMethod  (Handle, id_a_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(I)Lu/aly/J;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_b;
#pragma warning disable 0169
		static IntPtr id_b;
#pragma warning restore 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_b;
		}

		/// <summary>
		/// Callback for the Java method "b" with signature "()V". It only forwards to the virtual
		/// Reset on the wrapped peer.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}

		/// <summary>
		/// The Java name "b" is overloaded with "(Z)V" below. Each overload keeps its own ID field.
		/// </summary>
		[Register ("b", "()V", "GetBHandler")]
		public virtual unsafe void Reset ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_b);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		static Delegate cb_b_Z;
#pragma warning disable 0169
		static IntPtr id_b_Z;
#pragma warning restore 0169
		static Delegate GetB_ZHandler ()
		{
			if (cb_b_Z == null)
				cb_b_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled_Z);
			return cb_b_Z;
		}

		/// <summary>
		/// Callback for Java's "b(Z)V", which forwards the bool to the virtual SetEnabled.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnabled (p0);
		}

		[Register ("b", "(Z)V", "GetB_ZHandler")]
		public virtual unsafe void SetEnabled (bool p0)
		{
			if (id_b_Z == IntPtr.Zero)
				id_b_Z = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_b_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (p0));
		}

		static Delegate cb_c;
#pragma warning disable 0169
		static IntPtr id_c;
#pragma warning restore 0169
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_c;
		}

		/// <summary>
		/// The Java int result passes straight back as a value, so no reference handling is needed.
		/// </summary>
		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCount ();
		}

		/// <summary>
		/// "c" has three Java overloads in this class: "()I", "(Z)V" and "(I)Lu/aly/J;". Each uses
		/// its own cached ID.
		/// </summary>
		[Register ("c", "()I", "GetCHandler")]
		public virtual unsafe int GetCount ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_c);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()I"));
		}

		static Delegate cb_c_Z;
#pragma warning disable 0169
		static IntPtr id_c_Z;
#pragma warning restore 0169
		static Delegate GetC_ZHandler ()
		{
			if (cb_c_Z == null)
				cb_c_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetActive_Z);
			return cb_c_Z;
		}

		/// <summary>
		/// Callback for Java's "c(Z)V", which forwards the bool to SetActive.
		/// </summary>
		static void n_SetActive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActive (p0);
		}

		[Register ("c", "(Z)V", "GetC_ZHandler")]
		public virtual unsafe void SetActive (bool p0)
		{
			if (id_c_Z == IntPtr.Zero)
				id_c_Z = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_c_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), new JValue (p0));
		}

		static Delegate cb_c_I;
#pragma warning disable 0169
		static IntPtr id_c_I;
#pragma warning restore 0169
		static Delegate GetC_IHandler ()
		{
			if (cb_c_I == null)
				cb_c_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LookupAt_I);
			return cb_c_I;
		}

		static IntPtr n_LookupAt_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LookupAt (p0));
		}

		/// <summary>
		/// The int argument is packed as a JNI int for "c(I)Lu/aly/J;". The returned reference is
		/// owned by the wrapper that GetObject produces.
		/// </summary>
		[Register ("c", "(I)Lu/aly/J;", "GetC_IHandler")]
		public virtual unsafe global::App.Messaging.BridgeObject LookupAt (int p0)
		{
			if (id_c_I == IntPtr.Zero)
				id_c_I = JNIEnv.GetMethodID (class_ref, "c", "(I)Lu/aly/J;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallObjectMethod  (Handle, id_c_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(I)Lu/aly/J;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_d;
#pragma warning disable 0169
		static IntPtr id_d;
#pragma warning restore 0169
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Flush);
			return cb_d;
		}

		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}

		/// <summary>
		/// Calls the Java method "d" with signature "()V". It follows the same exact-type and
		/// subclass dispatch as the other void wrappers.
		/// </summary>
		[Register ("d", "()V", "GetDHandler")]
		public virtual unsafe void Flush ()
		{
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetMethodID (class_ref, "d", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_d);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
		}

		static Delegate cb_d_I;
#pragma warning disable 0169
		static IntPtr id_d_I;
#pragma warning restore 0169
		static Delegate GetD_IHandler ()
		{
			if (cb_d_I == null)
				cb_d_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Find_I);
			return cb_d_I;
		}

		static IntPtr n_Find_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Find (p0));
		}

		/// <summary>
		/// Java overload "d(I)Lu/aly/J;". It is distinguished from "d()V" only by signature and
		/// keeps its own id_d_I cache.
		/// </summary>
		[Register ("d", "(I)Lu/aly/J;", "GetD_IHandler")]
		public virtual unsafe global::App.Messaging.BridgeObject Find (int p0)
		{
			if (id_d_I == IntPtr.Zero)
				id_d_I = JNIEnv.GetMethodID (class_ref, "d", "(I)Lu/aly/J;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallObjectMethod  (Handle, id_d_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "(I)Lu/aly/J;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_e;
#pragma warning disable 0169
		static IntPtr id_e;
#pragma warning restore 0169
		static Delegate GetEHandler ()
		{
			if (cb_e == null)
				cb_e = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
			return cb_e;
		}

		/// <summary>
		/// The managed bool result is returned directly to Java as a jboolean.
		/// </summary>
		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty ();
		}

		/// <summary>
		/// Reads the result of Java's "e" through CallBooleanMethod, or through the non-virtual
		/// variant for subclasses.
		/// </summary>
		[Register ("e", "()Z", "GetEHandler")]
		public virtual unsafe bool IsEmpty ()
		{
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetMethodID (class_ref, "e", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_e);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

		static Delegate cb_f;
#pragma warning disable 0169
		static IntPtr id_f;
#pragma warning restore 0169
		static Delegate GetFHandler ()
		{
			if (cb_f == null)
				cb_f = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSize);
			return cb_f;
		}

		static int n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetSize ();
		}

		/// <summary>
		/// Returns the int from Java's "f" unchanged. No range is checked here.
		/// </summary>
		[Register ("f", "()I", "GetFHandler")]
		public virtual unsafe int GetSize ()
		{
			if (id_f == IntPtr.Zero)
				id_f = JNIEnv.GetMethodID (class_ref, "f", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_f);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()I"));
		}

		static Delegate cb_h;
#pragma warning disable 0169
		static IntPtr id_h;
#pragma warning restore 0169
		static Delegate GetHHandler ()
		{
			if (cb_h == null)
				cb_h = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_h;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <summary>
		/// Calls the Java method "h" with signature "()V" on the bound peer.
		/// </summary>
		[Register ("h", "()V", "GetHHandler")]
		public virtual unsafe void Close ()
		{
			if (id_h == IntPtr.Zero)
				id_h = JNIEnv.GetMethodID (class_ref, "h", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_h);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()V"));
		}

		static Delegate cb_i;
#pragma warning disable 0169
		static IntPtr id_i;
#pragma warning restore 0169
		static Delegate GetIHandler ()
		{
			if (cb_i == null)
				cb_i = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_i;
		}

		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady ();
		}

		/// <summary>
		/// Returns the boolean from Java's "i" with signature "()Z".
		/// </summary>
		[Register ("i", "()Z", "GetIHandler")]
		public virtual unsafe bool IsReady ()
		{
			if (id_i == IntPtr.Zero)
				id_i = JNIEnv.GetMethodID (class_ref, "i", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_i);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Z"));
		}

		static Delegate cb_j;
#pragma warning disable 0169
		static IntPtr id_j;
#pragma warning restore 0169
		/// <summary>
		/// Its name breaks the Get…Handler pattern of the other connectors, but the third argument
		/// of GetValue's Register attribute names it exactly. Renaming one without the other would
		/// break the link from Java back to the managed override.
		/// </summary>
		static Delegate GetInvokeJHandler ()
		{
			if (cb_j == null)
				cb_j = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetValue);
			return cb_j;
		}

		static int n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetValue ();
		}

		/// <summary>
		/// Returns the int from Java's "j" with signature "()I", dispatching by runtime type like
		/// the other wrappers.
		/// </summary>
		[Register ("j", "()I", "GetInvokeJHandler")]
		public virtual unsafe int GetValue ()
		{
			if (id_j == IntPtr.Zero)
				id_j = JNIEnv.GetMethodID (class_ref, "j", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_j);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()I"));
		}

		static Delegate cb_k;
#pragma warning disable 0169
		static IntPtr id_k;
#pragma warning restore 0169
		static Delegate GetKHandler ()
		{
			if (cb_k == null)
				cb_k = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_k;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}

		/// <summary>
		/// Calls the Java method "k" with signature "()V" on the bound peer.
		/// </summary>
		[Register ("k", "()V", "GetKHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_k == IntPtr.Zero)
				id_k = JNIEnv.GetMethodID (class_ref, "k", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_k);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()V"));
		}

		static Delegate cb_l;
#pragma warning disable 0169
		static IntPtr id_l;
#pragma warning restore 0169
		static Delegate GetLHandler ()
		{
			if (cb_l == null)
				cb_l = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_l;
		}

		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid ();
		}

		/// <summary>
		/// Returns the boolean from Java's "l" with signature "()Z".
		/// </summary>
		[Register ("l", "()Z", "GetLHandler")]
		public virtual unsafe bool IsValid ()
		{
			if (id_l == IntPtr.Zero)
				id_l = JNIEnv.GetMethodID (class_ref, "l", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_l);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()Z"));
		}

		static Delegate cb_m;
#pragma warning disable 0169
		static IntPtr id_m;
#pragma warning restore 0169
		static Delegate GetMHandler ()
		{
			if (cb_m == null)
				cb_m = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_m;
		}

		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.BridgeObject __this = global::Java.Lang.Object.GetObject<global::App.Messaging.BridgeObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}

		/// <summary>
		/// Calls the Java method "m" with signature "()V". Its ID is cached in id_m on first use on
		/// the exact type.
		/// </summary>
		[Register ("m", "()V", "GetMHandler")]
		public virtual unsafe void Start ()
		{
			if (id_m == IntPtr.Zero)
				id_m = JNIEnv.GetMethodID (class_ref, "m", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_m);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()V"));
		}

	}
}
