/*
 * Runs as the launcher activity: it starts crash reporting and analytics, performs upgrade work
 * when the stored version code is below a fixed threshold, then routes to the guide, home or login
 * screen. Upgrade work loads settings.xml defaults, deletes the old database if IsDBUpdate is set,
 * and may divert to the guide before any login attempt.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using DrariVio.Common;
using DrariVio.Services;
using Mindscape.Raygun4Net;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", MainLauncher = true, Icon = "@drawable/Icon", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Splash")]
    public class SplashActivity : BaseActivity
    {
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            //异常监控服务  
            RaygunClient.Attach("YOUR_RAYGUN_API_KEY");

            //友盟统计分析
            Com.Umeng.Analytics.MobclickAgent.UpdateOnlineConfig(ApplicationContext);
            Com.Umeng.Analytics.MobclickAgent.OpenActivityDurationTrack(false);

            // A missing VersionCode setting counts as 0, so a fresh install always enters the
            // upgrade branch.
            int builtVersionCode = int.Parse(DrariVio.Common.Utility.GetSetting("VersionCode") ?? "0");
            if (int.Parse("04000001") > builtVersionCode )
            {
                Utility.UpgradeInit(Assets.Open("settings.xml"));
                
                //如果已经生成过数据库，则需要删除数据库
                if (bool.Parse(Utility.GetSetting("IsDBUpdate")))
                {
                    bool isDelete = DbService.DeleteDb(RepositoryService.UserName, builtVersionCode.ToString());

                    // The flag is cleared only after a successful delete, so a failed delete is
                    // retried on the next launch.
                    if (isDelete)
                    {
                        Utility.SetSetting("IsDBUpdate", "false");
                    }
                }

                 //新功能引导页
                if (bool.Parse(Utility.GetSetting("IsShowGuide")))
                {
                    StartActivity(typeof(GuideActivity));
                    Finish();
                    return;
                }  
            }

            //尝试自动登陆
            bool b = await RepositoryService.LocalLogin();
            if (b)
            {
                StartActivity(typeof(HomeActivity));
            }
            else 
            {
                // A failed local login clears the token before the login screen opens.
                RepositoryService.Token = null;
                StartActivity(typeof(LoginActivity));
            }
            Finish();
        }
    }
}
