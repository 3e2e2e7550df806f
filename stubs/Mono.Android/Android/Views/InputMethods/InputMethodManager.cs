// Stand-in for Android's Android.Views.InputMethods.InputMethodManager (Mono.Android): the soft
// keyboard of the host, which only remembers whether it is shown.
using System;
using Android.OS;

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0 }

    [Flags]
    public enum ShowFlags { Forced = 2 }

    public sealed class InputMethodManager : Java.Lang.Object
    {
        public bool IsShowing { get; private set; }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            bool was = IsShowing;
            IsShowing = false;
            return was;
        }

        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            view.RequestFocus();
            IsShowing = true;
            return true;
        }
    }
}
