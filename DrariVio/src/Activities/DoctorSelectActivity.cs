/*
 * Lists doctors for the department and record passed in the intent extras, and opens the migration
 * confirmation screen when a doctor is tapped. The nested adapter fills each row from a Doctor.
 * The data source is created in OnCreate and reloaded on every resume. The click handler forwards
 * this activity's patient and record ids together with the chosen doctor's id.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using Android.Content;
using DrariVio.UserControl;

namespace DrariVio.Activities
{
  [Activity(Label = "@string/ApplicationName"
  , Theme = "@android:style/Theme.Light.NoTitleBar"
  , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
  public class DoctorSelectActivity : BaseListActivity
  {

    public class InternalAdapter : BasicListAdapter<Doctor>
    {
      protected override int LayoutId
      {
        get { return Resource.Layout.DoctorSelectItem; }
      }

      /// <summary>
      /// A missing name or position shows the placeholder "无". A non-empty avatar is loaded through
      /// Post, after the view is laid out; otherwise the default drawable is set.
      /// </summary>
      public override void SetView(int position, Doctor item, View view)
      {
        view.FindViewById<TextView>(Resource.Id.tvName).Text = item.Name ?? "无";
        view.FindViewById<TextView>(Resource.Id.tvPosition).Text = item.Position ?? "无";
        var ivAvatar = view.FindViewById<CircleImageView>(Resource.Id.ivAvatar);
        if (!string.IsNullOrEmpty(item.Avatar))
        {
          // 该头像已被存储在阿里云上
          if (item.Avatar.Contains("static.app.example"))
          {
            ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, item.Avatar));
          }
          else
          {
            // Other URLs get a width suffix: if DpToPx(45f) returned 90, "a.png" becomes
            // "a.png@90w".
            ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, string.Format("{0}@{1}w", item.Avatar, Utility.DpToPx(45f))));
          }

          return;
        }
        ivAvatar.SetImageResource(Resource.Drawable.default_avatar);
      }
    }

    InternalAdapter Adapter { get; set; }

    protected override void OnCreate(Bundle bundle)
    {
      this.SetContentView(Resource.Layout.DoctorSelect);
      base.OnCreate(bundle);
      // Extras missing from the intent reach the data source as -1, and OnBusy drives the progress
      // bar while it loads.
      this.ListAdapter = Adapter = new InternalAdapter
      {
        DataSource = new DoctorsDataSource(
          this.Intent.GetIntExtra("DepartmentId", -1),
          this.Intent.GetIntExtra("RecordId", -1))
        {
          OnBusy = (isBusy) => this.ShowProgressBar(this, isBusy),
        }
      };
    }
    protected override void OnResume ()
    {
      base.OnResume();
      // This also runs right after OnCreate, so the first load and every return to this screen
      // both fetch the list again.
      Adapter.DataSource.Reload();
    }

    protected override void OnListItemClick(ListView l, View v, int position, long id)
    {
      if (id < 0)
      {
        return;
      }
      // The row id, not the position, indexes the adapter; negative ids were already excluded
      // above.
      var item = Adapter[(int)id];

      if (item == null)
      {
        return;
      }

      Intent intent = new Intent(this, typeof(MigrateConfirmActivity));
      intent.PutExtra("PatientId", this.Intent.GetIntExtra("PatientId", -1));
      intent.PutExtra("RecordId", this.Intent.GetIntExtra("RecordId", -1));
      intent.PutExtra("DoctorId", item.Id);
      this.StartActivity(intent);
    }
  }
}
