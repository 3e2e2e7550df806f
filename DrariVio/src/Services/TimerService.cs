/*
 * Owns one static System.Timers.Timer that fires every minute and drives
 * NotificationService.ScheduleTimer. Init must run before TimerStart, TimerStop or Dispose, since
 * all of them use the field. Dispose detaches the handler and leaves the field null until Init
 * runs again.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Timers;

namespace DrariVio.Services
{
    public static class TimerService
    {
        private static System.Timers.Timer timer;

        static TimerService()
        {

        }

        public static void Init()
        {
            timer = new System.Timers.Timer();
            // Hook up the Elapsed event for the timer. 
            timer.Enabled = true;
            timer.Interval = 60000;
            timer.Elapsed += NotificationService.ScheduleTimer;

            // Setting Enabled already started the timer, so the "false" setting stops it again.
            // Any other value, null included, keeps it running.
            if (RepositoryService.IsScheduleNotice == "false")
            {
                timer.Stop();
            }
            else 
            {
                timer.Start();
            }
        }

        public static void Dispose()
        {
            timer.Elapsed -= NotificationService.ScheduleTimer;
            timer.Enabled = false;
            timer.Stop();
            timer.Dispose();
            timer = null;
        }

        public static void TimerStart()
        {
            timer.Start();
        }

        public static void TimerStop()
        {
            timer.Stop();
        }
    }
}
