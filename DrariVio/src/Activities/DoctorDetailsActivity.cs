/*
 * Loads one doctor's profile by the id passed in the starting intent and shows it on screen. A
 * loading overlay covers the screen while the repository call is awaited. On success, the returned
 * doctor fills the name, mobile, position, department and avatar views, and two tap handlers are
 * attached: one opens booking and one dials the doctor. On failure, only the server's message is
 * shown.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using DrariVio.Common;
using DrariVio.Models;
using Android.Views;
using Android.Widget;
using DrariVio.Services;
using DrariVio.Models.Response;
using DrariVio.UserControl;
using AndroidHUD;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class DoctorDetailsActivity : BaseActivity
	{
		Doctor doctor;
		/// <summary>
		/// Declared async void so the repository call can be awaited here; the overlay is dismissed
		/// after either branch once the await completes.
		/// </summary>
		protected async override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.DoctorDetails);

            FindViewById<RelativeLayout>(Resource.Id.rlTitleBar).Click += (sender, e) =>
            {
                OnBackPressed();
            };

            // Defaults to -1 when the extra is missing, and that value is passed on unchanged to
            // the request and the booking intent.
            int doctorId = Intent.GetIntExtra("DoctorId", -1);

			AndHUD.Shared.Show(this, "正在加载……", -1, MaskType.Black);
			var response = await RepositoryService.ShowDoctorAsync(doctorId);
			
			if (response.Result)
			{
				// Stored in a field so the dial handler reads it when tapped, not when attached.
				doctor = response.Data.Doctor;

                LinearLayout llBook = FindViewById<LinearLayout>(Resource.Id.llBook);

                // Booking forwards the same id to MicroSiteActivity, with IsLogin set to false.
                llBook.Click += (sender, e) =>
                {
                    Intent intent = new Intent(this, typeof(MicroSiteActivity));
                    intent.PutExtra("DoctorId", doctorId);
                    intent.PutExtra("IsLogin", false);
                    StartActivity(intent);
                };

                RelativeLayout rlMobile = FindViewById<RelativeLayout>(Resource.Id.rlMobile);

				rlMobile.Click += (sender, e) => {
					// Two guards run before dialing: an empty number first, then the format check;
					// each shows a toast and stops.
					if (string.IsNullOrEmpty(doctor.Mobile))
					{
						Toast.MakeText(this,"手机号为空，拨打失败！", ToastLength.Short).Show();
						return;
					}

					if (!Utility.IsTelephone(doctor.Mobile))
					{
						Toast.MakeText(this,"手机号格式不正确，拨打失败！", ToastLength.Short).Show();
						return;
					}

					Intent intent2 = new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + doctor.Mobile));
					// NewTask is set on the dial intent before it is started.
					intent2.SetFlags (ActivityFlags.NewTask);
					StartActivity(intent2);
				};

				CircleImageView ivAvatar = FindViewById<CircleImageView>(Resource.Id.ivAvatar);
				if (!string.IsNullOrEmpty(doctor.Avatar))
				{
					// URLs containing this fragment load unchanged; others get a width suffix, so
					// "a.jpg" becomes "a.jpg@90w" when DpToPx(45) returns 90. Post queues the load
					// on the view's message queue.
					if (doctor.Avatar.Contains("static.images.example"))
					{
						ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, doctor.Avatar));
					}
					else
					{
						ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, string.Format("{0}@{1}w", doctor.Avatar, Utility.DpToPx(45))));
					}
				}
				else
				{
					ivAvatar.SetImageResource(Resource.Drawable.photo);
				}

				FindViewById<TextView>(Resource.Id.tvName).Text = doctor.Name;
				FindViewById<TextView>(Resource.Id.tvMobile).Text = doctor.Mobile;
				FindViewById<TextView>(Resource.Id.tvPosition).Text = doctor.Position;
				// An empty department shows a placeholder instead of a blank.
				FindViewById<TextView>(Resource.Id.tvDepartment).Text = string.IsNullOrEmpty(doctor.Department) ? "无" : doctor.Department;
			}
			else
			{
				// No handlers are attached on this path, so the rows keep their layout defaults.
				Toast.MakeText(this, response.Message, ToastLength.Short).Show();
			}
			
			AndHUD.Shared.Dismiss(this);
		}
	}
}
