// Stand-in for the AndroidHUD library (AndHUD): a modal progress overlay. Its status text shows
// on the Device's screen (DeviceScreen.Overlay) until Dismiss; a cancel callback, when given,
// is what the Device's `back` runs while the overlay shows (DeviceScreen.OverlayCancel).
using System;
using Android.Content;
using Android.Runtime;

namespace AndroidHUD
{
    public enum MaskType
    {
        Black
    }

    public class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, Action cancelCallback = null)
        {
            DeviceScreen.Overlay = status ?? "";
            DeviceScreen.OverlayCancel = cancelCallback;
        }

        public void Dismiss(Context context)
        {
            DeviceScreen.Overlay = null;
            DeviceScreen.OverlayCancel = null;
        }
    }
}
