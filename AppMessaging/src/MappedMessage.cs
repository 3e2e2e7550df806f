/*
 * Builds a Java u/aly/D object from a managed string and dictionary. Both arguments are first
 * turned into JNI local references, the two-argument constructor is run, and both references are
 * released afterwards. A managed subclass is created by type and signature string, while an exact
 * instance uses a constructor ID cached in a static field on first use. The class reference is
 * cached the same way.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace App.Messaging
{
    /// <summary>
    /// Binding for the Java class u.aly.D, whose constructor takes a string and a
    /// java.util.Map, exposed here as a generic dictionary.
    /// </summary>
    [Register("u/aly/D", DoNotGenerateAcw = true)]
    public class MappedMessage : Pipeline
    {
        /// <summary>
        /// Filled by FindClass the first time class_ref is read.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor_Ljava_lang_String_Ljava_util_Map_;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("u/aly/D", ref java_class_handle); }
        }

        /// <summary>
        /// Identifies the Java class this wrapper stands for, paired with ThresholdType.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(MappedMessage); }
        }

        /// <summary>
        /// Wraps an existing Java reference, and transfer sets ownership of that handle.
        /// </summary>
        protected MappedMessage(IntPtr javaReference, JniHandleOwnership transfer) : 
            base(javaReference, transfer) {}

        [Register(".ctor", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
        public MappedMessage(string p0, IDictionary<string, Java.Lang.Object> p1) : 
            base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set by the base constructor means the Java object exists, so
            // nothing more is created.
            if (Handle != IntPtr.Zero) return;
            var native_p0 = JNIEnv.NewString(p0);
            // Copies the dictionary into a Java map local reference, so Java receives the type
            // named in the constructor signature.
            var native_p1 = JavaDictionary<string, Java.Lang.Object>.ToLocalJniHandle(p1);

            // Subclasses go through their own type and signature string instead of the cached
            // constructor ID.
            if (GetType() != typeof(MappedMessage))
            {
                SetHandle(
                    JNIEnv.StartCreateInstance(GetType(), 
                                               "(Ljava/lang/String;Ljava/util/Map;)V", 
                                               new JValue(native_p0), new JValue(native_p1)), 
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, 
                                            "(Ljava/lang/String;Ljava/util/Map;)V", 
                                            new JValue(native_p0), new JValue(native_p1));
                // Both local references are released once the Java constructor has run.
                JNIEnv.DeleteLocalRef(native_p0); JNIEnv.DeleteLocalRef(native_p1); 
                return;
            }

            // Looked up only once; later constructions reuse the cached ID.
            if (id_ctor_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
                id_ctor_Ljava_lang_String_Ljava_util_Map_ = 
                    JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/String;Ljava/util/Map;)V");

            // Handle is set from StartCreateInstance before FinishCreateInstance runs the
            // constructor on it.
            SetHandle(
                JNIEnv.StartCreateInstance(class_ref, 
                                           id_ctor_Ljava_lang_String_Ljava_util_Map_, 
                                           new JValue(native_p0), new JValue(native_p1)), 
                JniHandleOwnership.TransferLocalRef);

            JNIEnv.FinishCreateInstance(Handle, class_ref, 
                                        id_ctor_Ljava_lang_String_Ljava_util_Map_, 
                                        new JValue(native_p0), new JValue(native_p1));

            // The Java object now holds whatever it needs from the arguments, so the local
            // references can be dropped.
            JNIEnv.DeleteLocalRef(native_p0);
            JNIEnv.DeleteLocalRef(native_p1);
        }
    }
}
