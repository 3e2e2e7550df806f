using System;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using DrariVio.Common;

namespace DrariVio.Activities
{
    /// <summary>
    /// Main tab screen hosted by HomeActivity: consultations, contacts, discovery and settings,
    /// one tab at a time in realtabcontent.
    /// </summary>
    public class HomeFragment : BaseFragment
    {
        private static readonly Color _tabCurrentColor = Color.ParseColor("#323232");
        private static readonly Color _tabNotCurrentColor = Color.ParseColor("#999999");

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            return inflater.Inflate(Resource.Layout.HomeFragment, null);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            var tabs = new[]
            {
                View.FindViewById<TextView>(Resource.Id.tabRecords),
                View.FindViewById<TextView>(Resource.Id.tabContact),
                View.FindViewById<TextView>(Resource.Id.tabDiscovery),
                View.FindViewById<TextView>(Resource.Id.tabSettings)
            };
            var fragments = new Func<Android.Support.V4.App.Fragment>[]
            {
                () => new NowRecordsFragment(),
                () => new ContactFragment(),
                () => new DiscoveryFragment(),
                () => new SettingsFragment()
            };

            for (int i = 0; i < tabs.Length; i++)
            {
                int index = i;
                tabs[i].Click += (sender, e) =>
                {
                    foreach (var tab in tabs)
                    {
                        tab.SetTextColor(tab == tabs[index] ? _tabCurrentColor : _tabNotCurrentColor);
                    }
                    // Each tap builds the tab's fragment afresh, as DiscoveryFragment does for its
                    // own tabs.
                    FragmentManager.BeginTransaction().Replace(Resource.Id.realtabcontent, fragments[index]()).CommitAllowingStateLoss();
                };
            }

            tabs[0].PerformClick();
        }

        /// <summary>
        /// Left empty on purpose, so no fragment state is written to outState.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
        }
    }
}
