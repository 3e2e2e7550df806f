using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using DrariVio.Common;
using DrariVio.Services;

namespace DrariVio.Activities
{
    /// <summary>
    /// Sign-in screen: user name and password go to RepositoryService.LoginAsync, and a good answer
    /// opens Home. Registration starts here, so Register3 can navigate up to this screen.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class LoginActivity : BaseActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Login);

            var etUserName = FindViewById<EditText>(Resource.Id.UserName);
            var etPassword = FindViewById<EditText>(Resource.Id.Password);
            // The last signed-in user name is kept after logout, so it is filled in again.
            etUserName.Text = RepositoryService.UserName;

            FindViewById<Button>(Resource.Id.LoginButton).Click += async (sender, e) =>
            {
                HideSoftInput();
                AndHUD.Shared.Show(this, "正在登录……", -1, MaskType.Black);
                var result = await RepositoryService.LoginAsync(etUserName.Text, etPassword.Text);
                AndHUD.Shared.Dismiss(this);

                if (result.Result)
                {
                    StartActivity(typeof(HomeActivity));
                    Finish();
                }
                else
                {
                    Toast.MakeText(this, result.Message, ToastLength.Short).Show();
                }
            };

            FindViewById<Button>(Resource.Id.RegisterButton).Click += (sender, e) =>
            {
                StartActivity(typeof(Register1Activity));
            };

            FindViewById<RelativeLayout>(Resource.Id.rlForgotPassword).Click += (sender, e) =>
            {
                var intent = new Intent(this, typeof(WebActivity));
                intent.PutExtra("Title", "忘记密码");
                intent.PutExtra("Url", AppConfig.RESET_PASSWORD_URL);
                StartActivity(intent);
            };
        }
    }
}
