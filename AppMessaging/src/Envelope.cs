/*
 * Lets managed code construct a Java object of class u/aly/C through three JNI constructor
 * signatures and call its Java method "a", which takes a boolean. Each constructor first returns
 * early if a handle is already attached. Otherwise it either builds the Java instance for a
 * managed subclass by type and signature string, or uses a constructor ID cached on the shared
 * class reference. Method IDs and the callback delegate live in static fields shared by all
 * instances and are filled lazily on first use. GetA_ZHandler and n_WithFlag_Z route Java calls of
 * "a" back into WithFlag, so a managed override is used.
 */
using System;
using Android.Runtime;

namespace App.Messaging
{
    /// <summary>
    /// Binding for the Java class u.aly.C, which can be created empty, from a
    /// message or from a cause.
    /// </summary>
    [Register("u/aly/C", DoNotGenerateAcw = true)]
    public class Envelope : JavaPeer
    {
        /// <summary>
        /// Filled by FindClass the first time class_ref is read and reused after that.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each ID stays IntPtr.Zero until its first lookup, and zero is what triggers the lookup.
        /// </summary>
        private static IntPtr id_ctor;
        private static IntPtr id_ctor_Ljava_lang_String_;
        private static IntPtr id_ctor_Ljava_lang_Throwable_;
        private static Delegate cb_a_Z;
        private static IntPtr id_a_Z;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("u/aly/C", ref java_class_handle); }
        }

        /// <summary>
        /// WithFlag compares GetType() with ThresholdType to choose a virtual or nonvirtual Java
        /// call on this class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(Envelope); }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether the wrapper takes ownership
        /// of that handle.
        /// </summary>
        protected Envelope(IntPtr javaReference, JniHandleOwnership transfer) : 
            base(javaReference, transfer) {}

        [Register(".ctor", "()V", "")]
        public Envelope() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle set by the base constructor means a Java object is already attached, and
            // making another would create a second Java instance.
            if (Handle != IntPtr.Zero) return;

            // A managed subclass is created through its own type and the signature string, not
            // through the cached u/aly/C constructor ID.
            if (GetType() != typeof(Envelope))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), 
                          JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V");
                return;
            }

            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");

            // StartCreateInstance allocates the object and FinishCreateInstance runs the
            // constructor, so Handle must be set between the two calls.
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor), 
                      JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public Envelope(string message) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero) return;
            // Created before the branch so both paths pass the same Java string, and each path
            // deletes it once construction has finished.
            var native_message = JNIEnv.NewString(message);

            if (GetType() != typeof(Envelope))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), 
                                               "(Ljava/lang/String;)V", 
                                               new JValue(native_message)), 
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, 
                                            "(Ljava/lang/String;)V", 
                                            new JValue(native_message));
                // The constructed object no longer needs this local reference, so it is freed
                // before returning.
                JNIEnv.DeleteLocalRef(native_message);
                return;
            }

            if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
                id_ctor_Ljava_lang_String_ = 
                    JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/String;)V");

            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, 
                                           id_ctor_Ljava_lang_String_, 
                                           new JValue(native_message)), 
                JniHandleOwnership.TransferLocalRef);

            JNIEnv.FinishCreateInstance(Handle, class_ref, 
                                        id_ctor_Ljava_lang_String_, 
                                        new JValue(native_message));

            JNIEnv.DeleteLocalRef(native_message);
        }

        [Register(".ctor", "(Ljava/lang/Throwable;)V", "")]
        public Envelope(Java.Lang.Throwable cause) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero) return;

            // The cause is passed directly as a JValue, so no local reference is created here and
            // none has to be deleted.
            if (GetType() != typeof(Envelope))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), 
                                               "(Ljava/lang/Throwable;)V", 
                                               new JValue(cause)), 
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, 
                                            "(Ljava/lang/Throwable;)V", 
                                            new JValue(cause));
                return;
            }

            if (id_ctor_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_ctor_Ljava_lang_Throwable_ = 
                    JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/Throwable;)V");

            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, 
                                           id_ctor_Ljava_lang_Throwable_, 
                                           new JValue(cause)), 
                JniHandleOwnership.TransferLocalRef);

            JNIEnv.FinishCreateInstance(Handle, class_ref, 
                                        id_ctor_Ljava_lang_Throwable_, 
                                        new JValue(cause));
        }

        /// <summary>
        /// Built once and cached; the Register attribute on WithFlag names this method as the
        /// handler for Java calls of "a".
        /// </summary>
        private static Delegate GetA_ZHandler()
        {
            if (cb_a_Z == null)
                cb_a_Z = JNINativeWrapper.CreateDelegate(
                    new Func<IntPtr, IntPtr, bool, IntPtr>(n_WithFlag_Z));
            return cb_a_Z;
        }

        /// <summary>
        /// Wraps native__this without taking ownership, runs WithFlag, and returns the result to
        /// Java as a new local JNI handle.
        /// </summary>
        private static IntPtr n_WithFlag_Z(IntPtr jnienv, IntPtr native__this, bool flag)
        {
            var self = Java.Lang.Object.GetObject<Envelope>(jnienv, native__this, 
                                                            JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.WithFlag(flag));
        }

        [Register("a", "(Z)Lu/aly/C;", "GetA_ZHandler")]
        public virtual Envelope WithFlag(bool flag)
        {
            if (id_a_Z == IntPtr.Zero)
                id_a_Z = JNIEnv.GetMethodID(class_ref, "a", "(Z)Lu/aly/C;");

            // With the exact type a virtual call lets Java dispatch normally. For a subclass, a
            // nonvirtual call on ThresholdClass runs the Java implementation instead of coming
            // back through the callback into the managed override.
            if (GetType() == ThresholdType)
            {
                // The wrapper takes ownership of the local reference returned by the call.
                return Java.Lang.Object.GetObject<Envelope>(
                    JNIEnv.CallObjectMethod(Handle, id_a_Z, new JValue(flag)), 
                    JniHandleOwnership.TransferLocalRef);
            }

            // This path looks up the method ID on every call rather than using id_a_Z.
            return Java.Lang.Object.GetObject<Envelope>(
                JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, 
                                                  JNIEnv.GetMethodID(ThresholdClass, "a", "(Z)Lu/aly/C;"), 
                                                  new JValue(flag)), 
                JniHandleOwnership.TransferLocalRef);
        }
    }
}
