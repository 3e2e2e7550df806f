// Stand-in for the Umeng update agent (Com.Umeng.Update). It offers an update when the online
// parameter "VersionCode" (OnlineParameters.cs) names a newer version code than the installed app's.
// The offer is a dialog on the Device's screen whose buttons reach the dialog listener with the
// SDK's status: 5 update, 6 ignore this version, 7 not now. Update skips an ignored version;
// ForceUpdate does not. The Update button records the download as an "[update]" line.
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Com.Umeng.Analytics;

namespace Com.Umeng.Update
{
    public interface IUmengDialogButtonListener
    {
        void OnClick(int status);
    }

    public static class UmengUpdateAgent
    {
        const int StatusUpdate = 5, StatusIgnore = 6, StatusNotNow = 7;

        static IUmengDialogButtonListener dialogListener;
        static int ignoredVersion = -1;

        /// <summary>The Device's one network counts as Wi-Fi, so the check runs either way.</summary>
        public static void SetUpdateOnlyWifi(bool onlyWifi)
        {
        }

        public static void SetDialogListener(IUmengDialogButtonListener listener)
        {
            dialogListener = listener;
        }

        public static void Update(Context context)
        {
            Check(context, false);
        }

        public static void ForceUpdate(Context context)
        {
            Check(context, true);
        }

        static void Check(Context context, bool force)
        {
            int latest;
            if (!int.TryParse(OnlineParameters.Get("VersionCode"), out latest))
                return;
            var installed = context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode;
            if (latest <= installed || (!force && latest == ignoredVersion))
                return;

            DeviceScreen.Record("dialog", "发现新版本 (version code " + latest + ")");
            DeviceScreen.DialogButtons.Clear();
            DeviceScreen.DialogButtons.Add(Button("立即更新", StatusUpdate, latest));
            DeviceScreen.DialogButtons.Add(Button("忽略该版", StatusIgnore, latest));
            DeviceScreen.DialogButtons.Add(Button("以后再说", StatusNotNow, latest));
        }

        static KeyValuePair<string, System.Action> Button(string text, int status, int latest)
        {
            return new KeyValuePair<string, System.Action>(text, () =>
            {
                DeviceScreen.DialogButtons.Clear();
                if (status == StatusUpdate)
                    DeviceScreen.Record("update", "download of version code " + latest + " started");
                else if (status == StatusIgnore)
                    ignoredVersion = latest;
                if (dialogListener != null)
                    dialogListener.OnClick(status);
            });
        }
    }
}
