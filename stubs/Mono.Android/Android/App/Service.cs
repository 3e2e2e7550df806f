// Stand-in for Android.App.Service and its enums (Mono.Android): started by Context.StartService
// through the host, which runs OnCreate once and OnStartCommand per start.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    [Flags]
    public enum StartCommandFlags { }

    public enum StartCommandResult { Sticky = 1 }

    public abstract class Service : Context
    {
        Notification foreground;

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnCreate() { }

        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) =>
            StartCommandResult.Sticky;

        public virtual void OnDestroy() { }

        public virtual void OnLowMemory() { }

        /// <summary>Shows the notification for as long as the service runs in the foreground. As on
        /// the platform, an id of 0 leaves the service in the background and shows nothing.</summary>
        public void StartForeground(int id, Notification notification)
        {
            if (id == 0) return;
            foreground = notification;
            DeviceHost.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification && foreground != null) DeviceHost.RemoveNotification(foreground);
            foreground = null;
        }
    }
}
