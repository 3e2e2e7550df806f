/*
 * Sets up app-wide service events when the application starts and removes them when it terminates.
 * OnCreate subscribes to network, authentication-failure and TCP-close events, syncs the
 * repository's network flag, calls UserWakeupAsync, and then starts the timer and background
 * services. A closed TCP connection triggers another wake-up two seconds later. An authentication
 * failure logs the user out and, if the app is running, sends them to the login screen on the main
 * thread.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using DrariVio.Activities;
using DrariVio.Services;
using System.Threading.Tasks;
using Android.Content.Res;
using DrariVio.Common;

namespace DrariVio
{
    [Application(Label = "@string/ApplicationName", Icon = "@drawable/Icon")]
    public class App : Application
    {
        public App(IntPtr handle, JniHandleOwnership transfer)
              :base(handle, transfer)
        {
        }


        public override void OnCreate ()
	    {
		    base.OnCreate ();

		    RepositoryService.NetworkConnectionChanged += NetworkConnectionChanged;
		    ApiService.OnAuthenticateFailed += OnAuthenticateFailed;
		    TcpService.OnAuthenticateFailed += OnAuthenticateFailed;
		    TcpService.OnClosed += TcpService_OnClosed;

	        var isConnected = Utility.IsNetworkConnected();
	        // The flag is written only when it differs from the current state.
	        if (RepositoryService.IsNetworkConnected != isConnected)
	        {
	            RepositoryService.IsNetworkConnected = isConnected;
	        }
            RepositoryService.UserWakeupAsync();
            LogService.Write("Application_OnCreate", "UserWakeupAsync");

            TimerService.Init();
            BackgroundService.RunService(this.ApplicationContext);
		}

		public override void OnTerminate ()
		{
		    base.OnTerminate();
		    LogService.Write("APP_OnTerminate", "UserWakeupAsync");
		    BackgroundService.RunService(this.ApplicationContext);
		    RepositoryService.NetworkConnectionChanged -= NetworkConnectionChanged;
		    ApiService.OnAuthenticateFailed -= OnAuthenticateFailed;
		    TcpService.OnAuthenticateFailed -= OnAuthenticateFailed;
		    TcpService.OnClosed -= TcpService_OnClosed;

		    TimerService.Dispose();
		}


        private async void TcpService_OnClosed(object sender, EventArgs e)
        {
            // The two-second wait delays the reconnect attempt after each close.
            await Task.Delay(2000);
            RepositoryService.UserWakeupAsync();
            LogService.Write("TcpService_OnClosed", "UserWakeupAsync");
        }

        private async void OnAuthenticateFailed(object sender, EventArgs e)
        {
            System.Action action = null;


            var topActivity = "";
            var am = (ActivityManager)Android.App.Application.Context.GetSystemService(Context.ActivityService);
            // Asks for a single task; the class name of its top activity is compared with the
            // login screen below.
            var runningTaskInfos = am.GetRunningTasks(1);
            // Reads the top entry only when the list is non-null and holds at least one entry.
            if (runningTaskInfos!= null && runningTaskInfos.Count > 0)
                topActivity = runningTaskInfos[0].TopActivity.ClassName;
       
 
            //用户正在退出登录状态就不弹出登陆窗口
            if (!topActivity.Equals("drarivio.activities.LoginActivity") && RepositoryService.Token != null)
            {
                // Runs only when the login screen is not on top and a token exists; after Logout,
                // the redirect happens only if Utility.AppIsRunning reports the package running.
                await RepositoryService.Logout();
                if (Utility.AppIsRunning(this, AppConfig.MY_PKG_NAME))
                {
                    // action is null at this point, so it is set to the parameterless
                    // OnAuthenticateFailed overload.
                    if (action == null)
                        action = OnAuthenticateFailed;
                    // The toast and the activity start run on the main thread.
                    Utility.RunOnMainThred(action);
                }
            }
        }

        private void NetworkConnectionChanged(object sender, EventArgs e)
        {
            // 当網絡連接斷開時，提示用戶網絡失敗
            if (!Utility.IsNetworkConnected())
            {
                Toast.MakeText(this, "网络连接失败！", ToastLength.Short).Show();
            }
        }

        private void OnAuthenticateFailed()
        {
            Toast.MakeText(this, "您的账号已经被其他人登陆，您已经下线，请重新登陆!", ToastLength.Long).Show();
            
            var intent = new Intent(this, typeof(LoginActivity));
            // NewTask is required to start an activity from the Application context, and ClearTask
            // drops the existing back stack so the user cannot go back to signed-in screens.
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            this.StartActivity(intent);
        }
    }
}
