// Stand-in for Android.App.Notification, NotificationManager and PendingIntent (Mono.Android):
// notifications go to the host's status bar (Android.Runtime.DeviceHost), where the Device
// shows them and can tap one, which sends its PendingIntent.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Flags]
    public enum NotificationDefaults { All = -1 }

    [Flags]
    public enum NotificationFlags { AutoCancel = 16 }

    [Flags]
    public enum PendingIntentFlags { UpdateCurrent = 0x8000000 }

    public class Notification : Java.Lang.Object
    {
        public Notification(int icon, string tickerText, long when) { TickerText = tickerText; }

        public string TickerText { get; }
        public NotificationDefaults Defaults { get; set; }
        public NotificationFlags Flags { get; set; }
        public string ContentTitle { get; private set; }
        public string ContentText { get; private set; }
        public PendingIntent ContentIntent { get; private set; }

        public virtual void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
        {
            ContentTitle = contentTitle;
            ContentText = contentText;
            ContentIntent = contentIntent;
        }

        /// <summary>Stand-in only: one line for the Device's screen.</summary>
        public string Describe() =>
            (ContentTitle ?? TickerText) + ": " + ContentText + (ContentIntent == null ? "" : "  -> " + ContentIntent.Intent.Describe());
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal NotificationManager() { }

        public virtual void Notify(int id, Notification notification) => DeviceHost.Notify(id, notification);

        public virtual void Cancel(int id) => DeviceHost.CancelNotification(id);

        public virtual void CancelAll() => DeviceHost.CancelNotification(null);
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        readonly Context context;

        PendingIntent(Context context, Intent intent) { this.context = context; Intent = intent; }

        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, intent);

        /// <summary>Starts the activity as the status bar does: in a new task.</summary>
        public void Send()
        {
            Intent.SetFlags(Intent.Flags | ActivityFlags.NewTask);
            DeviceHost.StartActivity(context, Intent, -1, null);
        }
    }
}
