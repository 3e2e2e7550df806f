/*
 * Searches doctors by the text in the search box and passes the chosen doctor to
 * MigrateConfirmActivity, along with the PatientId and RecordId extras this screen received.
 * SearchDoctorsResultDataSource reads the query through SearchTextGetter on each reload. A reload
 * happens on every resume and every tap of the search button.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using DrariVio.Models;
using DrariVio.DataSources;
using Android.Content.PM;
using DrariVio.Common;
using DrariVio.UserControl;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchDoctorsActivity : BaseListActivity
    {
        private InternalAdapter Adapter { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SearchDoctorsView);
            
            var btnSearch = FindViewById<Button>(Resource.Id.iv_search);
            btnSearch.Click += btnSearch_Click;

            ListAdapter = Adapter = new InternalAdapter
            {
                DataSource = new SearchDoctorsResultDataSource
                {
                    SearchTextGetter = () => FindViewById<SearchEditText>(Resource.Id.edt_search).EtSearch.Text,
                    OnBusy = isBusy => ShowProgressBar(this, isBusy)
                }
            };
        }

        void btnSearch_Click(object sender, EventArgs e)
        {
            Adapter.DataSource.Reload();
        }

        protected override void OnResume()
        {
            base.OnResume();
            Adapter.DataSource.Reload();
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            if (id < 0) return;
            // Negative ids and null items are ignored.
            var item = Adapter[(int)id];
            if (item == null) return;

            var intent = new Intent(this, typeof(MigrateConfirmActivity));
            intent.PutExtra("PatientId", this.Intent.GetIntExtra("PatientId", -1));
            intent.PutExtra("RecordId", this.Intent.GetIntExtra("RecordId", -1));
            intent.PutExtra("DoctorId", item.Id);
            this.StartActivity(intent);
        }

        #region InternalAdapter
        /// <summary>
        /// 内部使用的适配器类
        /// </summary>
        public class InternalAdapter : BasicListAdapter<Doctor>
        {
            protected override int LayoutId { get { return Resource.Layout.Doctor_List_Item; } }

            public override void SetView(int position, Doctor item, View view)
            {
                // A missing name or position shows the placeholder text instead of an empty field.
                view.FindViewById<TextView>(Resource.Id.name).Text = item.Name ?? "无";
                view.FindViewById<TextView>(Resource.Id.position).Text = item.Position ?? "无";

                var ivAvatar = view.FindViewById<CircleImageView>(Resource.Id.iv_avatar);
                // With no avatar, the default icon resource is shown and no image load is queued.
                if (string.IsNullOrEmpty(item.Avatar))
                {
                    ivAvatar.SetImageResource(Resource.Drawable.人物图标1);
                    return;
                }
                // Avatar URLs containing this substring are loaded as they are, without the size
                // suffix added below.
                if (item.Avatar.Contains("static.imagecdn.example"))
                {
                    ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, item.Avatar));
                    return;
                }
                // Other URLs get a width suffix sized for a 45dp avatar; if Utility.DpToPx(45)
                // returns 90, ".../a.jpg" becomes ".../a.jpg@90w". Post delays the load until the
                // view's message queue runs it.
                ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, string.Format("{0}@{1}w", item.Avatar, Utility.DpToPx(45))));
            }
        }
        #endregion
    }
}
