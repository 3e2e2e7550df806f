/*
 * Exposes the Java class u/aly/M to managed code and lets Java call back into managed overrides.
 * Each Java method has one public virtual wrapper that looks up and caches its JNI method id, then
 * calls it either virtually or non-virtually depending on whether the instance is exactly JavaPeer
 * or a managed subclass. For each method, a static handler getter builds and caches a delegate
 * that is named in the Register attribute. Its Native* target turns the incoming JNI handles back
 * into managed objects and calls the virtual wrapper. All members share one cached class
 * reference, class_ref, and the constructors allocate the Java object before running its Java
 * constructor.
 */
using System;
using Android.Runtime;

namespace App.Messaging {
	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='M']"
	[global::Android.Runtime.Register ("u/aly/M", DoNotGenerateAcw=true)]
	public class JavaPeer : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {
		/// <summary>
		/// Filled in by FindClass on first use and reused afterwards, so the class lookup happens
		/// once per process.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass takes the handle by ref: if it is still zero the class "u/aly/M" is
				// looked up and stored, otherwise the stored handle is returned as is.
				return JNIEnv.FindClass ("u/aly/M", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime compares against this class to choose between virtual and non-virtual Java
		/// calls; every wrapper below reads it in its non-virtual branch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper tests GetType() against this value, so only instances whose runtime type is
		/// exactly JavaPeer take the plain virtual-call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (JavaPeer); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; transfer
		/// says whether the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected JavaPeer (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

		/// <summary>
		/// JNI method id for the (long, String) constructor, resolved on first use by the
		/// exact-type path only.
		/// </summary>
		static IntPtr id_ctor_JLjava_lang_String_;

		/// <summary>
		/// The signature "(JLjava/lang/String;)V" reads as: takes a Java long and a
		/// java.lang.String, returns void.
		/// </summary>
		[Register (".ctor", "(JLjava/lang/String;)V", "")]
		public JavaPeer (long id, string name /* java.lang.String */)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the managed object is being created for a Java
			// instance that exists, so no second Java object must be made.
			if (Handle != IntPtr.Zero)
				return;

			// NewString yields a JNI local reference that this constructor owns; both exit paths
			// below delete it once the Java constructor has consumed it.
			IntPtr native_name = JNIEnv.NewString (name);
			// A managed subclass needs its own Java-side type, so the instance is created from
			// GetType() with a signature string instead of from class_ref with the cached id.
			if (GetType () != typeof (JavaPeer)) {
				// The handle is registered between allocation and construction, so the managed
				// peer is already attached when the Java constructor body runs and calls back into
				// overridden methods.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(JLjava/lang/String;)V", new JValue (id), new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JLjava/lang/String;)V", new JValue (id), new JValue (native_name));
				// The string reference is deleted only after FinishCreateInstance, because that
				// call still passes it to the Java constructor.
				JNIEnv.DeleteLocalRef (native_name);
				return;
			}

			// Resolved lazily against class_ref; a zero id means not looked up yet, since a
			// successful lookup gives a non-zero id.
			if (id_ctor_JLjava_lang_String_ == IntPtr.Zero)
				id_ctor_JLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(JLjava/lang/String;)V");
			// TransferLocalRef hands the local reference from StartCreateInstance to this wrapper,
			// which then owns the Java object's lifetime.
			SetHandle (
					JNIEnv.StartCreateInstance (
						class_ref,
						id_ctor_JLjava_lang_String_,
						new JValue (id),
						new JValue (native_name)),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the already allocated object with the same id and
			// arguments used to allocate it.
			JNIEnv.FinishCreateInstance (Handle,
					class_ref,
					id_ctor_JLjava_lang_String_,
					new JValue (id),
					new JValue (native_name));
			// Last use of native_name on the exact-type path; leaving it out would leak one local
			// reference per construction.
			JNIEnv.DeleteLocalRef (native_name);
		}

		/// <summary>
		/// Cached id of the no-argument Java constructor, filled on the first exact-type
		/// construction.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Follows the same steps as the (long, String) constructor but has no arguments and so
		/// nothing to release.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public JavaPeer ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime already attached a Java instance to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// For subclasses the runtime resolves the constructor from the subclass's Java type
			// and the "()V" signature.
			if (GetType () != typeof (JavaPeer)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Only the exact-type path caches the id; the subclass path above resolves by
			// signature instead.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle,
					class_ref,
					id_ctor);
		}

		/// <summary>
		/// Id of the Java constructor that takes another u/aly/M instance.
		/// </summary>
		static IntPtr copyCtorId;

		/// <summary>
		/// other is passed through JValue as its own Java handle, so no new local reference is made
		/// here and none is deleted.
		/// </summary>
		[Register (".ctor", "(Lu/aly/M;)V", "")]
		public JavaPeer (global::App.Messaging.JavaPeer other)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// As in the other constructors, the subclass branch must build the subclass's Java
			// type so that overrides are reachable from Java.
			if (GetType () != typeof (JavaPeer)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/M;)V", new JValue (other)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/M;)V", new JValue (other));
				return;
			}

			// Lazily resolved and then shared by every later exact-type copy construction.
			if (copyCtorId == IntPtr.Zero)
				copyCtorId = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/M;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (
						class_ref,
						copyCtorId,
						new JValue (other)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle,
					class_ref,
					copyCtorId,
					new JValue (other));
		}

		/// <summary>
		/// Holds the delegate so it stays reachable for as long as Java may call through it; a
		/// collected delegate would leave the native entry point dangling.
		/// </summary>
		static Delegate resolveCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute below as "GetResolveHandler" and found by that string,
		/// which is why the unused-member warning is switched off around it.
		/// </summary>
		static Delegate GetResolveHandler ()
		{
			if (resolveCallback == null)
				resolveCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeResolve);
			return resolveCallback;
		}

		/// <summary>
		/// Entry point when Java calls "a()" on an object whose managed type overrides Resolve; it
		/// forwards to the managed override.
		/// </summary>
		static IntPtr NativeResolve (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the JNI call frame, not to the
			// wrapper that is found or made here.
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference to the result for Java to take; a
			// null result maps to a null handle.
			return JNIEnv.ToLocalJniHandle (__this.Resolve ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of Java method "a" with signature "()Lu/aly/M;", cached after the first exact-type
		/// call.
		/// </summary>
		static IntPtr resolveId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lu/aly/M;", "GetResolveHandler")]
		public virtual unsafe global::App.Messaging.JavaPeer Resolve ()
		{
			// Looked up against class_ref, so the id belongs to u/aly/M itself and not to any
			// subclass's Java type.
			if (resolveId == IntPtr.Zero)
				resolveId = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/M;");
			// Example: a subclass overrides Resolve and calls base.Resolve(); GetType() is the
			// subclass, so the else branch calls u/aly/M's own "a" non-virtually, while a virtual
			// call would reach the subclass's Java side, come back through NativeResolve into the
			// override and recurse without end.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallObjectMethod  (Handle, resolveId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/M;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the one-String overload of "a", kept alive like resolveCallback.
		/// </summary>
		static Delegate resolveByNameCallback;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on ResolveByName; it builds the wrapper
		/// once on first request.
		/// </summary>
		static Delegate GetResolveByNameHandler ()
		{
			if (resolveByNameCallback == null)
				resolveByNameCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeResolveByName);
			return resolveByNameCallback;
		}

		/// <summary>
		/// native_name is the Java String argument, still owned by the Java caller.
		/// </summary>
		static IntPtr NativeResolveByName (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without releasing the caller's
			// reference.
			string name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// The returned local reference becomes Java's to manage once this method returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ResolveByName (name));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id for "a(String)", separate from the other "a" ids because JNI tells overloads apart by
		/// signature.
		/// </summary>
		static IntPtr resolveByNameId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Lu/aly/M;", "GetResolveByNameHandler")]
		public virtual unsafe global::App.Messaging.JavaPeer ResolveByName (string name)
		{
			// The id is fetched before the string is created, so no local reference exists yet if
			// the lookup throws.
			if (resolveByNameId == IntPtr.Zero)
				resolveByNameId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)Lu/aly/M;");
			// This local reference is owned by the wrapper and is released after the Java call on
			// both branches.
			IntPtr native_name = JNIEnv.NewString (name);
			global::App.Messaging.JavaPeer __ret;
			// The result reference returned by the Java call is handed to GetObject with
			// TransferLocalRef, so the managed wrapper takes ownership of it.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallObjectMethod  (Handle, resolveByNameId, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;)Lu/aly/M;"), new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
			// Deleted only after the result is wrapped, since the Java call has finished using the
			// argument by then.
			JNIEnv.DeleteLocalRef (native_name);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the "a(long)" overload.
		/// </summary>
		static Delegate resolveByIdCallback;
#pragma warning disable 0169
		/// <summary>
		/// Resolved by name from the Register attribute on ResolveById when a managed override
		/// needs to be bound.
		/// </summary>
		static Delegate GetResolveByIdHandler ()
		{
			if (resolveByIdCallback == null)
				resolveByIdCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) NativeResolveById);
			return resolveByIdCallback;
		}

		/// <summary>
		/// The long arrives as a plain JNI primitive, so it needs no handle conversion, unlike the
		/// String and object arguments of the sibling overloads.
		/// </summary>
		static IntPtr NativeResolveById (IntPtr jnienv, IntPtr native__this, long id)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the id straight to the managed override and converts the returned peer into a
			// local handle for Java.
			return JNIEnv.ToLocalJniHandle (__this.ResolveById (id));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached id of "a" with signature "(J)Lu/aly/M;", where J is the JNI code for long.
		/// </summary>
		static IntPtr resolveByIdId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)Lu/aly/M;", "GetResolveByIdHandler")]
		public virtual unsafe global::App.Messaging.JavaPeer ResolveById (long id)
		{
			if (resolveByIdId == IntPtr.Zero)
				resolveByIdId = JNIEnv.GetMethodID (class_ref, "a", "(J)Lu/aly/M;");
			// A long argument creates no local reference, so this overload has nothing to delete
			// after the call.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallObjectMethod  (Handle, resolveByIdId, new JValue (id)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(J)Lu/aly/M;"), new JValue (id)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the "a" overload that takes a u/aly/N object.
		/// </summary>
		static Delegate resolveNodeCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on ResolveNode.
		/// </summary>
		static Delegate GetResolveNodeHandler ()
		{
			if (resolveNodeCallback == null)
				resolveNodeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeResolveNode);
			return resolveNodeCallback;
		}

		/// <summary>
		/// native_tier is a u/aly/N reference from the Java caller, presented here as the managed
		/// type Tier.
		/// </summary>
		static IntPtr NativeResolveNode (IntPtr jnienv, IntPtr native__this, IntPtr native_tier)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking ownership, since the reference stays with the JNI
			// frame.
			global::App.Messaging.Tier tier = global::Java.Lang.Object.GetObject<global::App.Messaging.Tier> (native_tier, JniHandleOwnership.DoNotTransfer);
			// The override's result is returned as a new local reference for the Java side.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ResolveNode (tier));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "a(Lu/aly/N;)Lu/aly/M;"; the three "a" overloads that return u/aly/M differ only
		/// in their parameter codes.
		/// </summary>
		static IntPtr resolveNodeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='a' and count(parameter)=1 and parameter[1][@type='u.aly.N']]"
		[Register ("a", "(Lu/aly/N;)Lu/aly/M;", "GetResolveNodeHandler")]
		public virtual unsafe global::App.Messaging.JavaPeer ResolveNode (global::App.Messaging.Tier tier)
		{
			// Resolved on the first exact-type call and reused afterwards.
			if (resolveNodeId == IntPtr.Zero)
				resolveNodeId = JNIEnv.GetMethodID (class_ref, "a", "(Lu/aly/N;)Lu/aly/M;");
			global::App.Messaging.JavaPeer __ret;
			// tier goes into JValue as its existing handle, so unlike ResolveByName no temporary
			// reference needs releasing here.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallObjectMethod  (Handle, resolveNodeId, new JValue (tier)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Lu/aly/N;)Lu/aly/M;"), new JValue (tier)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the Java method "b" with no parameters.
		/// </summary>
		static Delegate refreshCallback;
#pragma warning disable 0169
		/// <summary>
		/// The returned handler is what binds a managed Refresh override to Java's "b()V".
		/// </summary>
		static Delegate GetRefreshHandler ()
		{
			if (refreshCallback == null)
				refreshCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeRefresh);
			return refreshCallback;
		}

		/// <summary>
		/// Void callback: it returns nothing, so no handle conversion follows the call.
		/// </summary>
		static void NativeRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Refresh ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "b()V", cached after the first exact-type call.
		/// </summary>
		static IntPtr refreshId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "GetRefreshHandler")]
		public virtual unsafe void Refresh ()
		{
			// Lazily filled; only the exact-type branch uses the cached value.
			if (refreshId == IntPtr.Zero)
				refreshId = JNIEnv.GetMethodID (class_ref, "b", "()V");
			// The subclass branch repeats GetMethodID against ThresholdClass on every call instead
			// of using refreshId.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, refreshId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		/// <summary>
		/// Delegate cache for the boolean overload of "b".
		/// </summary>
		static Delegate refreshFlaggedCallback;
#pragma warning disable 0169
		/// <summary>
		/// Bound to RefreshFlagged through the handler name in its Register attribute.
		/// </summary>
		static Delegate GetRefreshFlaggedHandler ()
		{
			if (refreshFlaggedCallback == null)
				refreshFlaggedCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeRefreshFlagged);
			return refreshFlaggedCallback;
		}

		/// <summary>
		/// The JNI boolean arrives already converted to a managed bool.
		/// </summary>
		static void NativeRefreshFlagged (IntPtr jnienv, IntPtr native__this, bool flag)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RefreshFlagged (flag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "b(Z)V", where Z is the JNI code for boolean.
		/// </summary>
		static IntPtr refreshFlaggedId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='b' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("b", "(Z)V", "GetRefreshFlaggedHandler")]
		public virtual unsafe void RefreshFlagged (bool flag)
		{
			// Resolved against class_ref on first use.
			if (refreshFlaggedId == IntPtr.Zero)
				refreshFlaggedId = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			// The flag travels as a primitive JValue, so no reference needs freeing afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, refreshFlaggedId, new JValue (flag));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (flag));
		}

		/// <summary>
		/// Delegate cache for the Java method "c" with no parameters.
		/// </summary>
		static Delegate measureCallback;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once; later requests return the same instance.
		/// </summary>
		static Delegate GetMeasureHandler ()
		{
			if (measureCallback == null)
				measureCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) NativeMeasure);
			return measureCallback;
		}

		/// <summary>
		/// The long result returns to Java directly as a primitive, with no handle conversion.
		/// </summary>
		static long NativeMeasure (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Measure ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "c()J", which returns a Java long.
		/// </summary>
		static IntPtr measureId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()J", "GetMeasureHandler")]
		public virtual unsafe long Measure ()
		{
			// Looked up once and then reused by every exact-type call.
			if (measureId == IntPtr.Zero)
				measureId = JNIEnv.GetMethodID (class_ref, "c", "()J");
			// CallLongMethod yields the value itself, so there is no reference to wrap or free.
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod  (Handle, measureId);
			else
				return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()J"));
		}

		/// <summary>
		/// Delegate cache for "c(boolean)", which shares its name with Measure but returns void.
		/// </summary>
		static Delegate measureFlaggedCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on MeasureFlagged.
		/// </summary>
		static Delegate GetMeasureFlaggedHandler ()
		{
			if (measureFlaggedCallback == null)
				measureFlaggedCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeMeasureFlagged);
			return measureFlaggedCallback;
		}

		/// <summary>
		/// Forwards the flag to the managed override and returns nothing to Java.
		/// </summary>
		static void NativeMeasureFlagged (IntPtr jnienv, IntPtr native__this, bool flag)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MeasureFlagged (flag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "c(Z)V"; its signature differs from "c()J" in both parameter and return type.
		/// </summary>
		static IntPtr measureFlaggedId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='c' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("c", "(Z)V", "GetMeasureFlaggedHandler")]
		public virtual unsafe void MeasureFlagged (bool flag)
		{
			// Filled on the first exact-type call.
			if (measureFlaggedId == IntPtr.Zero)
				measureFlaggedId = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");
			// Same dispatch choice as the other wrappers: virtual only for exact JavaPeer
			// instances.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, measureFlaggedId, new JValue (flag));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), new JValue (flag));
		}

		/// <summary>
		/// Delegate cache for the Java method "d" with no parameters.
		/// </summary>
		static Delegate resetCallback;
#pragma warning disable 0169
		/// <summary>
		/// Returned to the runtime when it binds a managed Reset override.
		/// </summary>
		static Delegate GetResetHandler ()
		{
			if (resetCallback == null)
				resetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeReset);
			return resetCallback;
		}

		/// <summary>
		/// Void forwarding callback with no arguments beyond the instance.
		/// </summary>
		static void NativeReset (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "d()V", cached after first use.
		/// </summary>
		static IntPtr resetId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// Resolved against u/aly/M, not against a subclass type.
			if (resetId == IntPtr.Zero)
				resetId = JNIEnv.GetMethodID (class_ref, "d", "()V");
			// Non-virtual dispatch in the else branch keeps base.Reset() from a subclass from
			// re-entering the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, resetId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
		}

		/// <summary>
		/// Delegate cache for the boolean overload of "d".
		/// </summary>
		static Delegate resetFlaggedCallback;
#pragma warning disable 0169
		/// <summary>
		/// Bound to ResetFlagged by the handler name in its Register attribute.
		/// </summary>
		static Delegate GetResetFlaggedHandler ()
		{
			if (resetFlaggedCallback == null)
				resetFlaggedCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeResetFlagged);
			return resetFlaggedCallback;
		}

		/// <summary>
		/// The flag is forwarded unchanged to the managed override.
		/// </summary>
		static void NativeResetFlagged (IntPtr jnienv, IntPtr native__this, bool flag)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetFlagged (flag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "d(Z)V".
		/// </summary>
		static IntPtr resetFlaggedId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='d' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("d", "(Z)V", "GetResetFlaggedHandler")]
		public virtual unsafe void ResetFlagged (bool flag)
		{
			// Lazily looked up on the first exact-type call.
			if (resetFlaggedId == IntPtr.Zero)
				resetFlaggedId = JNIEnv.GetMethodID (class_ref, "d", "(Z)V");
			// A primitive argument only, so nothing needs releasing after either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, resetFlaggedId, new JValue (flag));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "(Z)V"), new JValue (flag));
		}

		/// <summary>
		/// Delegate cache for the Java method "e".
		/// </summary>
		static Delegate isReadyCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on IsReady.
		/// </summary>
		static Delegate GetIsReadyHandler ()
		{
			if (isReadyCallback == null)
				isReadyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsReady);
			return isReadyCallback;
		}

		/// <summary>
		/// The bool result goes back to Java as a JNI boolean with no extra conversion here.
		/// </summary>
		static bool NativeIsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "e()Z", which returns a Java boolean.
		/// </summary>
		static IntPtr isReadyId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()Z", "GetIsReadyHandler")]
		public virtual unsafe bool IsReady ()
		{
			// Fetched once against class_ref.
			if (isReadyId == IntPtr.Zero)
				isReadyId = JNIEnv.GetMethodID (class_ref, "e", "()Z");
			// CallBooleanMethod returns the value directly; no reference is involved.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isReadyId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

		/// <summary>
		/// Delegate cache for the Java method "f", which returns a String.
		/// </summary>
		static Delegate describeCallback;
#pragma warning disable 0169
		/// <summary>
		/// Bound to Describe through the name in its Register attribute.
		/// </summary>
		static Delegate GetDescribeHandler ()
		{
			if (describeCallback == null)
				describeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeDescribe);
			return describeCallback;
		}

		/// <summary>
		/// A managed string result has to become a Java string before it can be returned.
		/// </summary>
		static IntPtr NativeDescribe (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new local Java string from the override's result and hands it to
			// the Java caller.
			return JNIEnv.NewString (__this.Describe ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "f()Ljava/lang/String;".
		/// </summary>
		static IntPtr describeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='f' and count(parameter)=0]"
		[Register ("f", "()Ljava/lang/String;", "GetDescribeHandler")]
		public virtual unsafe string Describe ()
		{
			// Cached after the first exact-type call.
			if (describeId == IntPtr.Zero)
				describeId = JNIEnv.GetMethodID (class_ref, "f", "()Ljava/lang/String;");
			// GetString with TransferLocalRef copies the Java string into a managed string and
			// releases the returned local reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, describeId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the Java method "h".
		/// </summary>
		static Delegate flushCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Flush.
		/// </summary>
		static Delegate GetFlushHandler ()
		{
			if (flushCallback == null)
				flushCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeFlush);
			return flushCallback;
		}

		/// <summary>
		/// Void forwarding callback to the managed Flush override.
		/// </summary>
		static void NativeFlush (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "h()V".
		/// </summary>
		static IntPtr flushId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='h' and count(parameter)=0]"
		[Register ("h", "()V", "GetFlushHandler")]
		public virtual unsafe void Flush ()
		{
			// Lazily resolved against class_ref.
			if (flushId == IntPtr.Zero)
				flushId = JNIEnv.GetMethodID (class_ref, "h", "()V");
			// Virtual call for exact instances; non-virtual against ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, flushId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()V"));
		}

		/// <summary>
		/// Delegate cache for the Java method "i".
		/// </summary>
		static Delegate isActiveCallback;
#pragma warning disable 0169
		/// <summary>
		/// Bound to IsActive by name.
		/// </summary>
		static Delegate GetIsActiveHandler ()
		{
			if (isActiveCallback == null)
				isActiveCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsActive);
			return isActiveCallback;
		}

		/// <summary>
		/// Returns the override's bool straight to Java.
		/// </summary>
		static bool NativeIsActive (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsActive ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "i()Z".
		/// </summary>
		static IntPtr isActiveId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='i' and count(parameter)=0]"
		[Register ("i", "()Z", "GetIsActiveHandler")]
		public virtual unsafe bool IsActive ()
		{
			// Looked up on the first exact-type call.
			if (isActiveId == IntPtr.Zero)
				isActiveId = JNIEnv.GetMethodID (class_ref, "i", "()Z");
			// Primitive result, so there is no handle ownership to manage.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isActiveId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Z"));
		}

		/// <summary>
		/// Delegate cache for the Java method "j", which returns a u/aly/N object.
		/// </summary>
		static Delegate getNodeCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on GetNode.
		/// </summary>
		static Delegate GetGetNodeHandler ()
		{
			if (getNodeCallback == null)
				getNodeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetNode);
			return getNodeCallback;
		}

		/// <summary>
		/// The returned Tier is turned back into a local JNI handle for the Java caller.
		/// </summary>
		static IntPtr NativeGetNode (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetNode ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "j()Lu/aly/N;", whose return type is wrapped as the managed type Tier.
		/// </summary>
		static IntPtr getNodeId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='j' and count(parameter)=0]"
		[Register ("j", "()Lu/aly/N;", "GetGetNodeHandler")]
		public virtual unsafe global::App.Messaging.Tier GetNode ()
		{
			// Resolved against class_ref once.
			if (getNodeId == IntPtr.Zero)
				getNodeId = JNIEnv.GetMethodID (class_ref, "j", "()Lu/aly/N;");
			// GetObject takes ownership of the returned local reference and gives back a Tier
			// wrapper.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.Tier> (JNIEnv.CallObjectMethod  (Handle, getNodeId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.Tier> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()Lu/aly/N;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the Java method "k".
		/// </summary>
		static Delegate releaseCallback;
#pragma warning disable 0169
		/// <summary>
		/// Bound to Release through its Register attribute.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (releaseCallback == null)
				releaseCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeRelease);
			return releaseCallback;
		}

		/// <summary>
		/// Forwards to the managed Release override and returns nothing.
		/// </summary>
		static void NativeRelease (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "k()V".
		/// </summary>
		static IntPtr releaseId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='k' and count(parameter)=0]"
		[Register ("k", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// Fetched on the first exact-type call.
			if (releaseId == IntPtr.Zero)
				releaseId = JNIEnv.GetMethodID (class_ref, "k", "()V");
			// Same virtual and non-virtual split as every other wrapper in this class.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, releaseId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()V"));
		}

		/// <summary>
		/// Delegate cache for the Java method "l".
		/// </summary>
		static Delegate isClosedCallback;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on IsClosed.
		/// </summary>
		static Delegate GetIsClosedHandler ()
		{
			if (isClosedCallback == null)
				isClosedCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsClosed);
			return isClosedCallback;
		}

		/// <summary>
		/// Returns the override's bool to Java unchanged.
		/// </summary>
		static bool NativeIsClosed (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsClosed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "l()Z".
		/// </summary>
		static IntPtr isClosedId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='l' and count(parameter)=0]"
		[Register ("l", "()Z", "GetIsClosedHandler")]
		public virtual unsafe bool IsClosed ()
		{
			// Lazily resolved against u/aly/M.
			if (isClosedId == IntPtr.Zero)
				isClosedId = JNIEnv.GetMethodID (class_ref, "l", "()Z");
			// Boolean result, so no reference handling follows.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isClosedId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()Z"));
		}

		/// <summary>
		/// Delegate cache for the Java method "m".
		/// </summary>
		static Delegate runCallback;
#pragma warning disable 0169
		/// <summary>
		/// Bound to Run by the handler name in its Register attribute.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			if (runCallback == null)
				runCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeRun);
			return runCallback;
		}

		/// <summary>
		/// Void forwarding callback for the managed Run override.
		/// </summary>
		static void NativeRun (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.JavaPeer __this = global::Java.Lang.Object.GetObject<global::App.Messaging.JavaPeer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Run ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Id of "m()V".
		/// </summary>
		static IntPtr runId;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='M']/method[@name='m' and count(parameter)=0]"
		[Register ("m", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			// Looked up once on the exact-type path.
			if (runId == IntPtr.Zero)
				runId = JNIEnv.GetMethodID (class_ref, "m", "()V");
			// The non-virtual branch looks up "m" on ThresholdClass each time rather than reusing
			// runId.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, runId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()V"));
		}

	}
}
