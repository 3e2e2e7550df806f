/*
 * Runs a started, unbound Android service that triggers a repository wakeup call each time it is
 * started. OnStartCommand posts a notification, promotes the service to foreground and calls
 * UserWakeupAsync. It returns Sticky so that the system recreates the service. OnDestroy calls
 * RunService to start the service again.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;

namespace DrariVio.Services
{
    [Service(
        Enabled = true,
        Exported = false,
        Label = "@string/BackgroundService",
        Icon = "@drawable/Icon")]
    public class BackgroundService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            // A null binder means binding yields no interface, so the service is driven only
            // through StartService.
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Notification notif = new Notification(Resource.Drawable.Icon,
                Application.Context.GetText(Resource.String.BackgroundService), Java.Lang.JavaSystem.CurrentTimeMillis());

            var intent2 = new Intent(this, typeof(Activities.HomeActivity));
            PendingIntent contentIntent = PendingIntent.GetActivity(this, 0, intent2,
                PendingIntentFlags.UpdateCurrent);

            notif.SetLatestEventInfo(this, "uploadservice", "请保持程序在后台运行", contentIntent);

            StartForeground(1, notif);

            RepositoryService.UserWakeupAsync();
            LogService.Write("BackgroundService_OnStartCommand", "UserWakeupAsync");

            return StartCommandResult.Sticky;
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }

        public override void OnDestroy()
        {
            StopForeground(true);

            // Starting a new instance from OnDestroy leads to another OnStartCommand, and with it
            // another wakeup call.
            RunService(this.ApplicationContext);

            base.OnDestroy();
        }

        public static void RunService(Context context)
        {
            Intent serviceIntent = new Intent(context, typeof(BackgroundService));
            context.StartService(serviceIntent);
        }
    }
}
