/*
 * Shows a patient's summary and confirms moving a record to the doctor chosen on the previous
 * screen. OnCreate awaits the patient fetch before filling in the name, gender badge, tags and
 * avatar, and only then wires up the confirm button. The button reads the record from the local
 * database and sends it with the doctor id and the message. It then returns to that record's
 * details on success, or shows the returned message otherwise.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidHUD;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using SQLite;

namespace DrariVio.Activities
{
  [Activity(Label = "@string/ApplicationName"
  , Theme = "@android:style/Theme.Light.NoTitleBar"
  , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
  public class MigrateConfirmActivity : BaseActivity
  {
    protected override async void OnCreate(Bundle bundle)
    {
      base.OnCreate(bundle);

      this.SetContentView(Resource.Layout.MigrateConfirm);
      this.FindViewById<RelativeLayout>(Resource.Id.ivBack).Click += (s, e) =>
      {
        this.OnBackPressed();
      };

      int patientId = this.Intent.GetIntExtra("PatientId", -1);
      Patient patient = await RepositoryService.GetPatient(patientId);
      // A null patient is treated as a network failure: the screen shows a toast and closes before
      // any other view is filled.
      if (patient == null)
      {
        Toast.MakeText(this, "网络连接错误，请稍后重试！", ToastLength.Short).Show();
        this.Finish();
        return;
      }
      this.FindViewById<TextView>(Resource.Id.tvName).Text = patient.Name;
      var _ivGender = this.FindViewById<ToastTextView>(Resource.Id.ivGender);
      _ivGender.Text = string.Format("{0}", patient.GenderText);

      // Genders other than Male and Female keep the badge's default background.
      if (patient.PatientGender == Gender.Male)
      {
        _ivGender.BgColor = this.Resources.GetColor(Resource.Color.male);
      }
      else if (patient.PatientGender == Gender.Female)
      {
        _ivGender.BgColor = this.Resources.GetColor(Resource.Color.female);
      }

      // Tags keep the order of RepositoryService.Tags: TagIds [5, 2] checked against cached tags 1
      // to 5 gives tags 2 and 5.
      patient.Tags = RepositoryService.Tags.Where(t => patient.TagIds.Any(id => id == t.Id)).ToList();

      this.FindViewById<TextView>(Resource.Id.tvTags).Text
        = string.Join(", ", patient.Tags.Select(t => t.Text));

      // 置入头像
      var _ivPhoto = this.FindViewById<ImageView>(Resource.Id.ivPhoto);
      if (patient.AvatarUrl != null)
      {
        ImageHelper.SetImageSource(_ivPhoto, patient.AvatarUrl);
      }
      else
      {
        _ivPhoto.SetImageResource(Resource.Drawable.default_avatar);
      }

      this.FindViewById<Button>(Resource.Id.btConfirm).Click += async (s, e) =>
        {
          string message = this.FindViewById<EditText>(Resource.Id.etMessage).Text;

          AndHUD.Shared.Show(this, "正在转诊……", -1, MaskType.Black);

          Record record = null;
          // The connection is disposed as soon as the record is read, before the network call
          // starts.
          using (var connection = DbService.GetConnection())
          {
            record = DbService.GetRecord(connection, this.Intent.GetIntExtra("RecordId", -1));
          }
          // An empty message is sent as "无".
          var result = await RepositoryService.MigrateRecordAsync(record, RecordChatType.Doctor, this.Intent.GetIntExtra("DoctorId", -1), string.IsNullOrEmpty(message) ? "无" : message);

          if (result.Result)
          {
            Intent intent = new Intent(this, typeof(RecordDetailsActivity));
            intent.PutExtra("RecordId", this.Intent.GetIntExtra("RecordId", -1));
            this.NavigateUpTo(intent);
          }
          else
          {
            Toast.MakeText(this, result.Message, ToastLength.Short).Show();
          }
          // The HUD is dismissed after either outcome.
          AndHUD.Shared.Dismiss(this);
        };
    }
  }
}
