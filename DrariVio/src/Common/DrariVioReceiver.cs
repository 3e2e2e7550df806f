/*
 * Listens for connectivity-change broadcasts and keeps RepositoryService.IsNetworkConnected in
 * step with Utility.IsNetworkConnected, calling RepositoryService.OnNetworkConnectionChanged only
 * when the value actually differs. Whatever the action, every call to OnReceive then ends by
 * calling BackgroundService.RunService.
 */
using System;
using DrariVio.Services;
using Android.App;
using Android.Content;
using Android.OS;

namespace DrariVio.Common {
    [BroadcastReceiver]
    [IntentFilter(new[] { "android.net.conn.CONNECTIVITY_CHANGE" })]
    public class DrariVioReceiver : BroadcastReceiver {
        public override void OnReceive(Context context, Intent intent) {
            string action = intent.Action;
            switch(action) {
                case "android.net.conn.CONNECTIVITY_CHANGE":
                    var isConnected = Utility.IsNetworkConnected();
                    // Comparing before assigning means repeated broadcasts that report the same
                    // state raise no change notification.
                    if(RepositoryService.IsNetworkConnected != isConnected) {
                        RepositoryService.IsNetworkConnected = isConnected;
                        RepositoryService.OnNetworkConnectionChanged();
                    }
                    break;
                // These actions fall through to default and change no state; only the connectivity
                // action does.
                case Intent.ActionBootCompleted:
                case Intent.ActionTimeTick:
                case Intent.ActionCloseSystemDialogs:
                case Intent.ActionUserPresent:
                default:
                    break;
            }
            BackgroundService.RunService(context);
        }
    }
}
