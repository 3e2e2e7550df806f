/*
 * Posts Android notifications for chat messages, records and the day's clinic agendas, and clears
 * them. Chat and record notifications open RecordDetailsActivity for the record. They use the
 * record id both as the PendingIntent request code and as the notification id, so each record
 * keeps one replaceable notification. ScheduleTimer is the Elapsed handler that TimerService
 * attaches to its one-minute timer. At two fixed minutes of the day it reads RepositoryService's
 * agendas and posts one notification per agenda of today's matching period.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using DrariVio.Models;
using Newtonsoft.Json;
using System;
using System.Linq;
using Android.Runtime;

namespace DrariVio.Services
{
    public static class NotificationService
    {
        public static void NotifyRecordChat(RecordChat recordChat, string message)
        {
            // The class name of the foremost task's top activity tells whether the user is already
            // in a record chat. If no task is reported, the empty string stays and the
            // notification branch is taken.
            string topActivity = "";
            var activityManager = (ActivityManager)Application.Context.GetSystemService(Context.ActivityService);
            var runningTaskInfo = activityManager.GetRunningTasks(1);
            if (null != runningTaskInfo && runningTaskInfo.Count > 0)
            {
                topActivity = runningTaskInfo[0].TopActivity.ClassName;
            }

            // A notification is posted unless the top activity matches this class name and
            // CurrentRecordID equals the chat's record. For example, viewing record 12 while a
            // chat for record 15 arrives still notifies.
            if (false == topActivity.Equals("drarivio.activities.RecordDetailsActivity") || RepositoryService.CurrentRecordID != recordChat.RecordId)
            {
                Intent nIntent = new Intent(Application.Context, typeof(Activities.RecordDetailsActivity));
                nIntent.PutExtra("RecordId", recordChat.RecordId);
                nIntent.PutExtra("BackHome", true);

                // The record id as request code gives each record its own PendingIntent. With
                // UpdateCurrent, a later message for the same record refreshes that intent's
                // extras instead of adding a second intent.
                PendingIntent pendingIntent = PendingIntent.GetActivity(Application.Context, recordChat.RecordId, nIntent,
                    PendingIntentFlags.UpdateCurrent);

                Notification noti = new Notification(Resource.Drawable.Icon,
                    Application.Context.GetText(Resource.String.BackgroundService), Java.Lang.JavaSystem.CurrentTimeMillis());

                noti.Defaults = NotificationDefaults.All;
                noti.Flags = NotificationFlags.AutoCancel;

                noti.SetLatestEventInfo(Application.Context, "微诊", message, pendingIntent);

                var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
                // Reusing the record id replaces any earlier notification for the same record, so
                // only the latest message text shows.
                notificationManager.Notify(recordChat.RecordId, noti);
            }
            else 
            {
                // When this chat is already on screen, only a vibration is given: wait 0 ms, buzz
                // 350, pause 220, buzz 350. A repeat index of -1 plays the pattern once.
                var vibrator = (Vibrator)Application.Context.GetSystemService(Context.VibratorService);
                long[] pattern = { 0, 350, 220, 350 };
                vibrator.Vibrate(pattern, -1);
            }
        }

        public static void NotifyRecord(Record record, string message)
        {
            // This is the notification branch of NotifyRecordChat without the on-screen check.
            // Because it is keyed by record.Id, it replaces a chat notification for the same
            // record, and a chat notification replaces it.
            Intent nIntent = new Intent(Application.Context, typeof(Activities.RecordDetailsActivity));
            nIntent.PutExtra("RecordId", record.Id);
            nIntent.PutExtra("BackHome", true);

            PendingIntent pendingIntent = PendingIntent.GetActivity(Application.Context, record.Id, nIntent,
                PendingIntentFlags.UpdateCurrent);

            Notification noti = new Notification(Resource.Drawable.Icon,
                Application.Context.GetText(Resource.String.BackgroundService), Java.Lang.JavaSystem.CurrentTimeMillis());

            noti.Defaults = NotificationDefaults.All;
            noti.Flags = NotificationFlags.AutoCancel;
            noti.SetLatestEventInfo(Application.Context, "微诊", message, pendingIntent);

            var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            notificationManager.Notify(record.Id, noti);
        }

        public static void CancelAllNotify()
        {
            var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            // Removes this app's posted notifications of every kind: chat, record and agenda.
            notificationManager.CancelAll();
        }

        /// <summary>
        /// As an async void event handler, it is awaited by nothing, so the timer keeps ticking
        /// while the patient lookups are pending.
        /// </summary>
        public static async void ScheduleTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (RepositoryService.Token != null)
            {
                var notificationManager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

                // Only a tick whose SignalTime falls inside the minute 7:50 matches. For example,
                // 7:50:31 matches and 7:51:02 does not.
                if (e.SignalTime.Hour == 7 && e.SignalTime.Minute == 50)
                {
                    // StartTime.Value throws InvalidOperationException for an agenda without a
                    // start time, which ends this tick's loop.
                    var morningList = RepositoryService.Agendas.Where(a => a.StartTime.Value.Date == DateTime.Now.Date && a.Period == "上午");
                    foreach (var morning in morningList)
                    {
                        // Each patient lookup is awaited in turn. A null patient still produces a
                        // notification, with an empty name.
                        var patient = await RepositoryService.GetPatient(morning.PatientId);
                        string title;
                        string body;
                        if(patient != null)
                        {
                            title = string.Format("上午门诊:{0}", patient.Name);
                            body = string.Format("患者{0}预约了今天上午门诊", patient.Name);
                        }
                        else
                        {
                            title = string.Format("上午门诊:{0}", "");
                            body = string.Format("患者{0}预约了今天上午门诊", "");
                        }

                        Notification noti = new Notification(Resource.Drawable.Icon,
                            Application.Context.GetText(Resource.String.BackgroundService),
                            Java.Lang.JavaSystem.CurrentTimeMillis());

                        noti.Defaults = NotificationDefaults.All;
                        noti.Flags = NotificationFlags.AutoCancel;

                        // With no content intent, tapping the notification only dismisses it
                        // through AutoCancel.
                        noti.SetLatestEventInfo(Application.Context, title, body, null);

                        notificationManager.Notify(morning.Id, noti);
                    }
                }

                // The 11:50 pass mirrors the morning one, filtering on the other Period value.
                if (e.SignalTime.Hour == 11 && e.SignalTime.Minute == 50)
                {
                    var afternoonList = RepositoryService.Agendas.Where(a => a.StartTime.Value.Date == DateTime.Now.Date && a.Period == "下午");
                    foreach (var afternoon in afternoonList)
                    {
                        var patient = await RepositoryService.GetPatient(afternoon.PatientId);
                        string title;
                        string body;
                        if (patient != null)
                        {
                            title = string.Format("下午门诊:{0}", patient.Name);
                            body = string.Format("患者{0}预约了今天下午门诊", patient.Name);
                        }
                        else
                        {
                            title = string.Format("下午门诊:{0}", "");
                            body = string.Format("患者{0}预约了今天下午门诊", "");
                        }

                        Notification noti = new Notification(Resource.Drawable.Icon,
                            Application.Context.GetText(Resource.String.BackgroundService),
                            Java.Lang.JavaSystem.CurrentTimeMillis());

                        noti.Defaults = NotificationDefaults.All;
                        noti.Flags = NotificationFlags.AutoCancel;

                        noti.SetLatestEventInfo(Application.Context, title, body, null);

                        notificationManager.Notify(afternoon.Id, noti);
                    }
                }
            }
        }
    }
}
