/*
 * Wraps Java classes for managed code over JNI. Each wrapper holds a Java object through Handle
 * and forwards constructors, methods and fields to the Java class named in its Register attribute.
 * SyncOptions is the base class, and its virtual methods can be overridden by managed subclasses.
 * ClassedSyncOptions and WrappedSyncOptions each add one Java field, and SyncRegistry holds a
 * byte, a SyncOptions and two static map methods. Class, method and field IDs are looked up on
 * first use and cached in static fields. Local references made for arguments are deleted after
 * each call, while references returned from Java pass to wrappers through TransferLocalRef.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace App.Messaging
{
	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aJ']"
	[global::Android.Runtime.Register ("u/aly/aJ", DoNotGenerateAcw=true)]
	internal class JavaBridgeBaseInvoker : global::App.Messaging.JavaBridgeBase {
		/// <summary>
		/// Cached JNI method IDs for the three Java methods this invoker calls. IntPtr.Zero means
		/// the ID has not been looked up yet. Each one is set on the first call of its method and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_a_Lu_aly_aG_;
		static IntPtr id_a_Lu_aly_aG_Ljava_lang_Object_;
		static IntPtr id_b_S;
		
		/// <summary>
		/// Wraps an existing Java object handle without creating a new Java object. transfer
		/// decides whether this wrapper takes over the passed reference or leaves it with the
		/// caller.
		/// </summary>
		public JavaBridgeBaseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type identifies this concrete wrapper as the type whose
		/// calls go straight to Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (JavaBridgeBaseInvoker); }
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aJ']/method[@name='a' and count(parameter)=1 and parameter[1][@type='u.aly.aG']]"
		[Register ("a", "(Lu/aly/aG;)Lu/aly/aT;", "GetA_Lu_aly_aG_Handler")]
		protected override global::App.Messaging.ByteShortRecord MapItem (global::Java.Lang.Object p0)
		{
			// Resolves the method ID once against class_ref with the exact JNI signature, one
			// object in and one object out. If the signature does not match the Java method, the
			// lookup fails.
			if (id_a_Lu_aly_aG_ == IntPtr.Zero)
				id_a_Lu_aly_aG_ = JNIEnv.GetMethodID (class_ref, "a", "(Lu/aly/aG;)Lu/aly/aT;");
			// p0 becomes a local JNI reference so it can be passed as a JValue. It is deleted only
			// after the call has returned and the result has been wrapped.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			// TransferLocalRef hands the local reference returned by Java to the new
			// ByteShortRecord wrapper, so this method does not delete it.
			global::App.Messaging.ByteShortRecord __ret = global::Java.Lang.Object.GetObject<global::App.Messaging.ByteShortRecord> (JNIEnv.CallObjectMethod  (Handle, id_a_Lu_aly_aG_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aJ']/method[@name='a' and count(parameter)=2 and parameter[1][@type='u.aly.aG'] and parameter[2][@type='java.lang.Object']]"
		[Register ("a", "(Lu/aly/aG;Ljava/lang/Object;)V", "GetA_Lu_aly_aG_Ljava_lang_Object_Handler")]
		protected override void ApplyItem (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
		{
			// Uses the same lazy lookup as MapItem but needs a separate ID, because the
			// two-argument Java overload has a different signature.
			if (id_a_Lu_aly_aG_Ljava_lang_Object_ == IntPtr.Zero)
				id_a_Lu_aly_aG_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "a", "(Lu/aly/aG;Ljava/lang/Object;)V");
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			// p1 goes straight into a JValue without a new local reference, so only native_p0
			// needs releasing afterwards.
			JNIEnv.CallVoidMethod  (Handle, id_a_Lu_aly_aG_Ljava_lang_Object_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aJ']/method[@name='b' and count(parameter)=1 and parameter[1][@type='short']]"
		[Register ("b", "(S)Lu/aly/aG;", "GetB_SHandler")]
		protected override global::Java.Lang.Object FetchItem (short p0)
		{
			// The Java parameter is a short (S), so p0 passes through unchanged for any value from
			// -32768 to 32767. The returned object is wrapped as a plain Java.Lang.Object that
			// owns the local reference.
			if (id_b_S == IntPtr.Zero)
				id_b_S = JNIEnv.GetMethodID (class_ref, "b", "(S)Lu/aly/aG;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_b_S, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aM']"
	[global::Android.Runtime.Register ("u/aly/aM", DoNotGenerateAcw=true)]
	public class SyncOptions : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Cached jclass for u/aly/aM. The new modifier hides the inherited field, so this class
		/// keeps its own cache, apart from the base class and from its subclasses.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on first access and returns the cached value
		/// afterwards. Every ID lookup inside SyncOptions, including those in inherited methods,
		/// resolves against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aM", ref java_class_handle);
			}
		}

		/// <summary>
		/// Subclasses override ThresholdClass and ThresholdType. The methods below compare them
		/// with GetType() to choose between a virtual and a nonvirtual JNI call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SyncOptions); }
		}

		/// <summary>
		/// Binds an already existing Java reference to a new managed wrapper. It creates no Java
		/// object.
		/// </summary>
		protected SyncOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_BLjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='aM']/constructor[@name='aM' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(BLjava/lang/String;)V", "")]
		public SyncOptions (sbyte p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this instance, so building
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is created before the branch because both paths pass it to the
			// constructor, and each path deletes it after FinishCreateInstance.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// A managed subclass needs a Java object of the Java type registered for that
			// subclass. The instance is therefore built from GetType() and the signature string,
			// not from the cached u/aly/aM constructor ID.
			if (GetType () != typeof (SyncOptions)) {
				// StartCreateInstance allocates the Java object and SetHandle binds it to this
				// wrapper before FinishCreateInstance runs the Java constructor. Any managed
				// override reached during construction therefore already finds this instance.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(BLjava/lang/String;)V", new JValue (p0), new JValue (native_p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(BLjava/lang/String;)V", new JValue (p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p1);
				return;
			}

			// The constructor ID is looked up once and reused by every later direct SyncOptions
			// construction with these arguments.
			if (id_ctor_BLjava_lang_String_ == IntPtr.Zero)
				id_ctor_BLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(BLjava/lang/String;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_BLjava_lang_String_, new JValue (p0), new JValue (native_p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_BLjava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_ctor_B;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='aM']/constructor[@name='aM' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register (".ctor", "(B)V", "")]
		public SyncOptions (sbyte p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Follows the same two paths as the string constructor, but the single byte argument
			// needs no local reference, so nothing is deleted.
			if (GetType () != typeof (SyncOptions)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(B)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(B)V", new JValue (p0));
				return;
			}

			if (id_ctor_B == IntPtr.Zero)
				id_ctor_B = JNIEnv.GetMethodID (class_ref, "<init>", "(B)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_B, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_B, new JValue (p0));
		}

		static IntPtr id_ctor_BZ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='aM']/constructor[@name='aM' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='boolean']]"
		[Register (".ctor", "(BZ)V", "")]
		public SyncOptions (sbyte p0, bool p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same construction flow as above. p1 is passed as a Java boolean (Z), matching the
			// (BZ)V signature.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (SyncOptions)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(BZ)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(BZ)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_BZ == IntPtr.Zero)
				id_ctor_BZ = JNIEnv.GetMethodID (class_ref, "<init>", "(BZ)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_BZ, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_BZ, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached delegate for Java method a. GetAHandler is named in IsEnabled's Register
		/// attribute, so Java calls on a managed subclass can reach n_IsEnabled.
		/// </summary>
		static Delegate cb_a;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is made once on first request and reused. CreateDelegate wraps n_IsEnabled
		/// so native code can invoke it.
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEnabled);
			return cb_a;
		}

		/// <summary>
		/// Runs when Java calls a() on an object whose managed type overrides IsEnabled.
		/// DoNotTransfer leaves the incoming reference with the Java caller.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SyncOptions __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabled ();
		}
#pragma warning restore 0169

		static IntPtr id_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aM']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()Z", "GetAHandler")]
		public virtual bool IsEnabled ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()Z");
			// When the runtime type is exactly ThresholdType, a plain virtual JNI call reaches the
			// Java implementation. For a managed subclass, a virtual call would dispatch back into
			// its override and recurse if that override calls base.IsEnabled(). So the
			// ThresholdClass implementation is called nonvirtually, and that branch looks up its
			// method ID on each call instead of using id_a.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_a);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Z"));
		}

		static Delegate cb_b;
#pragma warning disable 0169
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
			return cb_b;
		}

		/// <summary>
		/// Runs when Java calls b() on a managed override. The managed result becomes a new Java
		/// string, and its local reference is returned to the Java caller.
		/// </summary>
		static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SyncOptions __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetLabel ());
		}
#pragma warning restore 0169

		static IntPtr id_b;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aM']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()Ljava/lang/String;", "GetBHandler")]
		public virtual string GetLabel ()
		{
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()Ljava/lang/String;");
			// Uses the same virtual or nonvirtual choice as IsEnabled. With TransferLocalRef,
			// GetString takes the returned Java string reference after copying its text into a
			// managed string.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_b), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_c;
#pragma warning disable 0169
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_c;
		}

		/// <summary>
		/// Callback for Java method c, reached through GetCHandler when a managed subclass
		/// overrides IsReady.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SyncOptions __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady ();
		}
#pragma warning restore 0169

		static IntPtr id_c;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aM']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()Z", "GetCHandler")]
		public virtual bool IsReady ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()Z");
			// Same dispatch rule as IsEnabled, applied to Java method c with signature ()Z.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_c);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()Z"));
		}

		static Delegate cb_d;
#pragma warning disable 0169
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCompleted);
			return cb_d;
		}

		/// <summary>
		/// Callback for Java method d, reached through GetDHandler when a managed subclass
		/// overrides IsCompleted.
		/// </summary>
		static bool n_IsCompleted (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SyncOptions __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCompleted ();
		}
#pragma warning restore 0169

		static IntPtr id_d;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aM']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()Z", "GetDHandler")]
		public virtual bool IsCompleted ()
		{
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetMethodID (class_ref, "d", "()Z");
			// Same dispatch rule as IsEnabled, applied to Java method d.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_d);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()Z"));
		}

		static Delegate cb_e;
#pragma warning disable 0169
		static Delegate GetEHandler ()
		{
			if (cb_e == null)
				cb_e = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFailed);
			return cb_e;
		}

		/// <summary>
		/// Callback for Java method e, reached through GetEHandler when a managed subclass
		/// overrides IsFailed.
		/// </summary>
		static bool n_IsFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::App.Messaging.SyncOptions __this = global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFailed ();
		}
#pragma warning restore 0169

		static IntPtr id_e;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aM']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()Z", "GetEHandler")]
		public virtual bool IsFailed ()
		{
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetMethodID (class_ref, "e", "()Z");
			// Same dispatch rule as IsEnabled, applied to Java method e.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_e);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aK']"
	[global::Android.Runtime.Register ("u/aly/aK", DoNotGenerateAcw=true)]
	public class ClassedSyncOptions : global::App.Messaging.SyncOptions {
		/// <summary>
		/// Cached field ID for the Java field a of u/aly/aK, set on first access to TargetClass.
		/// </summary>
		static IntPtr a_jfieldId;

		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Hides SyncOptions.class_ref so members declared here resolve against u/aly/aK. Methods
		/// inherited from SyncOptions still look up their IDs through SyncOptions.class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aK", ref java_class_handle);
			}
		}

		/// <summary>
		/// For a managed subclass of this class, inherited methods call the u/aly/aK implementation
		/// nonvirtually. GetMethodID finds it there even when it is declared in u/aly/aM.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ClassedSyncOptions); }
		}

		protected ClassedSyncOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='u.aly']/class[@name='aK']/field[@name='a']"
		[Register ("a")]
		public global::Java.Lang.Class TargetClass {
			// Reads the Java field a, whose JNI type is java.lang.Class. GetObjectField returns a
			// local reference that the Class wrapper takes over through TransferLocalRef.
			get {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Ljava/lang/Class;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, a_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Ljava/lang/Class;");
				// The setter stores value through a temporary local reference and deletes it after
				// SetField. The Java field keeps its own reference to the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, a_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_ctor_BLjava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='aK']/constructor[@name='aK' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.Class']]"
		[Register (".ctor", "(BLjava/lang/Class;)V", "")]
		public ClassedSyncOptions (sbyte p0, global::Java.Lang.Class p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same two-path construction as SyncOptions. p1 passes by its existing
			// handle, so no local reference is made or deleted.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (ClassedSyncOptions)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(BLjava/lang/Class;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(BLjava/lang/Class;)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_BLjava_lang_Class_ == IntPtr.Zero)
				id_ctor_BLjava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(BLjava/lang/Class;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_BLjava_lang_Class_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_BLjava_lang_Class_, new JValue (p0), new JValue (p1));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aL']"
	[global::Android.Runtime.Register ("u/aly/aL", DoNotGenerateAcw=true)]
	public class SyncRegistry : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Field IDs for the Java fields b and c of u/aly/aL. Each is set on first access to
		/// Priority or Options.
		/// </summary>
		static IntPtr b_jfieldId;

		static IntPtr c_jfieldId;

		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aL", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SyncRegistry); }
		}

		protected SyncRegistry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='u.aly']/class[@name='aL']/field[@name='b']"
		[Register ("b")]
		public sbyte Priority {
			// Java byte maps to sbyte, so values range from -128 to 127. A stored byte with all
			// bits set, for example, reads as -1.
			get {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "B");
				return JNIEnv.GetByteField (Handle, b_jfieldId);
			}
			set {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "B");
				JNIEnv.SetField (Handle, b_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='u.aly']/class[@name='aL']/field[@name='c']"
		[Register ("c")]
		public global::App.Messaging.SyncOptions Options {
			// The Java field c holds an object of type u/aly/aM, returned here as a SyncOptions
			// wrapper that owns the local reference.
			get {
				if (c_jfieldId == IntPtr.Zero)
					c_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Lu/aly/aM;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, c_jfieldId);
				return global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (c_jfieldId == IntPtr.Zero)
					c_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Lu/aly/aM;");
				// value is passed through a local reference that is released right after the field
				// is written.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, c_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_BLu_aly_aM_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='aL']/constructor[@name='aL' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte'] and parameter[3][@type='u.aly.aM']]"
		[Register (".ctor", "(Ljava/lang/String;BLu/aly/aM;)V", "")]
		public SyncRegistry (string p0, sbyte p1, global::App.Messaging.SyncOptions p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor arguments follow the Java signature order: a string, a byte, then a
			// SyncOptions passed by its handle.
			if (Handle != IntPtr.Zero)
				return;

			// Only the string needs a local reference, and each branch deletes it after
			// FinishCreateInstance.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () != typeof (SyncRegistry)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;BLu/aly/aM;)V", new JValue (native_p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;BLu/aly/aM;)V", new JValue (native_p0), new JValue (p1), new JValue (p2));
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}

			if (id_ctor_Ljava_lang_String_BLu_aly_aM_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_BLu_aly_aM_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;BLu/aly/aM;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_BLu_aly_aM_, new JValue (native_p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_BLu_aly_aM_, new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_a_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aL']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("a", "(Ljava/lang/Class;)Ljava/util/Map;", "")]
		public static global::System.Collections.Generic.IDictionary<global::App.Messaging.IStatusSource, global::App.Messaging.SyncRegistry> FindAllByClass (global::Java.Lang.Class p0)
		{
			// This is a static Java method, so the ID comes from GetStaticMethodID and the call
			// uses class_ref with no instance. The returned java.util.Map is wrapped as a
			// dictionary from IStatusSource to SyncRegistry, and the wrapper takes over the local
			// reference.
			if (id_a_Ljava_lang_Class_ == IntPtr.Zero)
				id_a_Ljava_lang_Class_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/Class;)Ljava/util/Map;");
		
			global::System.Collections.Generic.IDictionary<global::App.Messaging.IStatusSource, global::App.Messaging.SyncRegistry> __ret = global::Android.Runtime.JavaDictionary<global::App.Messaging.IStatusSource, global::App.Messaging.SyncRegistry>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_a_Ljava_lang_Class_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_a_Ljava_lang_Class_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='u.aly']/class[@name='aL']/method[@name='a' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='java.util.Map&lt;u.aly.IAG, u.aly.aL&gt;']]"
		[Register ("a", "(Ljava/lang/Class;Ljava/util/Map;)V", "")]
		public static void SaveAllByClass (global::Java.Lang.Class p0, global::System.Collections.Generic.IDictionary<global::App.Messaging.IStatusSource, global::App.Messaging.SyncRegistry> p1)
		{
			// Passes a Class and a map to the static Java method a. This overload returns nothing,
			// so nothing is wrapped.
			if (id_a_Ljava_lang_Class_Ljava_util_Map_ == IntPtr.Zero)
				id_a_Ljava_lang_Class_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "a", "(Ljava/lang/Class;Ljava/util/Map;)V");
			// ToLocalJniHandle gives a local reference to a Java Map for p1. It is deleted once
			// the static call returns.
			IntPtr native_p1 = global::Android.Runtime.JavaDictionary<global::App.Messaging.IStatusSource, global::App.Messaging.SyncRegistry>.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_a_Ljava_lang_Class_Ljava_util_Map_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='u.aly']/class[@name='aN']"
	[global::Android.Runtime.Register ("u/aly/aN", DoNotGenerateAcw=true)]
	public class WrappedSyncOptions : global::App.Messaging.SyncOptions {
		/// <summary>
		/// Cached field ID for the Java field a of u/aly/aN, used by Inner.
		/// </summary>
		static IntPtr a_jfieldId;

		internal new static IntPtr java_class_handle;
		/// <summary>
		/// Hides SyncOptions.class_ref so Inner and the constructor resolve against u/aly/aN, as in
		/// ClassedSyncOptions.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("u/aly/aN", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WrappedSyncOptions); }
		}

		protected WrappedSyncOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath field reference: path="/api/package[@name='u.aly']/class[@name='aN']/field[@name='a']"
		[Register ("a")]
		public global::App.Messaging.SyncOptions Inner {
			// The Java field a has type u/aly/aM, so it can refer to any SyncOptions, including
			// another WrappedSyncOptions. The getter returns a wrapper that owns the local
			// reference.
			get {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Lu/aly/aM;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, a_jfieldId);
				return global::Java.Lang.Object.GetObject<global::App.Messaging.SyncOptions> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Lu/aly/aM;");
				// The same temporary local reference pattern as the other object setters: create,
				// store with SetField, delete.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetField (Handle, a_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_ctor_BLu_aly_aM_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='u.aly']/class[@name='aN']/constructor[@name='aN' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='u.aly.aM']]"
		[Register (".ctor", "(BLu/aly/aM;)V", "")]
		public WrappedSyncOptions (sbyte p0, global::App.Messaging.SyncOptions p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Uses the same two-path construction as SyncOptions. p1 passes by its handle as the
			// inner SyncOptions, so nothing needs deleting.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (WrappedSyncOptions)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(BLu/aly/aM;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(BLu/aly/aM;)V", new JValue (p0), new JValue (p1));
				return;
			}

			if (id_ctor_BLu_aly_aM_ == IntPtr.Zero)
				id_ctor_BLu_aly_aM_ = JNIEnv.GetMethodID (class_ref, "<init>", "(BLu/aly/aM;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_BLu_aly_aM_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_BLu_aly_aM_, new JValue (p0), new JValue (p1));
		}

	}
}
