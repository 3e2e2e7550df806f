/*
 * Wraps the Java class u/aly/Q so managed code can create its instances and call its methods
 * through JNI, and so Java can call back into managed subclasses that override them. Each Java
 * method has a cached method ID, a public virtual wrapper that makes the JNI call, and a static
 * Native handler whose delegate the Register attribute names as its connector. Wrappers call
 * virtually when the runtime type is exactly TimedRecord and non-virtually on ThresholdClass for
 * subclasses. Java strings are local references, created and deleted around each call, and
 * ownership of each returned object reference passes to its wrapper.
 */
using System;
using Android.Runtime;

namespace App.Messaging {

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='Q']"
	[global::Android.Runtime.Register ("u/aly/Q", DoNotGenerateAcw=true)]
	public class TimedRecord : global::Java.Lang.Object, global::Java.IO.ISerializable, global::Java.Lang.ICloneable {

		/// <summary>
		/// Holds the JNI class reference. It is filled on the first read of class_ref and reused
		/// after that, and it hides the base class field of the same name so this type keeps its
		/// own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Looks up u/aly/Q by its JNI name. FindClass stores the result in java_class_handle
		/// through the ref argument, so only the first access pays for the lookup. Every method ID
		/// below is resolved against this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/Q", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that marks the boundary between Java code and managed overrides.
		/// The non-virtual branch of every method wrapper below calls the Java implementation on
		/// this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper compares GetType() with this value. Equal means a plain TimedRecord, which
		/// gets an ordinary virtual JNI call. A managed subclass has a different runtime type and
		/// takes the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TimedRecord); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The runtime uses it when
		/// GetObject meets a Java reference that has no managed peer yet, and transfer says whether
		/// the new wrapper takes ownership of that reference.
		/// </summary>
		protected TimedRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor. It is looked up once, on the first plain
		/// TimedRecord construction, and reused for every later instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='Q']/constructor[@name='Q' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TimedRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base constructor means the Java object exists and is
			// bound, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java counterpart, not of u/aly/Q
			// itself. For that reason the instance is created from GetType() and the signature ()V
			// rather than from the cached constructor ID.
			if (GetType () != typeof (TimedRecord)) {
				// Allocation and the constructor call are separate steps, so this wrapper holds
				// the handle before the Java constructor body runs. TransferLocalRef hands the new
				// local reference to the wrapper, which then owns it.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"), 
						JniHandleOwnership.TransferLocalRef);
				// Runs the ()V constructor on the object that was just allocated. After this call
				// the instance is fully initialized.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Plain TimedRecord path. The constructor ID is resolved against class_ref on first
			// use and cached in id_ctor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// Same two-step creation as the subclass branch, but it targets u/aly/Q directly
			// through the cached constructor ID.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor), 
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Cached ID of the constructor that takes another u/aly/Q instance, matching the signature
		/// (Lu/aly/Q;)V.
		/// </summary>
		static IntPtr id_ctor_Lu_aly_Q_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='Q']/constructor[@name='Q' and count(parameter)=1 and parameter[1][@type='u.aly.Q']]"
		[Register (".ctor", "(Lu/aly/Q;)V", "")]
		public unsafe TimedRecord (global::App.Messaging.TimedRecord other) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the default constructor: an existing handle means the Java object
			// is already bound.
			if (Handle != IntPtr.Zero)
				return;

			// In both branches the other record goes across as a JValue holding its Java
			// reference. The Java constructor therefore receives the underlying Java object, not
			// the managed wrapper.
			if (GetType () != typeof (TimedRecord)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/Q;)V", new JValue (other)), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/Q;)V", new JValue (other));
				return;
			}

			// Resolved once, and only on the plain TimedRecord path. The subclass branch selects
			// its constructor by signature string instead.
			if (id_ctor_Lu_aly_Q_ == IntPtr.Zero)
				id_ctor_Lu_aly_Q_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/Q;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lu_aly_Q_, new JValue (other)), 
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lu_aly_Q_, new JValue (other));
		}

		/// <summary>
		/// Cached ID of the constructor that takes two Java strings and a 64-bit long, matching the
		/// signature (Ljava/lang/String;Ljava/lang/String;J)V.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_J;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='Q']/constructor[@name='Q' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;J)V", "")]
		public unsafe TimedRecord (string name, string key, long timestamp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both managed strings become Java strings before the branch, because either branch
			// needs them. Each one is a local reference that this constructor must delete itself.
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_key = JNIEnv.NewString (key);
			// The long timestamp goes across by value as J, so it has no reference to free, unlike
			// the two strings.
			if (GetType () != typeof (TimedRecord)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;J)V", new JValue (native_name), new JValue (native_key), new JValue (timestamp)), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;J)V", new JValue (native_name), new JValue (native_key), new JValue (timestamp));
				// The string references are deleted only after FinishCreateInstance, because the
				// Java constructor reads them during that call. This branch returns early, so it
				// must free them here.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_key);
				return;
			}

			if (id_ctor_Ljava_lang_String_Ljava_lang_String_J == IntPtr.Zero)
				id_ctor_Ljava_lang_String_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;J)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_J, new JValue (native_name), new JValue (native_key), new JValue (timestamp)), 
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_J, new JValue (native_name), new JValue (native_key), new JValue (timestamp));
			// Same release for the plain branch, and again only after the constructor has run.
			JNIEnv.DeleteLocalRef (native_name);
			JNIEnv.DeleteLocalRef (native_key);
		}

		/// <summary>
		/// The callback delegate is kept in a static field so it stays referenced for as long as
		/// Java may call through it. The method ID beside it caches the lookup for the CreateCopy
		/// wrapper.
		/// </summary>
		static Delegate createCopyCallback;
		static IntPtr createCopyId;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CreateCopy. It is reached through that name
		/// rather than called from C#. The first call builds the delegate with
		/// JNINativeWrapper.CreateDelegate, and later calls return the same instance.
		/// </summary>
		static Delegate GetCreateCopyHandler ()
		{
			if (createCopyCallback == null)
				createCopyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeCreateCopy);
			return createCopyCallback;
		}

		/// <summary>
		/// Entry point for Java when a managed subclass overrides CreateCopy. Java owns the this
		/// pointer, hence DoNotTransfer. The managed result goes back to Java as a new local
		/// reference, which Java then owns.
		/// </summary>
		static IntPtr NativeCreateCopy (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the returned managed wrapper into a JNI reference that Java
			// can use after this method returns.
			return JNIEnv.ToLocalJniHandle (__this.CreateCopy ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Lu/aly/Q;", "GetCreateCopyHandler")]
		public virtual unsafe global::App.Messaging.TimedRecord CreateCopy ()
		{
			// The method ID is resolved once. The Java name a belongs to four overloads in this
			// class, and only the signature ()Lu/aly/Q; separates this one from (Z)V,
			// (Ljava/lang/String;)Lu/aly/Q; and (J)Lu/aly/Q;.
			if (createCopyId == IntPtr.Zero)
				createCopyId = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/Q;");
			// For the exact type, a virtual call lets Java dispatch normally. For a subclass, a
			// virtual call would come back to the managed override through the registered
			// callback, so the Java code on ThresholdClass is called non-virtually. That branch
			// looks up its method ID on every call. GetObject takes ownership of the returned
			// local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallObjectMethod (Handle, createCopyId), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/Q;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate setEnabledCallback;
		static IntPtr setEnabledId;
#pragma warning disable 0169
		static Delegate GetSetEnabledHandler ()
		{
			if (setEnabledCallback == null)
				setEnabledCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetEnabled);
			return setEnabledCallback;
		}

		/// <summary>
		/// Java passes the boolean argument straight through. A Z parameter needs no conversion and
		/// no reference cleanup.
		/// </summary>
		static void NativeSetEnabled (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEnabled (value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='a' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("a", "(Z)V", "GetSetEnabledHandler")]
		public virtual unsafe void SetEnabled (bool value)
		{
			// Resolves the overload of a with signature (Z)V. The boolean travels as a JValue, and
			// the call returns nothing.
			if (setEnabledId == IntPtr.Zero)
				setEnabledId = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setEnabledId, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), new JValue (value));
		}

		static Delegate withNameCallback;
		static IntPtr withNameId;
#pragma warning disable 0169
		static Delegate GetWithNameHandler ()
		{
			if (withNameCallback == null)
				withNameCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeWithName);
			return withNameCallback;
		}

		/// <summary>
		/// The incoming string reference belongs to Java. GetString therefore copies it with
		/// DoNotTransfer and leaves its deletion to the caller.
		/// </summary>
		static IntPtr NativeWithName (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The managed result goes back to Java as a fresh local reference that Java owns from
			// here on.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithName (value));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)Lu/aly/Q;", "GetWithNameHandler")]
		public virtual unsafe global::App.Messaging.TimedRecord WithName (string value)
		{
			// Resolves the overload of a with signature (Ljava/lang/String;)Lu/aly/Q;.
			if (withNameId == IntPtr.Zero)
				withNameId = JNIEnv.GetMethodID (class_ref, "a", "(Ljava/lang/String;)Lu/aly/Q;");
			// The string is converted before the branch so both paths share one Java string. The
			// result is held in __ret so the reference can be freed before the method returns.
			IntPtr native_value = JNIEnv.NewString (value);
			global::App.Messaging.TimedRecord __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallObjectMethod (Handle, withNameId, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Ljava/lang/String;)Lu/aly/Q;"), new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
			// Freed only after the JNI call has returned, since Java reads the string during the
			// call.
			JNIEnv.DeleteLocalRef (native_value);
			return __ret;
		}

		static Delegate withTimestampCallback;
		static IntPtr withTimestampId;
#pragma warning disable 0169
		static Delegate GetWithTimestampHandler ()
		{
			if (withTimestampCallback == null)
				withTimestampCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) NativeWithTimestamp);
			return withTimestampCallback;
		}

		/// <summary>
		/// The 64-bit value arrives unchanged as a Java long.
		/// </summary>
		static IntPtr NativeWithTimestamp (IntPtr jnienv, IntPtr native__this, long value)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithTimestamp (value));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='a' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("a", "(J)Lu/aly/Q;", "GetWithTimestampHandler")]
		public virtual unsafe global::App.Messaging.TimedRecord WithTimestamp (long value)
		{
			// Resolves the overload of a with signature (J)Lu/aly/Q;. The long goes across by
			// value, so unlike WithName there is no reference to delete.
			if (withTimestampId == IntPtr.Zero)
				withTimestampId = JNIEnv.GetMethodID (class_ref, "a", "(J)Lu/aly/Q;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallObjectMethod (Handle, withTimestampId, new JValue (value)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(J)Lu/aly/Q;"), new JValue (value)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate flushCallback;
		static IntPtr flushId;
#pragma warning disable 0169
		static Delegate GetFlushHandler ()
		{
			if (flushCallback == null)
				flushCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeFlush);
			return flushCallback;
		}

		static void NativeFlush (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java this pointer without taking ownership of it,
			// then runs the managed override.
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "GetFlushHandler")]
		public virtual unsafe void Flush ()
		{
			// Java name b with signature ()V. The names b and c each belong to three overloads in
			// this class, told apart only by their signatures.
			if (flushId == IntPtr.Zero)
				flushId = JNIEnv.GetMethodID (class_ref, "b", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, flushId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
		}

		static Delegate setActiveCallback;
		static IntPtr setActiveId;
#pragma warning disable 0169
		static Delegate GetSetActiveHandler ()
		{
			if (setActiveCallback == null)
				setActiveCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetActive);
			return setActiveCallback;
		}

		static void NativeSetActive (IntPtr jnienv, IntPtr native__this, bool value)
		{
			// The boolean comes through unchanged. The handler only finds the peer and forwards
			// the value.
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetActive (value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='b' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("b", "(Z)V", "GetSetActiveHandler")]
		public virtual unsafe void SetActive (bool value)
		{
			// Resolves the overload of b with signature (Z)V. Its shape matches SetEnabled, and
			// only the Java method name differs.
			if (setActiveId == IntPtr.Zero)
				setActiveId = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setActiveId, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), new JValue (value));
		}

		static Delegate withKeyCallback;
		static IntPtr withKeyId;
#pragma warning disable 0169
		static Delegate GetWithKeyHandler ()
		{
			if (withKeyCallback == null)
				withKeyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeWithKey);
			return withKeyCallback;
		}

		static IntPtr NativeWithKey (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string handling as NativeWithName: the argument is copied without taking over
			// Java's reference.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithKey (value));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("b", "(Ljava/lang/String;)Lu/aly/Q;", "GetWithKeyHandler")]
		public virtual unsafe global::App.Messaging.TimedRecord WithKey (string value)
		{
			// Resolves the overload of b with signature (Ljava/lang/String;)Lu/aly/Q;. It creates
			// the Java string, makes the call, then deletes the local reference, as WithName does.
			if (withKeyId == IntPtr.Zero)
				withKeyId = JNIEnv.GetMethodID (class_ref, "b", "(Ljava/lang/String;)Lu/aly/Q;");
			IntPtr native_value = JNIEnv.NewString (value);
			global::App.Messaging.TimedRecord __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallObjectMethod (Handle, withKeyId, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Ljava/lang/String;)Lu/aly/Q;"), new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_value);
			return __ret;
		}

		static Delegate getNameCallback;
		static IntPtr getNameId;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (getNameCallback == null)
				getNameCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetName);
			return getNameCallback;
		}

		/// <summary>
		/// Returning a string to Java needs a Java string. NewString creates a local reference that
		/// Java owns once this method returns.
		/// </summary>
		static IntPtr NativeGetName (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetName ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Ljava/lang/String;", "GetGetNameHandler")]
		public virtual unsafe string GetName ()
		{
			// Java name c with signature ()Ljava/lang/String;. GetString with TransferLocalRef
			// copies the returned Java string into a managed string and releases the local
			// reference in one step.
			if (getNameId == IntPtr.Zero)
				getNameId = JNIEnv.GetMethodID (class_ref, "c", "()Ljava/lang/String;");
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, getNameId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate setFlagCallback;
		static IntPtr setFlagId;
#pragma warning disable 0169
		static Delegate GetSetFlagHandler ()
		{
			if (setFlagCallback == null)
				setFlagCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetFlag);
			return setFlagCallback;
		}

		static void NativeSetFlag (IntPtr jnienv, IntPtr native__this, bool value)
		{
			// The boolean is forwarded to the managed override unchanged.
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFlag (value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='c' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("c", "(Z)V", "GetSetFlagHandler")]
		public virtual unsafe void SetFlag (bool value)
		{
			// Resolves the overload of c with signature (Z)V.
			if (setFlagId == IntPtr.Zero)
				setFlagId = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setFlagId, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), new JValue (value));
		}

		static Delegate withLabelCallback;
		static IntPtr withLabelId;
#pragma warning disable 0169
		static Delegate GetWithLabelHandler ()
		{
			if (withLabelCallback == null)
				withLabelCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) NativeWithLabel);
			return withLabelCallback;
		}

		static IntPtr NativeWithLabel (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string argument without taking over its reference. The caller keeps
			// ownership and deletes it.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.WithLabel (value));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='c' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("c", "(Ljava/lang/String;)Lu/aly/Q;", "GetWithLabelHandler")]
		public virtual unsafe global::App.Messaging.TimedRecord WithLabel (string value)
		{
			// Resolves the overload of c with signature (Ljava/lang/String;)Lu/aly/Q;. On both
			// paths the local string reference is deleted after the call.
			if (withLabelId == IntPtr.Zero)
				withLabelId = JNIEnv.GetMethodID (class_ref, "c", "(Ljava/lang/String;)Lu/aly/Q;");
			IntPtr native_value = JNIEnv.NewString (value);
			global::App.Messaging.TimedRecord __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallObjectMethod (Handle, withLabelId, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Ljava/lang/String;)Lu/aly/Q;"), new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_value);
			return __ret;
		}

		static Delegate resetCallback;
		static IntPtr resetId;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (resetCallback == null)
				resetCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeReset);
			return resetCallback;
		}

		static void NativeReset (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			// Java name d with signature ()V. The name d also has a (Z)V overload, which
			// SetRunning binds.
			if (resetId == IntPtr.Zero)
				resetId = JNIEnv.GetMethodID (class_ref, "d", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, resetId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
		}

		static Delegate setRunningCallback;
		static IntPtr setRunningId;
#pragma warning disable 0169
		static Delegate GetSetRunningHandler ()
		{
			if (setRunningCallback == null)
				setRunningCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) NativeSetRunning);
			return setRunningCallback;
		}

		static void NativeSetRunning (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRunning (value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='d' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("d", "(Z)V", "GetSetRunningHandler")]
		public virtual unsafe void SetRunning (bool value)
		{
			// Resolves the overload of d with signature (Z)V.
			if (setRunningId == IntPtr.Zero)
				setRunningId = JNIEnv.GetMethodID (class_ref, "d", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, setRunningId, new JValue (value));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "(Z)V"), new JValue (value));
		}

		static Delegate isEmptyCallback;
		static IntPtr isEmptyId;
#pragma warning disable 0169
		static Delegate GetIsEmptyHandler ()
		{
			if (isEmptyCallback == null)
				isEmptyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsEmpty);
			return isEmptyCallback;
		}

		/// <summary>
		/// A Z result comes back as a managed bool and goes to Java directly, with no reference to
		/// manage.
		/// </summary>
		static bool NativeIsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()Z", "GetIsEmptyHandler")]
		public virtual unsafe bool IsEmpty ()
		{
			// Java name e with signature ()Z. CallBooleanMethod returns the Java boolean as a
			// managed bool.
			if (isEmptyId == IntPtr.Zero)
				isEmptyId = JNIEnv.GetMethodID (class_ref, "e", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isEmptyId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

		static Delegate getIdCallback;
		static IntPtr getIdId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (getIdCallback == null)
				getIdCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetId);
			return getIdCallback;
		}

		static IntPtr NativeGetId (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string goes back to Java as a new local reference created by NewString.
			return JNIEnv.NewString (__this.GetId ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='f' and count(parameter)=0]"
		[Register ("f", "()Ljava/lang/String;", "GetGetIdHandler")]
		public virtual unsafe string GetId ()
		{
			// Java name f. The string result is copied and its local reference released, as in
			// GetName.
			if (getIdId == IntPtr.Zero)
				getIdId = JNIEnv.GetMethodID (class_ref, "f", "()Ljava/lang/String;");
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, getIdId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate startCallback;
		static IntPtr startId;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (startCallback == null)
				startCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeStart);
			return startCallback;
		}

		static void NativeStart (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='h' and count(parameter)=0]"
		[Register ("h", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			// Java name h with signature ()V. It takes no arguments and returns nothing, so no
			// values need converting.
			if (startId == IntPtr.Zero)
				startId = JNIEnv.GetMethodID (class_ref, "h", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, startId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()V"));
		}

		static Delegate isReadyCallback;
		static IntPtr isReadyId;
#pragma warning disable 0169
		static Delegate GetIsReadyHandler ()
		{
			if (isReadyCallback == null)
				isReadyCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsReady);
			return isReadyCallback;
		}

		static bool NativeIsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='i' and count(parameter)=0]"
		[Register ("i", "()Z", "GetIsReadyHandler")]
		public virtual unsafe bool IsReady ()
		{
			// Java name i with signature ()Z.
			if (isReadyId == IntPtr.Zero)
				isReadyId = JNIEnv.GetMethodID (class_ref, "i", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isReadyId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Z"));
		}

		static Delegate getSourceCallback;
		static IntPtr getSourceId;
#pragma warning disable 0169
		static Delegate GetGetSourceHandler ()
		{
			if (getSourceCallback == null)
				getSourceCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) NativeGetSource);
			return getSourceCallback;
		}

		static IntPtr NativeGetSource (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string return path as NativeGetName: NewString hands Java a reference that Java
			// owns.
			return JNIEnv.NewString (__this.GetSource ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='j' and count(parameter)=0]"
		[Register ("j", "()Ljava/lang/String;", "GetGetSourceHandler")]
		public virtual unsafe string GetSource ()
		{
			// Java name j. The returned string is handled as in GetName and GetId.
			if (getSourceId == IntPtr.Zero)
				getSourceId = JNIEnv.GetMethodID (class_ref, "j", "()Ljava/lang/String;");
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, getSourceId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate stopCallback;
		static IntPtr stopId;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (stopCallback == null)
				stopCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeStop);
			return stopCallback;
		}

		static void NativeStop (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='k' and count(parameter)=0]"
		[Register ("k", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			// Java name k with signature ()V.
			if (stopId == IntPtr.Zero)
				stopId = JNIEnv.GetMethodID (class_ref, "k", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, stopId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()V"));
		}

		static Delegate isValidCallback;
		static IntPtr isValidId;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (isValidCallback == null)
				isValidCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeIsValid);
			return isValidCallback;
		}

		static bool NativeIsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='l' and count(parameter)=0]"
		[Register ("l", "()Z", "GetIsValidHandler")]
		public virtual unsafe bool IsValid ()
		{
			// Java name l with signature ()Z.
			if (isValidId == IntPtr.Zero)
				isValidId = JNIEnv.GetMethodID (class_ref, "l", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, isValidId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()Z"));
		}

		static Delegate getTimestampCallback;
		static IntPtr getTimestampId;
#pragma warning disable 0169
		static Delegate GetGetTimestampHandler ()
		{
			if (getTimestampCallback == null)
				getTimestampCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) NativeGetTimestamp);
			return getTimestampCallback;
		}

		/// <summary>
		/// The long result passes to Java unchanged.
		/// </summary>
		static long NativeGetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetTimestamp ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='m' and count(parameter)=0]"
		[Register ("m", "()J", "GetGetTimestampHandler")]
		public virtual unsafe long GetTimestamp ()
		{
			// Java name m with signature ()J. CallLongMethod returns the full 64-bit value, so
			// nothing is narrowed on the way back.
			if (getTimestampId == IntPtr.Zero)
				getTimestampId = JNIEnv.GetMethodID (class_ref, "m", "()J");
			if (GetType () == ThresholdType)
				return JNIEnv.CallLongMethod  (Handle, getTimestampId);
			else
				return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()J"));
		}

		static Delegate saveCallback;
		static IntPtr saveId;
#pragma warning disable 0169
		static Delegate GetSaveHandler ()
		{
			if (saveCallback == null)
				saveCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeSave);
			return saveCallback;
		}

		static void NativeSave (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Save ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='n' and count(parameter)=0]"
		[Register ("n", "()V", "GetSaveHandler")]
		public virtual unsafe void Save ()
		{
			// Java name n with signature ()V.
			if (saveId == IntPtr.Zero)
				saveId = JNIEnv.GetMethodID (class_ref, "n", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, saveId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "n", "()V"));
		}

		static Delegate hasDataCallback;
		static IntPtr hasDataId;
#pragma warning disable 0169
		static Delegate GetHasDataHandler ()
		{
			if (hasDataCallback == null)
				hasDataCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) NativeHasData);
			return hasDataCallback;
		}

		static bool NativeHasData (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='o' and count(parameter)=0]"
		[Register ("o", "()Z", "GetHasDataHandler")]
		public virtual unsafe bool HasData ()
		{
			// Java name o with signature ()Z.
			if (hasDataId == IntPtr.Zero)
				hasDataId = JNIEnv.GetMethodID (class_ref, "o", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, hasDataId);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "o", "()Z"));
		}

		static Delegate closeCallback;
		static IntPtr closeId;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (closeCallback == null)
				closeCallback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) NativeClose);
			return closeCallback;
		}

		static void NativeClose (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.TimedRecord __this = global::Java.Lang.Object.GetObject<global::App.Messaging.TimedRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='Q']/method[@name='p' and count(parameter)=0]"
		[Register ("p", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Java name p with signature ()V. Like the other wrappers, it caches its ID and makes
			// a non-virtual call only for subclasses.
			if (closeId == IntPtr.Zero)
				closeId = JNIEnv.GetMethodID (class_ref, "p", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, closeId);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "p", "()V"));
		}

	}
}
