/*
 * Screen that asks the doctor to confirm a free call to a patient and requests it through
 * PhoneCallBackService. What confirm does depends on the Origin extra. Coming from
 * PatientTempDetailsActivity, the number is taken straight from the Mobile extra. Otherwise the
 * patient is looked up by the PatientId extra, and a successful call also posts a text chat
 * message to the record named by RecordId. On success the confirm button is hidden and the tip and
 * cancel button are shown; on failure a toast is shown and the user can press confirm again.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using AndroidHUD;

namespace DrariVio.Activities
{
	[Activity (Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class FreePhoneActivity : BaseActivity
	{		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.FreePhone);

			var buttonConfirm = FindViewById<Button>(Resource.Id.freePhoneConfirmBtn);
			var buttonCancel = FindViewById<Button>(Resource.Id.freePhoneCancelBtn);

			buttonConfirm.Click += butConfirm_Click;
			buttonCancel.Click += (sender, e) => OnBackPressed();
		}
	
        /// <summary>
        /// This is async void because it is an event handler. The HUD opened first is closed either
        /// at one of the early returns or by the Dismiss at the end.
        /// </summary>
        async void butConfirm_Click(object sender, EventArgs e)
        {
			this.AndHUDCanDismiss("正在拨打……");

			// The views are looked up again because the locals from OnCreate are not in scope
			// here.
			var buttonConfirm = FindViewById<Button>(Resource.Id.freePhoneConfirmBtn);
			var buttonCancel = FindViewById<Button>(Resource.Id.freePhoneCancelBtn);

			if (Intent.GetStringExtra("Origin") == "PatientTempDetailsActivity")
			{
				var patientMobile = Intent.GetStringExtra("Mobile");

				// The early return here closes the HUD opened above itself, because the Dismiss
				// at the end of this method is never reached.
				if (string.IsNullOrEmpty (patientMobile)) {
					Toast.MakeText(this, "患者手机号码有误，请重试！", ToastLength.Short).Show();
					AndHUD.Shared.Dismiss(this);
					return;
				}

				var result = await PhoneCallBackService.CallBack(RepositoryService.UserName, patientMobile);
				
				if(result)
				{
					buttonConfirm.Visibility = Android.Views.ViewStates.Gone;
					FindViewById<TextView>(Resource.Id.freePhoneTipTV).Visibility = Android.Views.ViewStates.Visible;
					buttonCancel.Visibility = Android.Views.ViewStates.Visible;
					
					AnalyticsService.OnEvent("FreePhone");
				}
				else
				{
					Toast.MakeText(this, "拨打失败，请重试！", ToastLength.Short).Show();
				}
			}
			else
			{
				// -1 is passed when the PatientId extra is absent.
				var patient = await RepositoryService.GetPatient(Intent.GetIntExtra("PatientId", -1));

                if (patient  == null || string.IsNullOrEmpty(patient.Mobile))
                {
					Toast.MakeText(this, "患者手机号码有误，请重试！", ToastLength.Short).Show();
					AndHUD.Shared.Dismiss(this);
					return;
				}

                var result = await PhoneCallBackService.CallBack(RepositoryService.UserName, patient.Mobile);

	            if(result)
	            {
					// Only this branch records the call in the chat. It posts a doctor-type text
					// message with a fresh id and token, sent by the current role to RecordId,
					// which is -1 if that extra is missing.
					RecordChat chat = new RecordChat(){
						Id=Utility.GetIntGuid(), RecordId=Intent.GetIntExtra("RecordId", -1), Type=RecordChatType.Doctor,
						RoleId=int.Parse(RepositoryService.RoleId), RoleAvatarUrl=RepositoryService.GetDoctor().Avatar, PatientName=RepositoryService.GetDoctor().Name,
						ContentType=RecordChatContentType.Text, Content="我正在给您拨打电话，请准备接听。（您的手机会显示4000000000/未知号码来电，请照常接听）", Token = Guid.NewGuid().ToString(),
						CreateTime = DateTime.Now
					};

					RepositoryService.Post(chat);

					buttonConfirm.Visibility = Android.Views.ViewStates.Gone;
					FindViewById<TextView>(Resource.Id.freePhoneTipTV).Visibility = Android.Views.ViewStates.Visible;
					buttonCancel.Visibility = Android.Views.ViewStates.Visible;
					
					AnalyticsService.OnEvent("FreePhone");
              	}
                else
                {
					Toast.MakeText(this, "拨打失败，请重试！", ToastLength.Short).Show();
                }
			}

			AndHUD.Shared.Dismiss(this);
        }
	}
}
