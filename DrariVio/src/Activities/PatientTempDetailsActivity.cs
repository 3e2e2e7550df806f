/*
 * Shows one patient's details. The patient is reloaded from the repository on every resume, using
 * the "PatientId" int extra, and the screen closes with a toast when nothing comes back. OnCreate
 * only wires click handlers. Each handler checks Patient for null because the asynchronous load in
 * OnResume may not have finished when a tap arrives. Tags and phone open other activities with the
 * patient's id or mobile, SMS asks the repository to create a patient candidate for the mobile
 * number, and the rename icon saves a new name to the local database.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using AndroidHUD;

using SQLite;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class PatientTempDetailsActivity : BaseActivity
    {
        /// <summary>
        /// Assigned only in OnResume; null until the first load completes, or after a load that
        /// returns nothing.
        /// </summary>
        public Patient Patient { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.patienttempdetails);

            FindViewById<RelativeLayout>(Resource.Id.rlHeaderLeft).Click += (sender, e) => {
                OnBackPressed();
            };
            FindViewById<Button>(Resource.Id.butTag).Click += (sender, e) => {
                if (Patient != null)
                {
                    Intent intent = new Intent(this, typeof(PatientTagsActivity));
                    intent.PutExtra("PatientId", Patient.Id);
                    this.StartActivity(intent);
                }
            };
            FindViewById<LinearLayout>(Resource.Id.llPhone).Click += (sender, e) => {
                if (Patient != null)
                {
                    Intent intent = new Intent(this, typeof(FreePhoneActivity));
                    intent.PutExtra("Origin", "PatientTempDetailsActivity");
                    intent.PutExtra("Mobile", Patient.Mobile);
                    this.StartActivity(intent);
                }
            };
            FindViewById<LinearLayout>(Resource.Id.llSMS).Click += async (sender, e) => {
                if (Patient != null)
                {
                    AndHUD.Shared.Show(this, "正在发送短信……", -1, MaskType.Black);
                    var response = await RepositoryService.CreatePatientCandidateAsync(Patient.Mobile);
                    // On failure the server's message replaces the fixed success text; the HUD is
                    // dismissed on both paths once the await returns.
                    if (response.Result)
                    {
                        Toast.MakeText(this, "发送短信成功！", ToastLength.Short).Show();
                    }
                    else
                    {
                        Toast.MakeText(this, response.Message, ToastLength.Short).Show();
                    }
                    AndHUD.Shared.Dismiss(this);
                }
            };
            FindViewById<ImageView>(Resource.Id.ivPModifyPName).Click += async (sender, e) => {
                if (Patient != null)
                {
                    var name = await this.ShowPromptAsync("修改患者名称", Patient.Name);
                    // A null prompt result leaves the patient untouched, while an empty string is
                    // rejected with a toast before anything is changed or saved.
                    if (name != null)
                    {
                        if (name == string.Empty)
                        {
                            Toast.MakeText(this, "患者名称不能为空！", ToastLength.Short).Show();

                            return;
                        }

                        Patient.Name = name;
                        // The connection is scoped to this single replace and disposed right after
                        // it.
                        using (var conn = DbService.GetConnection())
                        {
                            DbService.ReplacePatient(conn, Patient);
                        }
                        // Only tvPName is refreshed here; tvPName2 keeps the old text until DrawUI
                        // runs on the next resume.
                        FindViewById<TextView>(Resource.Id.tvPName).Text = Patient.Name;
                    }
                }
            };

            DrariVio.Services.AnalyticsService.OnEvent("PatientDetails");
        }

        protected override async void OnResume()
        {
            base.OnResume();

            // A missing extra becomes -1. Because this runs on every resume, coming back from the
            // tags or phone screen reloads the patient and redraws the screen.
            Patient = await RepositoryService.GetPatient(Intent.GetIntExtra("PatientId", -1));
            if (Patient != null)
            {
                DrawUI();
            }
            else
            {
                Toast.MakeText(this, "网络连接错误，请稍后重试！", ToastLength.Short).Show();

                // Any null result is treated as a connection failure, so the screen closes instead
                // of drawing an empty patient.
                this.Finish();
            }
        }

        private void DrawUI()
        {
            FindViewById<TextView>(Resource.Id.tvPName).Text = Patient.Name;
            FindViewById<TextView>(Resource.Id.tvPName2).Text = Patient.Name;
            var ivAvatar = FindViewById<CircleImageView>(Resource.Id.ivAvatar);
            if (Patient.AvatarUrl != null)
            {
                // Post queues the image load on the view's message queue instead of running it
                // inline.
                ivAvatar.Post(() => {
                    ivAvatar.SetImageSource(Patient.AvatarUrl);
                });
            }
            else
            {
                // With no avatar URL, the bundled demo drawable is shown.
                ivAvatar.SetImageResource(Resource.Drawable.demo);
            }
            // Mobile wins whenever it is non-null, even if it is empty; Contact is used only when
            // Mobile is null.
            FindViewById<TextView>(Resource.Id.tvPContact).Text = Patient.Mobile ?? Patient.Contact;
        }
    }
}
