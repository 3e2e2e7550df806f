/*
 * Lists the doctors of one department and filters them with a search box. The department comes in
 * through the DepartmentId and DepartmentName intent extras. A nested adapter binds Doctor rows,
 * while a DoctorsDataSource built from the department id supplies the data. The data source reads
 * the search text through SearchTextGetter and reports loading through OnBusy, which toggles the
 * shared progress bar. The list reloads on each resume, and tapping a row opens the doctor's
 * details.
 */
namespace DrariVio.Activities
{
	using System;
	using System.Linq;
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.Graphics;
	using Android.OS;
	using Android.Views;
	using Android.Webkit;
	using Android.Widget;
	using DrariVio.Common;
	using DrariVio.DataSources;
	using DrariVio.Models;
	using DrariVio.UserControl;

	[Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar",ScreenOrientation=ScreenOrientation.Portrait)]
	public class DoctorsActivity : BaseListActivity
	{
		InternalAdapter Adapter { get; set; }

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			this.SetContentView(Resource.Layout.DoctorsActivity);

			var titleBar = this.FindViewById<TitleBar>(Resource.Id.titleBar);
			titleBar.TitleText = this.Intent.GetStringExtra("DepartmentName");

			var tvTips = this.FindViewById<TextView>(Resource.Id.tvTips);
			tvTips.Text = "没有医生！";

			var searchBox = this.FindViewById<DrariVio.UserControl.SearchEditText>(Resource.Id.searchBox);
			// The handler reads this.Adapter, which is assigned further down. It runs only when
			// the text changes, after OnCreate has set it. Nothing is passed because the data
			// source pulls the text itself.
			searchBox.EtSearch.TextChanged += (sender, e) => {
				this.Adapter.DataSource.Refresh();
			};

			this.ListAdapter = this.Adapter = new InternalAdapter
			{
				DataSource = new DoctorsDataSource(this.Intent.GetIntExtra("DepartmentId",-1))
				{
					SearchTextGetter = () => searchBox.EtSearch.Text,
					OnBusy = isBusy => this.ShowProgressBar(this,isBusy)
				}
			};
		}

		protected override void OnResume()
		{
			base.OnResume();
			this.Adapter.DataSource.Reload();
		}

		protected override void OnListItemClick(ListView l, View v, int position, long id)
		{
			// Item ids equal positions (see BasicListAdapter.GetItemId), so a negative id does not
			// map to an item and is ignored.
			if (id < 0) return;

			var item = this.Adapter[(int)id];
			if (item == null) return;

			var intent = new Intent(this, typeof(DoctorDetailsActivity));
			intent.PutExtra("DoctorId",item.Id);
			this.StartActivity(intent);
		}

		public class InternalAdapter : BasicListAdapter<Doctor>
		{
			protected override int LayoutId
			{
				get { return Resource.Layout.DoctorItem; }
			}

			public override void SetView(int position, Doctor item, View view)
			{
				view.FindViewById<TextView>(Resource.Id.tvName).Text = item.Name;
				var ivAvatar = view.FindViewById<ImageView>(Resource.Id.ivAvatar);
				if (!string.IsNullOrEmpty(item.Avatar))
				{
					// Avatars from that host are loaded as given. Others get an "@<width>w" suffix
					// from DpToPx(45f); if that returns 135, the URL ends in "@135w".
					if (item.Avatar.Contains("static.taltadex.example"))
					{
						// Posting defers the load until the recycled row's ImageView is attached.
						ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, item.Avatar));
					}
					else
					{
						ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, string.Format("{0}@{1}w", item.Avatar, Utility.DpToPx(45f))));
					}
				}
				else
				{
					ivAvatar.SetImageResource(Resource.Drawable.doctor_default_icon);
				}
			}
		}
	}
}
