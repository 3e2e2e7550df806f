/*
 * Sends named usage events to the Umeng MobclickAgent analytics SDK. Each string constant here is
 * an event identifier whose value equals its name. Callers pass one of these constants to OnEvent,
 * which forwards it together with the application-wide context.
 */
using Android.OS;
using Android.Util;
using Com.Umeng.Analytics;
using DrariVio.Models;
using Newtonsoft.Json;

namespace DrariVio.Services
{
    public static class AnalyticsService
    {
        public const string EnterCircleDetail = "EnterCircleDetail";
        public const string CirclesPlus = "CirclesPlus";
        public const string CirclesMigrate = "CirclesMigrate";
        public const string FastReply = "FastReply";
        public const string FreePhone = "FreePhone";
        public const string CirclesQuit = "CirclesQuit";
        public const string PatientReport = "PatientReport";
        public const string PatientAttachments = "PatientAttachments";
        public const string PatientCheckup = "PatientCheckup";
        public const string PatientGLU = "PatientGLU";
        public const string ScheduleNow = "ScheduleNow";
        public const string ScheduleHistory = "ScheduleHistory";
        public const string PatientDetails = "PatientDetails";
        public const string UpdateAvatar = "UpdateAvatar";
        public const string EnterMicroSite = "EnterMicroSite";
        public const string ShareMicroSite = "ShareMicroSite";
        public const string ShareApp = "ShareApp";
        public const string EnterQRCode = "EnterQRCode";
        public const string ShareQRCode = "ShareQRCode";
        public const string AddGroup = "AddGroup";
        public const string UpdatePatientGroup = "UpdatePatientGroup";

        public static void OnEvent(string eventId)
        {
            // Application.Context is used instead of a caller's context, so OnEvent can be called
            // without an Activity. Any string is forwarded as is, not only the constants above.
            MobclickAgent.OnEvent(Android.App.Application.Context, eventId);
        }
    }
}
