/*
 * Lets the user search hospitals by the typed text and returns the chosen one to the calling
 * activity. SearchHospitalsDataSource reads edt_input through SearchTextGetter whenever it
 * reloads, which happens on each resume and each search tap. Tapping a row sends back HospitalId
 * and HospitalName with Result.Ok and finishes.
 */
using System;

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
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class SearchHospitalsActivity : BaseListActivity
    {
        private InternalAdapter Adapter { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SearchHospitalsView);

            var ivBack = FindViewById<ImageView>(Resource.Id.header_iv_back);
            // The header back button acts like the system back key, so the screen closes without
            // setting a result.
            ivBack.Click += (param0, param1) => OnBackPressed();

            var btnSearch = FindViewById<Button>(Resource.Id.iv_search);
            btnSearch.Click += btnSearch_Click;

            ListAdapter = Adapter = new InternalAdapter
            {
                DataSource = new SearchHospitalsDataSource
                {
                    SearchTextGetter = () => FindViewById<EditText>(Resource.Id.edt_input).Text,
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
            // OnResume also runs right after OnCreate, so the first search happens here with
            // whatever text the box holds.
            Adapter.DataSource.Reload();
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // A negative id or a null item leaves the screen open.
            if (id < 0) return;
            var item = Adapter[(int)id];
            if (item == null) return;

            var intent = new Intent();
            intent.PutExtra("HospitalId", item.Id);
            intent.PutExtra("HospitalName", item.Name);
            // The caller receives both the id and the name of the chosen hospital.
            SetResult(Result.Ok, intent);
            this.Finish();
        }

        #region InternalAdapter
        /// <summary>
        /// 内部使用的适配器类
        /// </summary>
        public class InternalAdapter : BasicListAdapter<Hospital>
        {
            protected override int LayoutId { get { return Resource.Layout.Hospital_List_Item; } }

            public override void SetView(int position, Hospital item, View view)
            {
                // Only the name is shown, in the same row layout the department list uses.
                view.FindViewById<TextView>(Resource.Id.txt_name).Text = item.Name;
            }
        }
        #endregion
    }
}
