// Stand-in for the Umeng analytics agent (Com.Umeng.Analytics.MobclickAgent). Events, page times
// and (while duration tracking is on) activity times are recorded on the Device's screen as
// "[analytics] ..." lines; GetConfigParams reads the online parameters (OnlineParameters.cs).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Com.Umeng.Analytics
{
    public static class MobclickAgent
    {
        static readonly Dictionary<string, DateTime> pageStarts = new Dictionary<string, DateTime>();
        static readonly Dictionary<string, DateTime> activityStarts = new Dictionary<string, DateTime>();
        static bool activityDurationTrack = true;

        public static void OnEvent(Context context, string eventId)
        {
            DeviceScreen.Record("analytics", "event " + eventId);
        }

        public static string GetConfigParams(Context context, string key)
        {
            return OnlineParameters.Get(key);
        }

        /// <summary>The parameters are read from their file on each lookup, so there is nothing to fetch.</summary>
        public static void UpdateOnlineConfig(Context context)
        {
        }

        public static void OpenActivityDurationTrack(bool enabled)
        {
            activityDurationTrack = enabled;
        }

        public static void OnPageStart(string page)
        {
            lock (pageStarts) pageStarts[page] = DateTime.UtcNow;
        }

        public static void OnPageEnd(string page)
        {
            DateTime start;
            lock (pageStarts)
            {
                if (!pageStarts.Remove(page, out start))
                    return;
            }
            DeviceScreen.Record("analytics", "page " + page + " " + (long)(DateTime.UtcNow - start).TotalMilliseconds + " ms");
        }

        public static void OnResume(Context context)
        {
            lock (activityStarts) activityStarts[context.GetType().Name] = DateTime.UtcNow;
        }

        public static void OnPause(Context context)
        {
            var name = context.GetType().Name;
            DateTime start;
            lock (activityStarts)
            {
                if (!activityStarts.Remove(name, out start))
                    return;
            }
            if (activityDurationTrack)
                DeviceScreen.Record("analytics", "activity " + name + " " + (long)(DateTime.UtcNow - start).TotalMilliseconds + " ms");
        }
    }
}
