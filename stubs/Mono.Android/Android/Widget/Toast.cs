// Stand-in for Android's Android.Widget.Toast: Show records the text on the Device's screen.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text) { this.text = text; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public virtual void Show() => DeviceScreen.Record("toast", text);
    }
}
