/*
 * Second registration step: checks the password and auth code typed here and, if both pass, opens
 * Register3Activity. The mobile number from the incoming intent and the password are passed on as
 * extras. Back and call buttons are also wired up.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Net;
using DrariVio.ViewModels;
using DrariVio.Models;
using DrariVio.Services;
using AndroidHUD;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
	public class Register2Activity : Common.BaseActivity
	{
        /// <summary>
        /// Used here only for the check. Nothing in this instance reaches the next screen; only the
        /// intent extras carry data forward.
        /// </summary>
        RegisterViewModel _viewModel = new RegisterViewModel();
		
		protected override void OnCreate (Bundle bundle)
		{
            base.OnCreate(bundle);
			SetContentView(Resource.Layout.Register2);

            FindViewById<ImageView>(Resource.Id.ivReturn).Click += (sender, e) =>
            {
                OnBackPressed();
            };

            FindViewById<Button>(Resource.Id.btnMobile).Click += (sender, e) =>
            {
                // ActionDial opens the dialer with the service number filled in, but the user
                // still places the call.
                var intentPhone = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + Common.CommonConfig.Service_Tel));
                intentPhone.SetFlags(ActivityFlags.NewTask);
                StartActivity(intentPhone);
            };

            FindViewById<Button>(Resource.Id.btnNext).Click += (sender, e) =>
            {
                // An empty message means both inputs passed the check; anything else is shown as a
                // toast.
                string message = _viewModel.VerifyPassword(FindViewById<EditText>(Resource.Id.etPassword).Text, 
                                                FindViewById<EditText>(Resource.Id.etAuthCode).Text);

                if (string.IsNullOrEmpty(message))
                {
                    Intent intent = new Intent(this, typeof(Register3Activity));
                    // The mobile number is forwarded unchanged from this screen's own intent; if
                    // that extra is absent, GetStringExtra gives null and null is forwarded.
                    intent.PutExtra("Mobile", Intent.GetStringExtra("Mobile"));
                    // The password is read from the field again when the button is pressed, so it
                    // is the value that passed the check.
                    intent.PutExtra("Password", FindViewById<EditText>(Resource.Id.etPassword).Text);
                    StartActivity(intent);
                }
                else
                    Toast.MakeText(this,message, ToastLength.Short).Show();
            };
		}
	}
}
