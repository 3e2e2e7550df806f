/*
 * Lists hospital departments and sends the user onward, carrying the PatientId and RecordId extras
 * this screen was started with. A DepartmentsDataSource feeds InternalAdapter, drives the progress
 * bar through OnBusy and is reloaded on every resume. Tapping a department opens
 * DoctorSelectActivity with that department's Id. The search button opens SearchDoctorsActivity
 * instead. Both ids default to -1 when absent and are passed on unchanged.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using DrariVio.Models;
using DrariVio.DataSources;
using Android.Content.PM;
using DrariVio.Common;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DepartmentsActivity : BaseListActivity
    {
        private InternalAdapter Adapter { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            // The layout is set before base.OnCreate, so the view hierarchy already exists while
            // the base class runs its OnCreate.
            SetContentView(Resource.Layout.DepartmentsView);
            base.OnCreate(bundle);

            FindViewById<Android.Widget.RelativeLayout>(Resource.Id.header_rl_back).Click += (param0, param1) => this.OnBackPressed();

            var btnSearch = FindViewById<Button>(Resource.Id.department_edt_search);
            btnSearch.Click += (param0, param1) =>
                {
                    Intent intent = new Intent(this, typeof(SearchDoctorsActivity));
                    intent.PutExtra("PatientId", this.Intent.GetIntExtra("PatientId", -1));
                    intent.PutExtra("RecordId", this.Intent.GetIntExtra("RecordId", -1));
                    this.StartActivity(intent);
                };

            // The adapter is stored in Adapter as well as ListAdapter, so later handlers can reach
            // its typed data source and indexer.
            ListAdapter = Adapter = new InternalAdapter
            {
                DataSource = new DepartmentsDataSource
                {
                    OnBusy = isBusy => ShowProgressBar(this, isBusy)
                }
            };
        }

        protected override void OnResume()
        {
            base.OnResume();
            // OnResume also runs right after OnCreate, so this performs the first load, and coming
            // back from a later screen fetches the list again.
            Adapter.DataSource.Reload();
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // A negative id is skipped, and so is a null item from the adapter lookup.
            if (id < 0) return;
            var item = Adapter[(int)id];
            if (item == null) return;

            var intent = new Intent(this, typeof(DoctorSelectActivity));
            intent.PutExtra("PatientId", this.Intent.GetIntExtra("PatientId", -1));
            intent.PutExtra("RecordId", this.Intent.GetIntExtra("RecordId", -1));
            intent.PutExtra("DepartmentId", item.Id);
            this.StartActivity(intent);
        }

        #region InternalAdapter
        /// <summary>
        /// 内部使用的适配器类
        /// </summary>
        public class InternalAdapter : BasicListAdapter<Department>
        {
            protected override int LayoutId { get { return Resource.Layout.Hospital_List_Item; } }

            public override void SetView(int position, Department item, View view)
            {
                // Only the department name is bound, into the same row layout the hospital search
                // list uses.
                view.FindViewById<TextView>(Resource.Id.txt_name).Text = item.Name;
            }
        }
        #endregion
    }
}
