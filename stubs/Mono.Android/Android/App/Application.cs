// Stand-in for Android.App.Application (Mono.Android): the app's one Application object.
using System;
using Android.Runtime;

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        static Application current;

        internal Application() { current = this; }

        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base() { current = this; }

        /// <summary>The Application object; a plain one if the host made none yet.</summary>
        public static Android.Content.Context Context => current ?? new Application();

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }
    }
}
