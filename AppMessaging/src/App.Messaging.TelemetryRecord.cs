/*
 * Wraps an existing Java class so managed code can create its instances and call its methods
 * through JNI, and so managed subclasses can override those methods. Each bound method lazily
 * looks up a JNI method ID, caches it in a static field, and then calls Java either virtually or,
 * for subclasses, non-virtually on this Java class. Each method also has a static n_ callback and
 * a Get...Handler factory, named in its Register attribute, which the runtime uses to route Java
 * calls into managed overrides. The class and method-ID caches are static and shared by all
 * instances. Java objects returned from calls are wrapped, and the wrapper takes over their local
 * references.
 */
using System;

using Android.Runtime;

namespace App.Messaging
{
    /// <summary>
    /// DoNotGenerateAcw tells the build not to create a Java wrapper class for this type, because
    /// u/aly/W already exists on the Java side.
    /// </summary>
    [Register ("u/aly/W", DoNotGenerateAcw = true)]
    public class TelemetryRecord : Java.Lang.Object, Java.IO.ISerializable, Java.Lang.ICloneable
    {
        /// <summary>
        /// Holds the JNI class reference; it stays zero until class_ref is first read, when
        /// FindClass looks the class up and stores it here for every later call.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get { return JNIEnv.FindClass ("u/aly/W", ref java_class_handle); }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType are the boundary the dispatch checks use: when
        /// GetType() equals ThresholdType the object is a plain wrapper, otherwise it is a managed
        /// subclass and calls go non-virtually to this Java class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (TelemetryRecord); }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists; transfer says whether the
        /// wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected TelemetryRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// JNI ID of the no-argument Java constructor, looked up on the first construction of an
        /// exact TelemetryRecord and reused after that; an ID stays valid while the class is
        /// loaded.
        /// </summary>
        static IntPtr id_ctor;
        [Register (".ctor", "()V", "")]
        public TelemetryRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle here means the instance is already bound to a Java object, as when
            // Java code created it and the runtime is building the managed peer, so no second Java
            // object is made.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java instance is created from the subclass's own type so
            // that Java calls reach the managed overrides; StartCreateInstance allocates it, and
            // SetHandle must run before FinishCreateInstance because that step uses Handle.
            if (GetType () != typeof (TelemetryRecord)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // TransferLocalRef lets the wrapper take over the new local reference from
            // StartCreateInstance; FinishCreateInstance then runs <init> on that handle.
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
        }

        /// <summary>
        /// Constructor ID for the (DDJ)V signature: two doubles and then a long, and p0, p1 and p2
        /// are packed into args in that same order.
        /// </summary>
        static IntPtr id_ctor_DDJ;
        [Register (".ctor", "(DDJ)V", "")]
        public TelemetryRecord (double p0, double p1, long p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JValue[] args = new JValue [3];
            args [0] = new JValue (p0);
            args [1] = new JValue (p1);
            args [2] = new JValue (p2);

            // The same args array feeds both creation steps in either branch.
            if (GetType () != typeof (TelemetryRecord)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(DDJ)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(DDJ)V", args);
                return;
            }

            if (id_ctor_DDJ == IntPtr.Zero)
                id_ctor_DDJ = JNIEnv.GetMethodID (class_ref, "<init>", "(DDJ)V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_DDJ, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_DDJ, args);
        }

        /// <summary>
        /// ID of the Java constructor that takes another u/aly/W instance.
        /// </summary>
        static IntPtr id_ctor_record;
        [Register (".ctor", "(Lu/aly/W;)V", "")]
        public TelemetryRecord (TelemetryRecord p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JValue[] args = new JValue [1];
            // The JValue carries p0's Java reference, so the Java constructor receives the
            // underlying Java object rather than the managed wrapper.
            args [0] = new JValue (p0);

            if (GetType () != typeof (TelemetryRecord)) {
                SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lu/aly/W;)V", args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lu/aly/W;)V", args);
                return;
            }

            if (id_ctor_record == IntPtr.Zero)
                id_ctor_record = JNIEnv.GetMethodID (class_ref, "<init>", "(Lu/aly/W;)V");
            SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_record, args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_record, args);
        }

        /// <summary>
        /// Delegate for the Java-to-managed callback of GetPeer, built once by GetGetPeerHandler;
        /// the Register attribute on GetPeer names that factory, which the runtime calls when a
        /// managed subclass overrides GetPeer.
        /// </summary>
        static Delegate cb_getPeer;
        static Delegate GetGetPeerHandler ()
        {
            if (cb_getPeer == null)
                cb_getPeer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPeer);
            return cb_getPeer;
        }

        /// <summary>
        /// Runs when Java calls a() on an object that has a managed override: native__this is
        /// mapped to its managed peer without taking ownership, since the Java caller owns that
        /// reference, and the result goes back as a new local reference for Java to own.
        /// </summary>
        static IntPtr n_GetPeer (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetPeer ());
        }

        /// <summary>
        /// The Java overloads a(), a(Z), a(D) and a(J) share one name and differ only in JNI
        /// signature, so each managed method has its own ID field; editing a signature string
        /// selects a different Java method.
        /// </summary>
        static IntPtr id_getPeer;
        [Register ("a", "()Lu/aly/W;", "GetGetPeerHandler")]
        public virtual TelemetryRecord GetPeer ()
        {
            if (id_getPeer == IntPtr.Zero)
                id_getPeer = JNIEnv.GetMethodID (class_ref, "a", "()Lu/aly/W;");

            // An exact wrapper makes a normal virtual call. A subclass makes a non-virtual call on
            // the Java class, because a virtual call would be routed by Java back into the managed
            // override and recurse when that override calls base; this branch looks the ID up on
            // every call instead of using id_getPeer.
            if (GetType () == ThresholdType)
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallObjectMethod (Handle, id_getPeer), JniHandleOwnership.TransferLocalRef);
            else
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()Lu/aly/W;")), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_setFlag;
        static Delegate GetSetFlagHandler ()
        {
            if (cb_setFlag == null)
                cb_setFlag = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFlag);
            return cb_setFlag;
        }

        /// <summary>
        /// Void callbacks return nothing to Java; only object results need ToLocalJniHandle.
        /// </summary>
        static void n_SetFlag (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetFlag (p0);
        }

        static IntPtr id_setFlag;
        /// <summary>
        /// Z in the signature is a Java boolean; JValue(bool) converts the managed flag to it.
        /// </summary>
        [Register ("a", "(Z)V", "GetSetFlagHandler")]
        public virtual void SetFlag (bool p0)
        {
            if (id_setFlag == IntPtr.Zero)
                id_setFlag = JNIEnv.GetMethodID (class_ref, "a", "(Z)V");

            JValue[] args = new JValue [1];
            args [0] = new JValue (p0);

            // The non-virtual branch passes the same args array, so both paths send identical
            // arguments.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setFlag, args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Z)V"), args);
        }

        static Delegate cb_scale;
        static Delegate GetScaleHandler ()
        {
            if (cb_scale == null)
                cb_scale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_Scale);
            return cb_scale;
        }

        /// <summary>
        /// As in n_GetPeer, the Scale result becomes a local reference before it is returned; the
        /// double argument arrives from Java as it is.
        /// </summary>
        static IntPtr n_Scale (IntPtr jnienv, IntPtr native__this, double p0)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Scale (p0));
        }

        static IntPtr id_scale;
        /// <summary>
        /// a(D) returns a u/aly/W; the Java method decides which object that is, and the wrapper
        /// only reflects what Java returns.
        /// </summary>
        [Register ("a", "(D)Lu/aly/W;", "GetScaleHandler")]
        public virtual TelemetryRecord Scale (double p0)
        {
            if (id_scale == IntPtr.Zero)
                id_scale = JNIEnv.GetMethodID (class_ref, "a", "(D)Lu/aly/W;");

            JValue[] args = new JValue [1];
            args [0] = new JValue (p0);

            if (GetType () == ThresholdType)
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallObjectMethod (Handle, id_scale, args), JniHandleOwnership.TransferLocalRef);
            else
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(D)Lu/aly/W;"), args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_offset;
        static Delegate GetOffsetHandler ()
        {
            if (cb_offset == null)
                cb_offset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_Offset);
            return cb_offset;
        }

        /// <summary>
        /// p0 arrives as a Java long (J), which maps to a 64-bit managed long with no narrowing.
        /// </summary>
        static IntPtr n_Offset (IntPtr jnienv, IntPtr native__this, long p0)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Offset (p0));
        }

        static IntPtr id_offset;
        [Register ("a", "(J)Lu/aly/W;", "GetOffsetHandler")]
        public virtual TelemetryRecord Offset (long p0)
        {
            if (id_offset == IntPtr.Zero)
                id_offset = JNIEnv.GetMethodID (class_ref, "a", "(J)Lu/aly/W;");

            JValue[] args = new JValue [1];
            args [0] = new JValue (p0);

            if (GetType () == ThresholdType)
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallObjectMethod (Handle, id_offset, args), JniHandleOwnership.TransferLocalRef);
            else
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(J)Lu/aly/W;"), args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_reset;
        static Delegate GetResetHandler ()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
            return cb_reset;
        }

        /// <summary>
        /// Calls with no arguments, such as this one, use the CallVoidMethod overload that takes no
        /// args array.
        /// </summary>
        static void n_Reset (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Reset ();
        }

        static IntPtr id_reset;
        /// <summary>
        /// The Java name b is shared with b(Z) and b(D) below, and again only the signature tells
        /// them apart.
        /// </summary>
        [Register ("b", "()V", "GetResetHandler")]
        public virtual void Reset ()
        {
            if (id_reset == IntPtr.Zero)
                id_reset = JNIEnv.GetMethodID (class_ref, "b", "()V");

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_reset);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
        }

        static Delegate cb_setEnabled;
        static Delegate GetSetEnabledHandler ()
        {
            if (cb_setEnabled == null)
                cb_setEnabled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetEnabled);
            return cb_setEnabled;
        }

        static void n_SetEnabled (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetEnabled (p0);
        }

        static IntPtr id_setEnabled;
        [Register ("b", "(Z)V", "GetSetEnabledHandler")]
        public virtual void SetEnabled (bool p0)
        {
            if (id_setEnabled == IntPtr.Zero)
                id_setEnabled = JNIEnv.GetMethodID (class_ref, "b", "(Z)V");

            JValue[] args = new JValue [1];
            args [0] = new JValue (p0);

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setEnabled, args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(Z)V"), args);
        }

        static Delegate cb_multiply;
        static Delegate GetMultiplyHandler ()
        {
            if (cb_multiply == null)
                cb_multiply = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_Multiply);
            return cb_multiply;
        }

        /// <summary>
        /// Multiply mirrors Scale, taking a double and returning a wrapped u/aly/W, but it binds
        /// the Java method b(D) rather than a(D).
        /// </summary>
        static IntPtr n_Multiply (IntPtr jnienv, IntPtr native__this, double p0)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Multiply (p0));
        }

        static IntPtr id_multiply;
        [Register ("b", "(D)Lu/aly/W;", "GetMultiplyHandler")]
        public virtual TelemetryRecord Multiply (double p0)
        {
            if (id_multiply == IntPtr.Zero)
                id_multiply = JNIEnv.GetMethodID (class_ref, "b", "(D)Lu/aly/W;");

            JValue[] args = new JValue [1];
            args [0] = new JValue (p0);

            if (GetType () == ThresholdType)
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallObjectMethod (Handle, id_multiply, args), JniHandleOwnership.TransferLocalRef);
            else
                return Java.Lang.Object.GetObject<TelemetryRecord> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "(D)Lu/aly/W;"), args), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_readRatio;
        static Delegate GetReadRatioHandler ()
        {
            if (cb_readRatio == null)
                cb_readRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_ReadRatio);
            return cb_readRatio;
        }

        /// <summary>
        /// Primitive results such as this double go back to Java directly, with no handle
        /// conversion.
        /// </summary>
        static double n_ReadRatio (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReadRatio ();
        }

        static IntPtr id_readRatio;
        [Register ("c", "()D", "GetReadRatioHandler")]
        public virtual double ReadRatio ()
        {
            if (id_readRatio == IntPtr.Zero)
                id_readRatio = JNIEnv.GetMethodID (class_ref, "c", "()D");

            if (GetType () == ThresholdType)
                return JNIEnv.CallDoubleMethod (Handle, id_readRatio);
            else
                return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()D"));
        }

        static Delegate cb_setActive;
        static Delegate GetSetActiveHandler ()
        {
            if (cb_setActive == null)
                cb_setActive = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetActive);
            return cb_setActive;
        }

        static void n_SetActive (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetActive (p0);
        }

        static IntPtr id_setActive;
        /// <summary>
        /// c(Z) is a different Java method from c() above, even though both are named c.
        /// </summary>
        [Register ("c", "(Z)V", "GetSetActiveHandler")]
        public virtual void SetActive (bool p0)
        {
            if (id_setActive == IntPtr.Zero)
                id_setActive = JNIEnv.GetMethodID (class_ref, "c", "(Z)V");

            JValue[] args = new JValue [1];
            args [0] = new JValue (p0);

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_setActive, args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "(Z)V"), args);
        }

        static Delegate cb_flush;
        static Delegate GetFlushHandler ()
        {
            if (cb_flush == null)
                cb_flush = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Flush);
            return cb_flush;
        }

        static void n_Flush (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Flush ();
        }

        static IntPtr id_flush;
        /// <summary>
        /// Registered as the Java method d(), which takes no arguments and returns nothing.
        /// </summary>
        [Register ("d", "()V", "GetFlushHandler")]
        public virtual void Flush ()
        {
            if (id_flush == IntPtr.Zero)
                id_flush = JNIEnv.GetMethodID (class_ref, "d", "()V");

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_flush);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
        }

        static Delegate cb_isReady;
        static Delegate GetIsReadyHandler ()
        {
            if (cb_isReady == null)
                cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
            return cb_isReady;
        }

        static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsReady ();
        }

        static IntPtr id_isReady;
        /// <summary>
        /// CallBooleanMethod maps the Java Z result from e() to a managed bool unchanged.
        /// </summary>
        [Register ("e", "()Z", "GetIsReadyHandler")]
        public virtual bool IsReady ()
        {
            if (id_isReady == IntPtr.Zero)
                id_isReady = JNIEnv.GetMethodID (class_ref, "e", "()Z");

            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_isReady);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "e", "()Z"));
        }

        static Delegate cb_readTotal;
        static Delegate GetReadTotalHandler ()
        {
            if (cb_readTotal == null)
                cb_readTotal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_ReadTotal);
            return cb_readTotal;
        }

        static double n_ReadTotal (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReadTotal ();
        }

        static IntPtr id_readTotal;
        /// <summary>
        /// f() returns a Java double, read through CallDoubleMethod in the same way as ReadRatio's
        /// c().
        /// </summary>
        [Register ("f", "()D", "GetReadTotalHandler")]
        public virtual double ReadTotal ()
        {
            if (id_readTotal == IntPtr.Zero)
                id_readTotal = JNIEnv.GetMethodID (class_ref, "f", "()D");

            if (GetType () == ThresholdType)
                return JNIEnv.CallDoubleMethod (Handle, id_readTotal);
            else
                return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "f", "()D"));
        }

        static Delegate cb_start;
        static Delegate GetStartHandler ()
        {
            if (cb_start == null)
                cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
            return cb_start;
        }

        static void n_Start (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Start ();
        }

        static IntPtr id_start;
        /// <summary>
        /// Start binds h() and Stop further down binds k(); each is a separate Java method with its
        /// own cached ID.
        /// </summary>
        [Register ("h", "()V", "GetStartHandler")]
        public virtual void Start ()
        {
            if (id_start == IntPtr.Zero)
                id_start = JNIEnv.GetMethodID (class_ref, "h", "()V");

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_start);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "h", "()V"));
        }

        static Delegate cb_isRunning;
        static Delegate GetIsRunningHandler ()
        {
            if (cb_isRunning == null)
                cb_isRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRunning);
            return cb_isRunning;
        }

        static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsRunning ();
        }

        static IntPtr id_isRunning;
        [Register ("i", "()Z", "GetIsRunningHandler")]
        public virtual bool IsRunning ()
        {
            if (id_isRunning == IntPtr.Zero)
                id_isRunning = JNIEnv.GetMethodID (class_ref, "i", "()Z");

            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_isRunning);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "i", "()Z"));
        }

        /// <summary>
        /// This callback returns a managed long, which JNI passes back to Java as J.
        /// </summary>
        static Delegate cb_readTicks;
        static Delegate GetReadTicksHandler ()
        {
            if (cb_readTicks == null)
                cb_readTicks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_ReadTicks);
            return cb_readTicks;
        }

        static long n_ReadTicks (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ReadTicks ();
        }

        static IntPtr id_readTicks;
        /// <summary>
        /// j() is read with CallLongMethod, so the full 64-bit value reaches the caller.
        /// </summary>
        [Register ("j", "()J", "GetReadTicksHandler")]
        public virtual long ReadTicks ()
        {
            if (id_readTicks == IntPtr.Zero)
                id_readTicks = JNIEnv.GetMethodID (class_ref, "j", "()J");

            if (GetType () == ThresholdType)
                return JNIEnv.CallLongMethod (Handle, id_readTicks);
            else
                return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()J"));
        }

        static Delegate cb_stop;
        static Delegate GetStopHandler ()
        {
            if (cb_stop == null)
                cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
            return cb_stop;
        }

        static void n_Stop (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Stop ();
        }

        static IntPtr id_stop;
        [Register ("k", "()V", "GetStopHandler")]
        public virtual void Stop ()
        {
            if (id_stop == IntPtr.Zero)
                id_stop = JNIEnv.GetMethodID (class_ref, "k", "()V");

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_stop);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "k", "()V"));
        }

        static Delegate cb_isEmpty;
        static Delegate GetIsEmptyHandler ()
        {
            if (cb_isEmpty == null)
                cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
            return cb_isEmpty;
        }

        static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsEmpty ();
        }

        static IntPtr id_isEmpty;
        /// <summary>
        /// l() returns a boolean, read the same way as e() and i().
        /// </summary>
        [Register ("l", "()Z", "GetIsEmptyHandler")]
        public virtual bool IsEmpty ()
        {
            if (id_isEmpty == IntPtr.Zero)
                id_isEmpty = JNIEnv.GetMethodID (class_ref, "l", "()Z");

            if (GetType () == ThresholdType)
                return JNIEnv.CallBooleanMethod (Handle, id_isEmpty);
            else
                return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "l", "()Z"));
        }

        static Delegate cb_close;
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
            return cb_close;
        }

        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            TelemetryRecord __this = Java.Lang.Object.GetObject<TelemetryRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }

        static IntPtr id_close;
        /// <summary>
        /// m() is the last bound method; a managed subclass override that calls base reaches the
        /// Java implementation through the non-virtual branch, as for every other method.
        /// </summary>
        [Register ("m", "()V", "GetCloseHandler")]
        public virtual void Close ()
        {
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID (class_ref, "m", "()V");

            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle, id_close);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "m", "()V"));
        }
    }
}
