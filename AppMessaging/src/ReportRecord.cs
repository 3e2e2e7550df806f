/*
 * Binds the Java class u/aly/L to C# so managed code can construct instances and call its methods
 * through JNI, and so Java can call back into methods that a managed subclass overrides. Each
 * bound Java method has three parts: a static cached method ID used by a public virtual C# method
 * for calls into Java, a static n_ callback that Java invokes, and a connector returning a cached
 * delegate for that callback, named in the Register attribute. Every public method makes a virtual
 * JNI call when the runtime type is exactly ReportRecord and a nonvirtual call against
 * ThresholdClass otherwise. Method IDs, delegates and the class reference are static, filled
 * lazily on first use and shared by all instances. String and map arguments become local JNI
 * references that are deleted after the call, and returned Java objects are wrapped with
 * TransferLocalRef.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace App.Messaging
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to generate a Java wrapper for this type, because the
	/// Java class u/aly/L already exists and this C# type only binds to it.
	/// </summary>
	[Register ("u/aly/L", DoNotGenerateAcw=true)]
	public class ReportRecord : Java.Lang.Object, Java.IO.ISerializable, Java.Lang.ICloneable
	{
		/// <summary>
		/// Global class reference filled in by FindClass through the ref parameter, so the class
		/// lookup runs only once and later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and the constructors resolve against this reference, so it must
		/// name the Java class whose descriptors appear in the Register attributes below.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("u/aly/L", ref java_class_handle); }
		}

		/// <summary>
		/// The runtime and the nonvirtual call paths below use this to name the Java class whose
		/// own method bodies run, skipping any override a managed subclass adds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every public method: equality means no managed subclass is
		/// involved, so a plain virtual JNI call cannot loop back into managed code.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (ReportRecord); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object, for example a value returned from
		/// Java; transfer says whether this wrapper takes over the JNI reference or only borrows
		/// it.
		/// </summary>
		protected ReportRecord (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID for the (long, String, Map) constructor; descriptor letter J is a Java
		/// long and V marks a void return.
		/// </summary>
		static IntPtr id_ctor_JLjava_lang_String_Ljava_util_Map_;

		/// <summary>
		/// Passing IntPtr.Zero to the base leaves Handle empty so the body below creates the Java
		/// peer itself.
		/// </summary>
		[Register (".ctor", "(JLjava/lang/String;Ljava/util/Map;)V", "")]
		public ReportRecord (long createTime, string eventType, IDictionary<string, string> data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is
			// activating this managed peer; making a second Java instance would then be wrong, so
			// the body stops.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments become local JNI references before the branch because both branches
			// pass them to the Java constructor and delete them afterwards.
			var jniEventType = JNIEnv.NewString (eventType);
			var jniData = JavaDictionary<string, string>.ToLocalJniHandle (data);

			// A managed subclass needs its own generated Java class instantiated so Java-side
			// calls reach its overrides; passing GetType() lets the runtime find that class and
			// the matching constructor.
			if (GetType () != typeof (ReportRecord)) {

				// Creation is split in two: StartCreateInstance allocates the Java object and
				// SetHandle binds it to this wrapper, then FinishCreateInstance runs the Java
				// constructor, so any callback during construction already finds this managed
				// object.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(JLjava/lang/String;Ljava/util/Map;)V", new JValue (createTime), new JValue (jniEventType), new JValue (jniData)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(JLjava/lang/String;Ljava/util/Map;)V", new JValue (createTime), new JValue (jniEventType), new JValue (jniData));

				// The Java constructor has received the string and map by this point, so the local
				// references made above are released to avoid filling the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (jniEventType);
				JNIEnv.DeleteLocalRef (jniData);

				return;
			} else {
				// The constructor ID is looked up once and reused for every later direct
				// ReportRecord construction.
				if (id_ctor_JLjava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
					id_ctor_JLjava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "<init>", "(JLjava/lang/String;Ljava/util/Map;)V");

				// Same two-step creation as the subclass branch, but against the fixed class_ref
				// and cached ID since the exact type is ReportRecord.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_JLjava_lang_String_Ljava_util_Map_, new JValue (createTime), new JValue (jniEventType), new JValue (jniData)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JLjava_lang_String_Ljava_util_Map_, new JValue (createTime), new JValue (jniEventType), new JValue (jniData));

				JNIEnv.DeleteLocalRef (jniEventType);
				JNIEnv.DeleteLocalRef (jniData);
			}
		}

		/// <summary>
		/// Cached ID of the no-argument Java constructor, used only when the runtime type is
		/// exactly ReportRecord.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Creates an empty Java instance; the same early return, subclass branch and direct branch
		/// as the three-argument constructor apply.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public ReportRecord ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A subclass such as a user type deriving from ReportRecord is created through its own
			// generated Java class with the "()V" constructor found by signature.
			if (GetType () != typeof (ReportRecord)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
			} else {
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");

				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes another u/aly/L instance.
		/// </summary>
		static IntPtr id_ctor_copy;

		/// <summary>
		/// The source wrapper's Java handle is passed to the Java constructor; what that
		/// constructor copies is decided on the Java side.
		/// </summary>
		[Register (".ctor", "(Lu/aly/L;)V", "")]
		public ReportRecord (ReportRecord source)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ReportRecord)) {
				// new JValue(source) carries the Java handle of source, so source must still wrap
				// a live Java object when this runs.
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/L;)V", new JValue (source)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/L;)V", new JValue (source));
			} else {
				if (id_ctor_copy == IntPtr.Zero)
					id_ctor_copy = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/L;)V");

				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_copy, new JValue (source)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_copy, new JValue (source));
			}
		}

		/// <summary>
		/// Holds the delegate for n_Resolve; keeping it in a static field keeps it reachable so the
		/// garbage collector cannot free a delegate that native code still points to.
		/// </summary>
		static Delegate cb_resolve;
		/// <summary>
		/// Connector named in the Register attribute on Resolve; the runtime calls it when
		/// registering native methods for a managed subclass that overrides Resolve.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_resolve == null)
				cb_resolve = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Resolve);
			return cb_resolve;
		}

		/// <summary>
		/// Entry point Java calls for method "a" with no arguments on an object whose managed type
		/// overrides Resolve.
		/// </summary>
		static IntPtr n_Resolve (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is a reference owned by the Java caller; the
			// lookup returns the existing managed peer for that Java object.
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is handed back as a new local reference that the Java caller owns; a null
			// result becomes a null Java reference.
			return JNIEnv.ToLocalJniHandle (__this.Resolve ());
		}

		static IntPtr id_resolve;
		/// <summary>
		/// Java overloads several methods named "a"; each signature gets its own C# name, ID field
		/// and connector, so a wrong descriptor here binds the wrong overload.
		/// </summary>
		[Register ("a", "()Lu/aly/L;", "GetAHandler")]
		public virtual ReportRecord Resolve ()
		{
			// The ID is resolved on the first call and stays valid as long as the class reference
			// is held.
			if (id_resolve == IntPtr.Zero)
				id_resolve = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/L;");

			// Example: a subclass that overrides Resolve and calls base.Resolve() has GetType()
			// unequal to ThresholdType, so the nonvirtual branch runs the Java body of "a"
			// directly; a virtual call there would dispatch back to the override and recurse
			// without end.
			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallObjectMethod (Handle, id_resolve), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/L;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Keeps the n_SetEnabled delegate alive for the lifetime of the process once a subclass
		/// registration has asked for it.
		/// </summary>
		static Delegate cb_setEnabled;
		static Delegate GetA_ZHandler ()
		{
			if (cb_setEnabled == null)
				cb_setEnabled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled);
			return cb_setEnabled;
		}

		/// <summary>
		/// Java passes its boolean as a C# bool here, and the call reaches the managed override of
		/// SetEnabled through normal virtual dispatch.
		/// </summary>
		static void n_SetEnabled (IntPtr jnienv, IntPtr native__this, bool value)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnabled (value);
		}

		static IntPtr id_setEnabled;
		/// <summary>
		/// Descriptor (Z)V: one boolean argument and no return value, the "a" overload distinct
		/// from the no-argument one above.
		/// </summary>
		[Register ("a", "(Z)V", "GetA_ZHandler")]
		public virtual void SetEnabled (bool value)
		{
			if (id_setEnabled == IntPtr.Zero)
				id_setEnabled = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");

			// The nonvirtual branch fetches the method ID afresh on each call instead of using
			// id_setEnabled, since it resolves against ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setEnabled, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), new JValue (value));
		}

		static Delegate cb_select;
		static Delegate GetA_IHandler ()
		{
			if (cb_select == null)
				cb_select = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Select);
			return cb_select;
		}

		/// <summary>
		/// The int index from Java is passed through unchanged; any range checking happens in the
		/// Java method body or in a managed override.
		/// </summary>
		static IntPtr n_Select (IntPtr jnienv, IntPtr native__this, int index)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Select (index));
		}

		static IntPtr id_select;
		/// <summary>
		/// Descriptor (I)Lu/aly/L;: an int argument returning another instance of the same Java
		/// class, wrapped as a ReportRecord.
		/// </summary>
		[Register ("a", "(I)Lu/aly/L;", "GetA_IHandler")]
		public virtual ReportRecord Select (int index)
		{
			if (id_select == IntPtr.Zero)
				id_select = JNIEnv.GetMethodID (class_ref, "a", "(I)Lu/aly/L;");

			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallObjectMethod (Handle, id_select, new JValue (index)), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(I)Lu/aly/L;"), new JValue (index)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_lookup;
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (cb_lookup == null)
				cb_lookup = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Lookup);
			return cb_lookup;
		}

		/// <summary>
		/// Bridges a Java String argument into a managed override of Lookup.
		/// </summary>
		static IntPtr n_Lookup (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java caller's string reference alone; only its characters
			// are copied into a .NET string.
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Lookup (key));
		}

		static IntPtr id_lookup;
		/// <summary>
		/// Descriptor (Ljava/lang/String;)Lu/aly/L;: the "a" overload taking one String.
		/// </summary>
		[Register ("a", "(Ljava/lang/String;)Lu/aly/L;", "GetA_Ljava_lang_String_Handler")]
		public virtual ReportRecord Lookup (string key)
		{
			if (id_lookup == IntPtr.Zero)
				id_lookup = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)Lu/aly/L;");

			// The key becomes a local Java string before the branch so both call paths share it
			// and one delete afterwards covers both.
			var jniKey = JNIEnv.NewString (key);
			ReportRecord result;
			if (GetType () == ThresholdType)
				result = Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallObjectMethod (Handle, id_lookup, new JValue (jniKey)), JniHandleOwnership.TransferLocalRef);
			else
				result = Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;)Lu/aly/L;"), new JValue (jniKey)), JniHandleOwnership.TransferLocalRef);
			// Released after the call, whichever branch ran, because the Java method has finished
			// with its argument.
			JNIEnv.DeleteLocalRef (jniKey);
			return result;
		}

		static Delegate cb_assign;
		static Delegate GetA_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_assign == null)
				cb_assign = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Assign);
			return cb_assign;
		}

		/// <summary>
		/// Both Java strings are copied into managed strings before the override runs; neither Java
		/// reference is released here because the caller owns them.
		/// </summary>
		static void n_Assign (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Assign (key, value);
		}

		static IntPtr id_assign;
		/// <summary>
		/// Descriptor (Ljava/lang/String;Ljava/lang/String;)V: the two-String "a" overload with no
		/// return value.
		/// </summary>
		[Register ("a", "(Ljava/lang/String;Ljava/lang/String;)V", "GetA_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual void Assign (string key, string value)
		{
			if (id_assign == IntPtr.Zero)
				id_assign = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;Ljava/lang/String;)V");

			// Two local references are created per call and both are deleted after the JNI call
			// returns.
			var jniKey = JNIEnv.NewString (key);
			var jniValue = JNIEnv.NewString (value);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_assign, new JValue (jniKey), new JValue (jniValue));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (jniKey), new JValue (jniValue));
			// Deleting these keeps repeated calls from accumulating local references in the
			// current JNI frame.
			JNIEnv.DeleteLocalRef (jniKey);
			JNIEnv.DeleteLocalRef (jniValue);
		}

		static Delegate cb_apply;
		static Delegate GetA_Ljava_util_Map_Handler ()
		{
			if (cb_apply == null)
				cb_apply = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Apply);
			return cb_apply;
		}

		/// <summary>
		/// Receives a java.util.Map from Java and hands it to the managed Apply override as an
		/// IDictionary.
		/// </summary>
		static IntPtr n_Apply (IntPtr jnienv, IntPtr native__this, IntPtr native_values)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the caller's map without taking ownership of
			// its reference.
			IDictionary<string, string> values = JavaDictionary<string, string>.FromJniHandle (native_values, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Apply (values));
		}

		static IntPtr id_apply;
		/// <summary>
		/// Descriptor (Ljava/util/Map;)Lu/aly/L;: the Map overload of "a", returning an instance of
		/// the same Java class.
		/// </summary>
		[Register ("a", "(Ljava/util/Map;)Lu/aly/L;", "GetA_Ljava_util_Map_Handler")]
		public virtual ReportRecord Apply (IDictionary<string, string> values)
		{
			if (id_apply == IntPtr.Zero)
				id_apply = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/util/Map;)Lu/aly/L;");

			// ToLocalJniHandle produces a Java map reference for the dictionary; it is deleted
			// once the call completes.
			var jniValues = JavaDictionary<string, string>.ToLocalJniHandle (values);
			ReportRecord result;
			if (GetType () == ThresholdType)
				result = Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallObjectMethod (Handle, id_apply, new JValue (jniValues)), JniHandleOwnership.TransferLocalRef);
			else
				result = Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/util/Map;)Lu/aly/L;"), new JValue (jniValues)), JniHandleOwnership.TransferLocalRef);
			// The returned object was already wrapped with TransferLocalRef, so only the argument
			// reference is still left to release here.
			JNIEnv.DeleteLocalRef (jniValues);
			return result;
		}

		static Delegate cb_seek;
		static Delegate GetA_JHandler ()
		{
			if (cb_seek == null)
				cb_seek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Seek);
			return cb_seek;
		}

		/// <summary>
		/// The Java long arrives as a C# long, so no narrowing takes place between the two sides.
		/// </summary>
		static IntPtr n_Seek (IntPtr jnienv, IntPtr native__this, long position)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Seek (position));
		}

		static IntPtr id_seek;
		/// <summary>
		/// Descriptor (J)Lu/aly/L;: the long-argument "a" overload; it differs from the Java method
		/// "b" with the same descriptor bound by Offset.
		/// </summary>
		[Register ("a", "(J)Lu/aly/L;", "GetA_JHandler")]
		public virtual ReportRecord Seek (long position)
		{
			if (id_seek == IntPtr.Zero)
				id_seek = JNIEnv.GetMethodID (class_ref, "a", "(J)Lu/aly/L;");

			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallObjectMethod (Handle, id_seek, new JValue (position)), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(J)Lu/aly/L;"), new JValue (position)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for the no-argument Java method "b", bound to Reset.
		/// </summary>
		static Delegate cb_reset;
		static Delegate GetBHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		/// <summary>
		/// Callback for a managed subclass that overrides Reset; Java reaches it through the method
		/// that the runtime registers.
		/// </summary>
		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}

		static IntPtr id_reset;
		/// <summary>
		/// Descriptor ()V on Java method "b", distinct from the (Z)V and (J) overloads of "b" bound
		/// below.
		/// </summary>
		[Register ("b", "()V", "GetBHandler")]
		public virtual void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "b", "()V");

			// The virtual call lets any Java subclass override of "b" run; the nonvirtual call
			// pins the ReportRecord Java body.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_reset);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		/// <summary>
		/// Delegate cache for the boolean overload of Java method "b", bound to SetActive.
		/// </summary>
		static Delegate cb_setActive;
		static Delegate GetB_ZHandler ()
		{
			if (cb_setActive == null)
				cb_setActive = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetActive);
			return cb_setActive;
		}

		static void n_SetActive (IntPtr jnienv, IntPtr native__this, bool value)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActive (value);
		}

		static IntPtr id_setActive;
		/// <summary>
		/// Descriptor (Z)V on method "b"; the same JNI shape as SetEnabled but on a different Java
		/// method name.
		/// </summary>
		[Register ("b", "(Z)V", "GetB_ZHandler")]
		public virtual void SetActive (bool value)
		{
			if (id_setActive == IntPtr.Zero)
				id_setActive = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setActive, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (value));
		}

		/// <summary>
		/// Delegate cache for the long-argument overload of "b", bound to Offset.
		/// </summary>
		static Delegate cb_offset;
		static Delegate GetB_JHandler ()
		{
			if (cb_offset == null)
				cb_offset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Offset);
			return cb_offset;
		}

		static IntPtr n_Offset (IntPtr jnienv, IntPtr native__this, long amount)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Offset (amount));
		}

		static IntPtr id_offset;
		/// <summary>
		/// Returns a wrapper for the Java object that method "b" returns; if Java returns the same
		/// object, GetObject finds its existing managed peer.
		/// </summary>
		[Register ("b", "(J)Lu/aly/L;", "GetB_JHandler")]
		public virtual ReportRecord Offset (long amount)
		{
			if (id_offset == IntPtr.Zero)
				id_offset = JNIEnv.GetMethodID (class_ref, "b", "(J)Lu/aly/L;");

			if (GetType () == ThresholdType)
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallObjectMethod (Handle, id_offset, new JValue (amount)), JniHandleOwnership.TransferLocalRef);
			else
				return Java.Lang.Object.GetObject<ReportRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(J)Lu/aly/L;"), new JValue (amount)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java method "c" with no arguments, bound to GetTimestamp.
		/// </summary>
		static Delegate cb_getTimestamp;
		static Delegate GetCHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimestamp);
			return cb_getTimestamp;
		}

		/// <summary>
		/// A primitive long result needs no reference handling, so the managed override's value is
		/// returned to Java as is.
		/// </summary>
		static long n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTimestamp ();
		}

		static IntPtr id_getTimestamp;
		/// <summary>
		/// Descriptor ()J: no arguments, returns a Java long mapped directly to C# long.
		/// </summary>
		[Register ("c", "()J", "GetCHandler")]
		public virtual long GetTimestamp ()
		{
			if (id_getTimestamp == IntPtr.Zero)
				id_getTimestamp = JNIEnv.GetMethodID (class_ref, "c", "()J");

			// CallLongMethod returns the primitive directly; no wrapper object or reference
			// cleanup is involved.
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_getTimestamp);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()J"));
		}

		/// <summary>
		/// Delegate cache for the boolean overload of Java method "c", bound to SetVisible.
		/// </summary>
		static Delegate cb_setVisible;
		static Delegate GetC_ZHandler ()
		{
			if (cb_setVisible == null)
				cb_setVisible = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetVisible);
			return cb_setVisible;
		}

		static void n_SetVisible (IntPtr jnienv, IntPtr native__this, bool value)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVisible (value);
		}

		static IntPtr id_setVisible;
		/// <summary>
		/// Descriptor (Z)V on method "c"; the earlier ()J method shares the Java name but not the
		/// signature.
		/// </summary>
		[Register ("c", "(Z)V", "GetC_ZHandler")]
		public virtual void SetVisible (bool value)
		{
			if (id_setVisible == IntPtr.Zero)
				id_setVisible = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setVisible, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), new JValue (value));
		}

		/// <summary>
		/// Delegate cache for Java method "d" with no arguments, bound to Start.
		/// </summary>
		static Delegate cb_start;
		static Delegate GetDHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}

		static IntPtr id_start;
		/// <summary>
		/// Descriptor ()V on method "d"; nothing passes in or out, so only the dispatch choice
		/// matters.
		/// </summary>
		[Register ("d", "()V", "GetDHandler")]
		public virtual void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "d", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_start);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
		}

		/// <summary>
		/// Delegate cache for the boolean overload of "d", bound to SetLocked.
		/// </summary>
		static Delegate cb_setLocked;
		static Delegate GetD_ZHandler ()
		{
			if (cb_setLocked == null)
				cb_setLocked = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLocked);
			return cb_setLocked;
		}

		static void n_SetLocked (IntPtr jnienv, IntPtr native__this, bool value)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLocked (value);
		}

		static IntPtr id_setLocked;
		/// <summary>
		/// Descriptor (Z)V on method "d", forwarding the bool unchanged through JValue.
		/// </summary>
		[Register ("d", "(Z)V", "GetD_ZHandler")]
		public virtual void SetLocked (bool value)
		{
			if (id_setLocked == IntPtr.Zero)
				id_setLocked = JNIEnv.GetMethodID (class_ref, "d", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setLocked, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "(Z)V"), new JValue (value));
		}

		/// <summary>
		/// Delegate cache for Java method "e" returning boolean, bound to IsReady.
		/// </summary>
		static Delegate cb_isReady;
		static Delegate GetEHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady ();
		}

		static IntPtr id_isReady;
		/// <summary>
		/// Descriptor ()Z: the Java boolean result arrives as a C# bool.
		/// </summary>
		[Register ("e", "()Z", "GetEHandler")]
		public virtual bool IsReady ()
		{
			if (id_isReady == IntPtr.Zero)
				id_isReady = JNIEnv.GetMethodID (class_ref, "e", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isReady);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

		/// <summary>
		/// Delegate cache for the boolean setter overload of "e", bound to SetReady.
		/// </summary>
		static Delegate cb_setReady;
		static Delegate GetE_ZHandler ()
		{
			if (cb_setReady == null)
				cb_setReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetReady);
			return cb_setReady;
		}

		static void n_SetReady (IntPtr jnienv, IntPtr native__this, bool value)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetReady (value);
		}

		static IntPtr id_setReady;
		/// <summary>
		/// Descriptor (Z)V on method "e", pairing with the ()Z overload bound by IsReady.
		/// </summary>
		[Register ("e", "(Z)V", "GetE_ZHandler")]
		public virtual void SetReady (bool value)
		{
			if (id_setReady == IntPtr.Zero)
				id_setReady = JNIEnv.GetMethodID (class_ref, "e", "(Z)V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setReady, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "(Z)V"), new JValue (value));
		}

		/// <summary>
		/// Delegate cache for Java method "f", bound to GetLabel.
		/// </summary>
		static Delegate cb_getLabel;
		static Delegate GetFHandler ()
		{
			if (cb_getLabel == null)
				cb_getLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
			return cb_getLabel;
		}

		static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed string goes back to Java as a new local string reference that the Java
			// caller then owns.
			return JNIEnv.NewString (__this.GetLabel ());
		}

		static IntPtr id_getLabel;
		/// <summary>
		/// Descriptor ()Ljava/lang/String;: returns a Java String copied into a .NET string.
		/// </summary>
		[Register ("f", "()Ljava/lang/String;", "GetFHandler")]
		public virtual string GetLabel ()
		{
			if (id_getLabel == IntPtr.Zero)
				id_getLabel = JNIEnv.GetMethodID (class_ref, "f", "()Ljava/lang/String;");

			// TransferLocalRef makes GetString release the returned local reference after copying
			// the characters, so nothing leaks per call.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLabel), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java method "h", bound to Flush.
		/// </summary>
		static Delegate cb_flush;
		static Delegate GetHHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Flush);
			return cb_flush;
		}

		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}

		static IntPtr id_flush;
		/// <summary>
		/// Descriptor ()V on method "h"; Java method "g" has no binding in this class.
		/// </summary>
		[Register ("h", "()V", "GetHHandler")]
		public virtual void Flush ()
		{
			if (id_flush == IntPtr.Zero)
				id_flush = JNIEnv.GetMethodID (class_ref, "h", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_flush);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java method "i", bound to IsEmpty.
		/// </summary>
		static Delegate cb_isEmpty;
		static Delegate GetIHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
			return cb_isEmpty;
		}

		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty ();
		}

		static IntPtr id_isEmpty;
		/// <summary>
		/// Descriptor ()Z on method "i"; the answer comes from the Java body or a managed override.
		/// </summary>
		[Register ("i", "()Z", "GetIHandler")]
		public virtual bool IsEmpty ()
		{
			if (id_isEmpty == IntPtr.Zero)
				id_isEmpty = JNIEnv.GetMethodID (class_ref, "i", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isEmpty);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java method "j", bound to GetCount.
		/// </summary>
		static Delegate cb_getCount;
		static Delegate GetJHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCount);
			return cb_getCount;
		}

		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetCount ();
		}

		static IntPtr id_getCount;
		/// <summary>
		/// Descriptor ()I: a Java int mapped to a 32-bit C# int without conversion.
		/// </summary>
		[Register ("j", "()I", "GetJHandler")]
		public virtual int GetCount ()
		{
			if (id_getCount == IntPtr.Zero)
				id_getCount = JNIEnv.GetMethodID (class_ref, "j", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getCount);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()I"));
		}

		/// <summary>
		/// Delegate cache for Java method "k", bound to GetProperties.
		/// </summary>
		static Delegate cb_getProperties;
		static Delegate GetKHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProperties);
			return cb_getProperties;
		}

		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed dictionary is converted to a Java map reference that the Java caller
			// receives as its local reference.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.GetProperties ());
		}

		static IntPtr id_getProperties;
		/// <summary>
		/// Descriptor ()Ljava/util/Map;: the returned Java map is exposed as IDictionary&lt;string,
		/// string&gt;.
		/// </summary>
		[Register ("k", "()Ljava/util/Map;", "GetKHandler")]
		public virtual IDictionary<string, string> GetProperties ()
		{
			if (id_getProperties == IntPtr.Zero)
				id_getProperties = JNIEnv.GetMethodID (class_ref, "k", "()Ljava/util/Map;");

			// FromJniHandle with TransferLocalRef takes ownership of the returned map reference,
			// so the wrapper, not this method, manages its release.
			if (GetType () == ThresholdType)
				return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef);
			else
				return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for Java method "l", bound to Process; its connector is named
		/// GetInvokeLHandler rather than following the letter pattern of the others.
		/// </summary>
		static Delegate cb_process;
		static Delegate GetInvokeLHandler ()
		{
			if (cb_process == null)
				cb_process = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Process);
			return cb_process;
		}

		static void n_Process (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Process ();
		}

		static IntPtr id_process;
		/// <summary>
		/// The connector name in this attribute must match GetInvokeLHandler exactly, or
		/// registration for a subclass override of Process cannot find it.
		/// </summary>
		[Register ("l", "()V", "GetInvokeLHandler")]
		public virtual void Process ()
		{
			if (id_process == IntPtr.Zero)
				id_process = JNIEnv.GetMethodID (class_ref, "l", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_process);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java method "m", bound to HasPending.
		/// </summary>
		static Delegate cb_hasPending;
		static Delegate GetMHandler ()
		{
			if (cb_hasPending == null)
				cb_hasPending = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPending);
			return cb_hasPending;
		}

		static bool n_HasPending (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPending ();
		}

		static IntPtr id_hasPending;
		/// <summary>
		/// Descriptor ()Z on method "m", following the same dispatch split as the other boolean
		/// getters.
		/// </summary>
		[Register ("m", "()Z", "GetMHandler")]
		public virtual bool HasPending ()
		{
			if (id_hasPending == IntPtr.Zero)
				id_hasPending = JNIEnv.GetMethodID (class_ref, "m", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_hasPending);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java method "n", bound to Measure.
		/// </summary>
		static Delegate cb_measure;
		static Delegate GetNHandler ()
		{
			if (cb_measure == null)
				cb_measure = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Measure);
			return cb_measure;
		}

		static long n_Measure (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Measure ();
		}

		static IntPtr id_measure;
		/// <summary>
		/// Descriptor ()J on method "n", returning a Java long like GetTimestamp does for "c".
		/// </summary>
		[Register ("n", "()J", "GetNHandler")]
		public virtual long Measure ()
		{
			if (id_measure == IntPtr.Zero)
				id_measure = JNIEnv.GetMethodID (class_ref, "n", "()J");

			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod (Handle, id_measure);
			else
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "n", "()J"));
		}

		/// <summary>
		/// Delegate cache for Java method "o", bound to Stop.
		/// </summary>
		static Delegate cb_stop;
		static Delegate GetOHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}

		static IntPtr id_stop;
		/// <summary>
		/// Descriptor ()V on method "o"; the call has no arguments and no result to convert.
		/// </summary>
		[Register ("o", "()V", "GetOHandler")]
		public virtual void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "o", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stop);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "o", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java method "p", bound to IsClosed.
		/// </summary>
		static Delegate cb_isClosed;
		static Delegate GetPHandler ()
		{
			if (cb_isClosed == null)
				cb_isClosed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsClosed);
			return cb_isClosed;
		}

		static bool n_IsClosed (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsClosed ();
		}

		static IntPtr id_isClosed;
		/// <summary>
		/// Descriptor ()Z on method "p"; the bool returns straight from the JNI call.
		/// </summary>
		[Register ("p", "()Z", "GetPHandler")]
		public virtual bool IsClosed ()
		{
			if (id_isClosed == IntPtr.Zero)
				id_isClosed = JNIEnv.GetMethodID (class_ref, "p", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isClosed);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "p", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java method "q", bound to GetPriority.
		/// </summary>
		static Delegate cb_getPriority;
		static Delegate GetQHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPriority);
			return cb_getPriority;
		}

		static int n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetPriority ();
		}

		static IntPtr id_getPriority;
		[Register ("q", "()I", "GetQHandler")]
		public virtual int GetPriority ()
		{
			if (id_getPriority == IntPtr.Zero)
				id_getPriority = JNIEnv.GetMethodID (class_ref, "q", "()I");

			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_getPriority);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "q", "()I"));
		}

		/// <summary>
		/// Delegate cache for Java method "r", bound to Refresh.
		/// </summary>
		static Delegate cb_refresh;
		static Delegate GetRHandler ()
		{
			if (cb_refresh == null)
				cb_refresh = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Refresh);
			return cb_refresh;
		}

		static void n_Refresh (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Refresh ();
		}

		static IntPtr id_refresh;
		/// <summary>
		/// Descriptor ()V on method "r", dispatched in the same way as Start and Stop.
		/// </summary>
		[Register ("r", "()V", "GetRHandler")]
		public virtual void Refresh ()
		{
			if (id_refresh == IntPtr.Zero)
				id_refresh = JNIEnv.GetMethodID (class_ref, "r", "()V");

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_refresh);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "r", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java method "s", bound to IsExpired.
		/// </summary>
		static Delegate cb_isExpired;
		static Delegate GetSHandler ()
		{
			if (cb_isExpired == null)
				cb_isExpired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExpired);
			return cb_isExpired;
		}

		static bool n_IsExpired (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsExpired ();
		}

		static IntPtr id_isExpired;
		/// <summary>
		/// Descriptor ()Z on method "s"; the bool result is returned unchanged.
		/// </summary>
		[Register ("s", "()Z", "GetSHandler")]
		public virtual bool IsExpired ()
		{
			if (id_isExpired == IntPtr.Zero)
				id_isExpired = JNIEnv.GetMethodID (class_ref, "s", "()Z");

			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isExpired);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "s", "()Z"));
		}

		/// <summary>
		/// Delegate cache for Java method "t", bound to Release.
		/// </summary>
		static Delegate cb_release;
		static Delegate GetTHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			ReportRecord __this = Java.Lang.Object.GetObject<ReportRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}

		static IntPtr id_release;
		/// <summary>
		/// Descriptor ()V on method "t"; this forwards to the Java method only and does not dispose
		/// the managed wrapper or its Handle.
		/// </summary>
		[Register ("t", "()V", "GetTHandler")]
		public virtual void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "t", "()V");

			// As in every method here, a subclass calling base.Release() reaches the Java body
			// through the nonvirtual branch rather than its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_release);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "t", "()V"));
		}
	}
}
