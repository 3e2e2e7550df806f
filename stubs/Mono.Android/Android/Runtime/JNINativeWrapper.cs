// Stand-in for Android.Runtime.JNINativeWrapper (Mono.Android): there is no JVM to register native
// callbacks with, so the delegate is handed back as it is (JNIEnv.CallFromJava invokes it).
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }
}
