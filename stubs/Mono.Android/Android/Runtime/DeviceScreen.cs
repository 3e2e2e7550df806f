// Stand-in only (no Android counterpart): what the host shows beside the view tree. Toasts,
// dialogs, notifications, intents for other apps and SDK stand-ins' overlays record themselves
// here; stubs/Device prints and drains them after each command.
using System.Collections.Generic;

namespace Android.Runtime
{
    public static class DeviceScreen
    {
        static readonly List<string> pending = new List<string>();

        /// <summary>Records one event, e.g. Record("toast", "Saved").</summary>
        public static void Record(string kind, string text)
        {
            lock (pending) pending.Add("[" + kind + "] " + text);
        }

        /// <summary>The events recorded since the last call.</summary>
        public static List<string> Drain()
        {
            lock (pending) { var all = new List<string>(pending); pending.Clear(); return all; }
        }

        /// <summary>Text of an overlay that stays until dismissed (the HUD); null when none.</summary>
        public static string Overlay;

        /// <summary>Run by the Device's `back` while an overlay with a cancel callback shows.</summary>
        public static System.Action OverlayCancel;

        /// <summary>The buttons of the dialog showing now (text, what pressing it does); the
        /// Device's `dialog <text>` presses one. The dialog clears them when it closes.</summary>
        public static readonly List<KeyValuePair<string, System.Action>> DialogButtons =
            new List<KeyValuePair<string, System.Action>>();

        /// <summary>View roots shown over the activity (popup windows, dialogs with their own
        /// views): the Device prints them and finds ids in them too. Removed when dismissed.</summary>
        public static readonly List<object> Windows = new List<object>();
    }
}
