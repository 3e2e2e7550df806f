/*
 * First registration step. A mobile number gets an SMS captcha through the view model, and that
 * captcha is verified before Register2Activity opens with the number. After a successful captcha
 * request the button is disabled while a one-second System.Timers.Timer counts limit down from 60.
 * Each tick is marshalled to the UI thread. The click handlers and timer_Elapsed share limit and
 * timer, and the countdown is torn down either when it reaches zero or when verification succeeds,
 * whichever happens first.
 */
using System;

using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Widget;
using Android.Views;
using System.Timers;

using DrariVio.ViewModels;
using DrariVio.Common;
using AndroidHUD;
using DrariVio.Services;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class Register1Activity : BaseActivity
    {
        /// <summary>
        /// Created in the constructor so it already exists when OnCreate wires the handlers that
        /// call it.
        /// </summary>
        RegisterViewModel _viewModel;
        Button _butGetCaptcha;
        /// <summary>
        /// Seconds left in the captcha cooldown; it is changed only on the UI thread.
        /// </summary>
        int limit;
        /// <summary>
        /// Null whenever no countdown is running.
        /// </summary>
        Timer timer;

        public Register1Activity()
        {
            _viewModel = new RegisterViewModel();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.register1);

            FindViewById<ImageView>(Resource.Id.ivHeaderLeft).Click += (sender, e) => {
                OnBackPressed();
            };

            FindViewById<Button>(Resource.Id.butTelephone).Click += (sender, e) => {
                // ActionDial opens the dialer with the service number filled in rather than
                // placing the call.
                var callDialog = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + CommonConfig.Service_Tel));
                callDialog.SetFlags(ActivityFlags.NewTask);
                this.StartActivity(callDialog);
            };

            _butGetCaptcha = FindViewById<Button>(Resource.Id.butGetCaptcha);
            _butGetCaptcha.Click += async (sender, e) => {
                var etMobile = FindViewById<EditText>(Resource.Id.etMobile);

                AndHUD.Shared.Show(this, "正在获取……", -1, MaskType.Black);
                var response = await _viewModel.Captcha(etMobile.Text);
                // The view model signals success with a null or empty string and failure with a
                // message to show; VerifyCaptcha below follows the same rule.
                if (string.IsNullOrEmpty(response))
                {
                    Toast.MakeText(this, "验证码已经发送，请注意查看短信！", ToastLength.Short).Show();
                    FindViewById<EditText>(Resource.Id.etCaptcha).Text = null;

                    // Worked count: ticks 1 to 60 take limit from 59 down to 0, with the last
                    // showing "0s". Tick 61, about 61 s after the request, takes the else branch
                    // and re-enables the button.
                    limit = 60;
                    _butGetCaptcha.Text = "获取验证码\r\n（60s）";
                    _butGetCaptcha.Enabled = false;
                    // A fresh timer is made for each successful request; the disabled button keeps
                    // a second countdown from starting while one runs.
                    timer = new Timer();
                    timer.Enabled = true;
                    timer.Interval = 1000;
                    timer.Elapsed += timer_Elapsed;
                    timer.Start();
                }
                else
                {
                    Toast.MakeText(this, response, ToastLength.Short).Show();
                }
                AndHUD.Shared.Dismiss(this);
            };

            FindViewById<Button>(Resource.Id.butNext).Click += async (sender, e) => {
                var etMobile = FindViewById<EditText>(Resource.Id.etMobile);
                var etCaptcha = FindViewById<EditText>(Resource.Id.etCaptcha);

                AndHUD.Shared.Show(this, "正在校验验证码……", -1, MaskType.Black);
                var result = await _viewModel.VerifyCaptcha(etMobile.Text, etCaptcha.Text);
                // The HUD is dismissed before the result is checked, so an error toast appears
                // without the mask.
                AndHUD.Shared.Dismiss(this);
                if (string.IsNullOrEmpty(result))
                {
                    etCaptcha.Text = null;

                    // Clearing the cooldown here means the button works again at once if the user
                    // comes back to this screen.
                    _butGetCaptcha.Enabled = true;
                    _butGetCaptcha.Text = "获取验证码";
                    // Teardown matches the one in timer_Elapsed; the null check covers a countdown
                    // that already ended on its own.
                    if (timer != null && timer.Enabled)
                    {
                        timer.Stop();
                        timer.Enabled = false;
                        timer.Elapsed -= timer_Elapsed;
                        timer.Dispose();
                        timer = null;
                    }

                    Intent intent = new Intent(this, typeof(Register2Activity));
                    intent.PutExtra("Mobile", etMobile.Text);
                    this.StartActivity(intent);
                }
                else
                {
                    Toast.MakeText(this, result, ToastLength.Short).Show();
                }
            };

            FindViewById<TextView>(Resource.Id.tvTerms).Click += (sender, e) => {
                Intent intent = new Intent(this, typeof(WebActivity));
                intent.PutExtra("Title", "微诊服务条款");
                intent.PutExtra("Url", "http://clinic.example/#!/agreement/doctor");
                this.StartActivity(intent);
            };
        }

        /// <summary>
        /// Elapsed fires on a pool thread, so every read and write of limit, timer and the button
        /// happens inside RunOnUiThread.
        /// </summary>
        void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.RunOnUiThread(
                () => {
                    if (limit > 0)
                    {
                        limit = limit - 1;
                        _butGetCaptcha.Text = string.Format("获取验证码\r\n（{0}s）", limit);
                    }
                    else
                    {
                        // The handler is detached and the timer disposed before the field is
                        // nulled, so this timer raises no further ticks.
                        timer.Stop();
                        timer.Enabled = false;
                        timer.Elapsed -= timer_Elapsed;
                        timer.Dispose();
                        timer = null;

                        _butGetCaptcha.Enabled = true;
                        _butGetCaptcha.Text = "获取验证码";
                    }
                }
                );
        }
    }
}
