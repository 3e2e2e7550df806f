/*
 * Hosts a three-tab discovery screen that swaps a child fragment in one container. Each tab's
 * handler gives its own label the rounded background, makes the other two transparent and replaces
 * the container with a new fragment instance, so exactly one tab looks selected. The trend tab is
 * clicked in code once the view exists.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using DrariVio.Common;

namespace DrariVio.Activities
{
    public class DiscoveryFragment : BaseFragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
			return inflater.Inflate(Resource.Layout.Discovery, null);
        }

		public override void OnViewCreated(global::Android.Views.View view, global::Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			var tvTrend = View.FindViewById<TextView>(Resource.Id.discoveryTrendTab);
			var tvNews = View.FindViewById<TextView>(Resource.Id.discoveryNewsTab);
			var tvOpenCourse = View.FindViewById<TextView>(Resource.Id.discoveryOpenCourseTab);

			tvTrend.Click += (sender, ourceEventArgs) => {
				tvTrend.SetBackgroundResource(Resource.Drawable.rounded);
				tvNews.SetBackgroundColor(Color.Transparent);
				tvOpenCourse.SetBackgroundColor(Color.Transparent);
				
				// CommitAllowingStateLoss lets the replace go through even after state has been
				// saved, and such a change is not restored later.
				FragmentManager.BeginTransaction().Replace(Resource.Id.discoveryFragmentContainer, new TrendFragment()).CommitAllowingStateLoss();
			};
		
			tvNews.Click += (sender, ourceEventArgs) => {
				tvNews.SetBackgroundResource(Resource.Drawable.rounded);
				tvTrend.SetBackgroundColor(Color.Transparent);
				tvOpenCourse.SetBackgroundColor(Color.Transparent);

				FragmentManager.BeginTransaction().Replace(Resource.Id.discoveryFragmentContainer, new NewsFragment()).CommitAllowingStateLoss();
			};

			tvOpenCourse.Click += (sender, ourceEventArgs) => {
				tvOpenCourse.SetBackgroundResource(Resource.Drawable.rounded);
				tvNews.SetBackgroundColor(Color.Transparent);
				tvTrend.SetBackgroundColor(Color.Transparent);

				FragmentManager.BeginTransaction().Replace(Resource.Id.discoveryFragmentContainer, new OpenCourseFragment()).CommitAllowingStateLoss();
			};

			// Fires the trend handler so the screen opens with that tab highlighted and its
			// fragment loaded.
			tvTrend.PerformClick();
		}

        public override void OnSaveInstanceState(Bundle outState)
        {
        }
    }
}
