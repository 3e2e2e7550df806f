/*
 * Lists open-course videos from a VediosDataSource and opens a tapped one in WebActivity with its
 * title and URL. The fragment subscribes to RepositoryService.VediosChanged when its view is
 * created and unsubscribes when the view is destroyed. Each change reloads the data source. The
 * nested adapter binds title, author and source, and a thumbnail, falling back to a default icon
 * when there is no image URL.
 */
namespace DrariVio.Activities
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using DrariVio.Common;
	using DrariVio.DataSources;
	using DrariVio.Models;
	using DrariVio.Services;

	public class OpenCourseFragment : BaseListFragment
	{
		#region Properties

		InternalAdapter Adapter { get; set; }

		#endregion

		public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
		{
			return inflater.Inflate(Resource.Layout.OpenCourseFragment, null);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// This is paired with the removal in OnDestroyView, so each view lifetime holds
			// exactly one subscription.
			RepositoryService.VediosChanged += VediosChanged;
			this.ListAdapter = this.Adapter = new InternalAdapter
			{
				Activity = this.Activity,
				DataSource = new VediosDataSource
				{
					OnBusy = isBusy => this.ShowProgressBar(this.Activity,isBusy)
				}
			};
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();
			RepositoryService.VediosChanged -= VediosChanged;
		}

		void VediosChanged(object sender, EventArgs e)
		{
			// A reload refetches the data rather than only redrawing the rows.
			this.Adapter.DataSource.Reload();
		}

		public override void OnListItemClick(ListView l, View v, int position, long id)
		{
			if (id < 0) return;

			var item = this.Adapter[(int)id];
			if (item == null) return;

			var intent = new Intent(this.Activity, typeof(WebActivity));
			// Titles longer than 12 characters are cut to 11 plus "...", so a 15-character title
			// becomes its first 11 characters and the ellipsis. Titles of 12 or fewer characters
			// pass unchanged.
			var title = item.Title.Length > 12 ? item.Title.Substring(0, 11) + "..." : item.Title;
			intent.PutExtra("Title", title);
			intent.PutExtra("Url", item.Url);
			this.StartActivity(intent);
		}

		#region Nested Clasess

		public class InternalAdapter : BasicListAdapter<Vedio>
		{
			#region Properties

			/// <summary>
			/// Set by the fragment when the adapter is built.
			/// </summary>
			public Activity Activity { get; set; }

			protected override int LayoutId
			{
				get { return Resource.Layout.OpenCourseItem; }
			}

			#endregion

			#region Methods

			public override void SetView(int position, Vedio item, View view)
			{
				view.FindViewById<TextView>(Resource.Id.tbxTitle).Text = item.Title;
				// Author and source share one line, separated by three spaces.
				view.FindViewById<TextView>(Resource.Id.tbxBrief).Text = string.Format("{0}   {1}", item.Author, item.From);

				var ivImage = view.FindViewById<ImageView>(Resource.Id.ivImage);
				if (!string.IsNullOrEmpty(item.ImageUrl))
				{
					ImageHelper.SetImageSource(ivImage, item.ImageUrl);
				}
				else
				{
					ivImage.SetImageResource(Resource.Drawable.default_icon);
				}
			}

			#endregion
		}

		#endregion
	}
}
