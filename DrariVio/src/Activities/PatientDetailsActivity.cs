/*
 * Shows one patient's details. OnCreate only wires click handlers, and each of them does nothing
 * until Patient is set. OnResume loads the patient from the "PatientId" intent extra on every
 * resume, closes the activity with a toast if the result is null, and otherwise calls DrawUI to
 * fill in the name, avatar, gender badge and phone. The handlers open other activities keyed by
 * the patient's Id. The dialog button uses CirclesId instead, after first checking the local
 * database for a matching record.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content;
using Android.Content.PM;

using DrariVio.UserControl;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.Common;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PatientDetailsActivity : BaseActivity
    {
        /// <summary>
        /// Stays null until the load in OnResume finishes; every click handler checks it before
        /// doing anything.
        /// </summary>
        public Patient Patient { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.PatientDetailsActivity);

            FindViewById<RelativeLayout>(Resource.Id.RlPatientExtensionMC).Click += (sender, e) =>
            {
                if (Patient == null)
                    return;

                var intent = new Intent(this, typeof(PatientExtensionActivity));
                intent.PutExtra("PatientId", Patient.Id);
                // Type picks which extension PatientExtensionActivity shows: 0, 1 and 2 for the
                // three extension rows wired here.
                intent.PutExtra("Type", 0);
                StartActivity(intent);
            };

            FindViewById<RelativeLayout>(Resource.Id.RlPatientExtensionHx).Click += (sender, e) =>
            {
                if (Patient == null)
                    return;

                var intent = new Intent(this, typeof(PatientExtensionActivity));
                intent.PutExtra("PatientId", Patient.Id);
                intent.PutExtra("Type", 1);
                StartActivity(intent);
            };

            FindViewById<RelativeLayout>(Resource.Id.RlPatientExtensionCf).Click += (sender, e) =>
            {
                if (Patient == null)
                    return;

                var intent = new Intent(this, typeof(PatientExtensionActivity));
                intent.PutExtra("PatientId", Patient.Id);
                intent.PutExtra("Type", 2);
                StartActivity(intent);
            };

            FindViewById<Button>(Resource.Id.btnViewDialog).Click += (sender, e) =>
            {
                if (Patient == null)
                    return;

                Record record;
                // The connection is disposed as soon as the lookup ends; only the record's
                // existence matters, since the intent passes CirclesId itself.
                using (var conn = DbService.GetConnection())
                    record = DbService.GetRecord(conn, Patient.CirclesId);

                // When no record matches CirclesId, a toast is shown and RecordDetailsActivity is
                // not started.
                if (record == null)
                {
                    Toast.MakeText(this, "您和该患者没有进行过问诊", ToastLength.Short).Show();
                    return;
                }

                var intent = new Intent(this, typeof(RecordDetailsActivity));
                intent.PutExtra("RecordId", Patient.CirclesId);
                StartActivity(intent);
            };

            FindViewById<RelativeLayout>(Resource.Id.RlPatientExtensionZL).Click += (sender, e) =>
            {
                if (Patient == null)
                    return;

                var intent = new Intent(this, typeof(PatientAttachmentsActivity));
                intent.PutExtra("PatientId", Patient.Id);
                StartActivity(intent);
            };

            FindViewById<RelativeLayout>(Resource.Id.RlPatientExtensionBQ).Click += (sender, e) =>
            {
                if (Patient == null)
                    return;

                var intent = new Intent(this, typeof(PatientTagsActivity));
                intent.PutExtra("PatientId", Patient.Id);
                StartActivity(intent);
            };

            // Logged once per OnCreate, not on each resume.
            AnalyticsService.OnEvent("PatientDetails");
        }

        private void DrawUI()
        {
            // Resolves TagIds against RepositoryService.Tags and keeps the repository's order;
            // unknown ids are dropped. For example, Tags [A(1), B(2), C(3)] with TagIds [3, 1, 9]
            // gives [A, C].
            Patient.Tags = RepositoryService.Tags.Where(t => Patient.TagIds.Any(id => id == t.Id)).ToList();

            {
                FindViewById<TitleBar>(Resource.Id.MyTitleBar).TitleText = Patient.Name;

                FindViewById<TextView>(Resource.Id.TvName).Text = Patient.Name;

                var ivAvatar = FindViewById<CircleImageView>(Resource.Id.IvAvator);
                // Image loading is posted to the view's message queue, so it runs after the
                // current UI pass.
                if (Patient.AvatarUrl != null)
                {
                    // Load the Image Source
                    ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, Patient.AvatarUrl));
                }
                else
                {
                    ivAvatar.SetImageResource(Resource.Drawable.avatar_patient_default);
                }
            }

            {
                // STYLE
                var tv = FindViewById<ToastTextView>(Resource.Id.TvGender);
                // Only the exact text "男" picks the male colour; any other value, null included,
                // gets the female colour.
                tv.Text = string.Format("{0}", Patient.GenderText);
                // MALE
                if (Patient.GenderText == "男")
                    tv.BgColor = this.Resources.GetColor(Resource.Color.gender_male);
                else
                    tv.BgColor = this.Resources.GetColor(Resource.Color.gender_female);
            }

            {
                // TEL
                var tv = FindViewById<TextView>(Resource.Id.TvTel);
                // Mobile comes first, and Contact is shown only when Mobile is null.
                tv.Text = string.Format("电话：{0}", Patient.Mobile ?? Patient.Contact);
            }
        }

        /// <summary>
        /// async void: the base call runs first, and the code after the await resumes on the UI
        /// thread, where DrawUI can touch views.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();

            // -1 is passed when the extra is missing. The load runs on every resume, so coming
            // back from a child activity redraws with fresh data.
            Patient = await RepositoryService.GetPatient(Intent.GetIntExtra("PatientId", -1));

            // A null patient shows a toast and finishes the activity, so DrawUI never runs with
            // Patient null.
            if (Patient == null)
            {
                Toast.MakeText(this, "网络连接错误，请稍后重试！", ToastLength.Short).Show();
                Finish();
                return;
            }

            DrawUI();
        }
    }
}
