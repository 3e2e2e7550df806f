/*
 * Lets a user add a patient candidate by phone number through RepositoryService. The click handler
 * checks the number in two steps: it must not be empty, then it must pass Utility.IsTelephone. It
 * then shows a black-masked HUD while the async request runs, and reacts to one of three outcomes:
 * success, patient already exists, or any other error.
 */
namespace DrariVio.Activities
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.OS;
	using Android.Views;
	using Android.Webkit;
	using Android.Widget;
	using DrariVio.Common;
	using DrariVio.Models;
	using DrariVio.Services;
	using DrariVio.Services.Infrastructure;

	[Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", WindowSoftInputMode = SoftInput.AdjustResize,ScreenOrientation= Android.Content.PM.ScreenOrientation.Portrait)]
	public class AddPatientActivity : BaseActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.AddPatientActivity);

			var butAdd = this.FindViewById<Button>(Resource.Id.butAdd);
			butAdd.Click += this.butAdd_Click;
		}

		/// <summary>
		/// This is async void because it is an event handler. The HUD is dismissed only once the
		/// awaited request has returned and its outcome branch has run.
		/// </summary>
		private async void butAdd_Click(object sender, EventArgs e)
		{
			var tbxPhone = this.FindViewById<EditText>(Resource.Id.tbxPhone);
			if (string.IsNullOrEmpty(tbxPhone.Text))
			{
				Toast.MakeText(this, "请填写患者手机号！", ToastLength.Short).Show();
				tbxPhone.RequestFocus();
				return;
			}

			if (!Utility.IsTelephone(tbxPhone.Text))
			{
				Toast.MakeText(this, "患者手机号格式不正确！", ToastLength.Short).Show();
				tbxPhone.RequestFocus();
				return;
			}

			AndroidHUD.AndHUD.Shared.Show(this, "正在添加……", maskType: AndroidHUD.MaskType.Black);
			var result = await RepositoryService.CreatePatientCandidateAsync(tbxPhone.Text);
			if (result.Result)
			{
				// The field is cleared both here and in the duplicate case, so it is ready for the
				// next number.
				tbxPhone.Text = null;
				Toast.MakeText(this, "添加成功！", ToastLength.Short).Show();
			}
			else if (result.ErrorMessage.Code == (int)ErrorCode.PatientExitst)
			{
				tbxPhone.Text = null;
				Toast.MakeText(this, "该患者已经添加了!", ToastLength.Short).Show();
			}
			else
			{
				// Any other error code falls through to the message the service returned.
				Toast.MakeText(this, result.Message, ToastLength.Short).Show();
			}
			AndroidHUD.AndHUD.Shared.Dismiss(this);
		}
	}
}
