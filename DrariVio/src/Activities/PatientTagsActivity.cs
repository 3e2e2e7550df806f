/*
 * Lets the user pick a group tag for one patient. OnCreate reads the patient from the local
 * database by the PatientId extra, lists tags through a PatientTagEditDataSource, and listens to
 * RepositoryService.TagsChanged so that reported tag changes reload the list; OnDestroy removes
 * that listener. Tapping a tag sends the selection, and the screen closes on success.
 */
using DrariVio;
using Android.App;
using Android.Content.PM;
using System;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Views;
using DrariVio.Common;
using Android.Content;
using DrariVio.Models;
using DrariVio.DataSources;
using DrariVio.Services;
using SQLite;
using AndroidHUD;

namespace DrariVio.Activities
{
	[Activity (Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait, Theme="@android:style/Theme.Light.NoTitleBar")]				
	public class PatientTagsActivity: BaseListActivity
	{
		#region Screen Properties
		public Patient Patient { get; set;	}
		
		private InternalAdapter Adapter { get; set;	}
		#endregion
		
		#region Lifetime
		protected override void OnCreate (Bundle bundle)
		{	
			SetContentView (Resource.Layout.MyPatientTagsLayout);
			base.OnCreate (bundle);

			RepositoryService.TagsChanged += TagsChanged;

			// The connection is disposed as soon as the patient is read; the screen keeps only the
			// Patient object.
			using (var conn = DbService.GetConnection ()) {
				Patient = DbService.GetPatient (conn, Intent.GetIntExtra ("PatientId", -1));
			}

			// Eventhandler of rlBack
			var rlBack = FindViewById<RelativeLayout> (Resource.Id.ivBack);
			rlBack.Click += (param0, param1) => OnBackPressed ();

			var tvTitle = FindViewById<TextView> (Resource.Id.tvTitle);
			tvTitle.Text = string.Format ("{0} 的分组设置", Patient.Name);

			// ListAdapter and Adapter point to the same instance; Adapter keeps the typed access
			// used by the click handler and TagsChanged.
			ListAdapter = Adapter = new InternalAdapter {
				DataSource = new PatientTagEditDataSource (Patient)
			};

			var btTagsManagement=FindViewById<Button>(Resource.Id.btTagsManagement);
			btTagsManagement.Click += (sender, e) =>StartActivity(new Intent(this, typeof(TagsActivity)));
		}

		async protected override void OnListItemClick(ListView l, View v, int position, long id)
		{
			// Negative ids are ignored; otherwise the row id is used directly as the adapter
			// index, and a null entry is skipped as well.
			if (id < 0)
				return;
			var tag = Adapter [(int)id];
			if (tag == null)
				return;
			AndHUD.Shared.Show (this, "正在选择分组……");
			var isSucceed = await ((PatientTagEditDataSource)Adapter.DataSource).SelectPatientTag (tag.Id);
			// On failure the HUD closes and the user stays here to try again; on success the HUD
			// closes and OnBackPressed leaves the screen.
			if (isSucceed == false) {
				Toast.MakeText (this, "选择分组失败，请重试！", ToastLength.Short).Show ();
				AndHUD.Shared.Dismiss (this);
				return;
			}

			AndHUD.Shared.Dismiss (this);
			Toast.MakeText (this, "分组成功！", ToastLength.Short).Show ();
			OnBackPressed ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			// The static event would otherwise keep calling TagsChanged on this destroyed activity
			// and keep it reachable.
			RepositoryService.TagsChanged -= TagsChanged;
		}
		#endregion
		
		#region private void TagsChanged (object sender, EventArgs e)
		private void TagsChanged (object sender, EventArgs e)
		{
			Adapter.DataSource.Reload ();
		}
		#endregion

		#region class InternalAdapter
		private class InternalAdapter : BasicListAdapter<Tag>
		{
			#region Overridable Properties
			protected override int LayoutId {
				get { return Resource.Layout.PatientTagsListItem; }
			}
			#endregion


			#region Overridable Methods
			public override void SetView (int position, Tag item, View view)
			{
				view.FindViewById<TextView> (Resource.Id.tvTagText).Text = item.Text;

				// A row is marked only when its Id equals the data source's PatientTagId and that
				// id is not null, so for a patient with no tag every row shows no mark.
				if(item.Id==(DataSource as PatientTagEditDataSource).PatientTagId && (DataSource as PatientTagEditDataSource).PatientTagId!=null)
					view.FindViewById<ImageView> (Resource.Id.ivSelected).Visibility = ViewStates.Visible;
				else
					view.FindViewById<ImageView> (Resource.Id.ivSelected).Visibility = ViewStates.Gone;
			}
			#endregion
		}
		#endregion
	}
}
