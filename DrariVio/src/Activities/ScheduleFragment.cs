/*
 * Shows the user's agenda entries as list pages in a pager, grouped into date sections, with the
 * patient name, avatar and booked period on each row. FillViews builds the pages and two section
 * adapters, one over current agendas and one over history, and each adapter backs two pages. The
 * history search box feeds its data source through SearchTextGetter and refreshes it on each
 * keystroke. Both sources are refreshed on every resume and reloaded whenever the repository
 * raises AgendasChanged, which is subscribed from OnViewCreated until OnDestroyView.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using Android.Text;

namespace DrariVio.Activities
{
    public class ScheduleFragment : BaseViewPagerFragment
    {
        /// <summary>
        /// Null until FillViews runs; after that it backs the pages at index 1 and 3 of the
        /// returned list.
        /// </summary>
        private InternalAdapter NewScheduleAdapter;
        /// <summary>
        /// Null until FillViews runs; after that it backs the pages at index 0 and 2 of the
        /// returned list.
        /// </summary>
        private InternalAdapter HistoryScheduleAdapter;

        protected override List<string> Items
        {
            get { return new List<string>() { "最新日程", "历史日程" }; }
        }

        /// <summary>
        /// Position 1 logs the ScheduleNow event and position 2 logs ScheduleHistory; any other
        /// position logs nothing.
        /// </summary>
        protected override void PageSelected(int position)
        {
            switch (position)
            {
                case 1:
                    AnalyticsService.OnEvent("ScheduleNow");
                    break;
                case 2:
                    AnalyticsService.OnEvent("ScheduleHistory");
                    break;
            }
        }

        /// <summary>
        /// Builds four pages from the same layout. Because list2 is inserted at the front after
        /// list1 and list0 have been added, the returned order is list2, list1, list0, list3. Each
        /// data source drives the shared progress bar through OnBusy.
        /// </summary>
        protected override List<View> FillViews()
        {
            var ds1 = new ScheduleDataSource(Category.Now);

            var ds2 = new ScheduleDataSource(Category.History);

            List<View> views = new List<View>();

            LayoutInflater lif = LayoutInflater.From(Activity);
            View list1 = lif.Inflate(Resource.Layout.CommonListView, null);

            // The current-agenda page has no search, so its search box is hidden.
            SearchEditText ucSearchEditText = list1.FindViewById<SearchEditText>(Resource.Id.scrSearchBox);
            ucSearchEditText.Visibility = ViewStates.Gone;
            ListView lstview1 = list1.FindViewById<ListView>(Resource.Id.lstview);
            lstview1.EmptyView = list1.FindViewById<LinearLayout>(Resource.Id.emptyListView);
            ds1.OnBusy = delegate(bool isBusy)
            {
                ShowProgressBar(Activity, isBusy);
            };

            lstview1.Adapter = NewScheduleAdapter = new InternalAdapter() { Activity = Activity, DataSource = ds1 };

            lstview1.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(callvisitlist_ItemClick);
            views.Add(list1);

            View list0 = lif.Inflate(Resource.Layout.CommonListView, null);


            SearchEditText ucSearchEditText2 = list0.FindViewById<SearchEditText>(Resource.Id.scrSearchBox);
            // Each text change refreshes the history source, which reads the query back through
            // the SearchTextGetter assigned below.
            ucSearchEditText2.EtSearch.TextChanged += delegate
            {
                HistoryScheduleAdapter.DataSource.Refresh();
            };

            ListView lstview2 = list0.FindViewById<ListView>(Resource.Id.lstview);
            lstview2.EmptyView = list0.FindViewById<LinearLayout>(Resource.Id.emptyListView);

            ds2.SearchTextGetter = () => ucSearchEditText2.EtSearch.Text;
            ds2.OnBusy = delegate(bool isBusy)
            {
                ShowProgressBar(Activity, isBusy);
            };

            lstview2.Adapter = HistoryScheduleAdapter = new InternalAdapter() { Activity = Activity, DataSource = ds2 };

            lstview2.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(callvisitlist_ItemClick);
            views.Add(list0);

            View list2 = lif.Inflate(Resource.Layout.CommonListView, null);

            // Reuses the history adapter instead of creating a new one, so this page shows the
            // same rows as list0 and refreshes along with it.
            ListView lstview3 = list2.FindViewById<ListView>(Resource.Id.lstview);
            lstview3.EmptyView = list2.FindViewById<LinearLayout>(Resource.Id.emptyListView);
            lstview3.Adapter = HistoryScheduleAdapter;
            lstview3.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(callvisitlist_ItemClick);
            views.Insert(0, list2);


            View list3 = lif.Inflate(Resource.Layout.CommonListView, null);
            // Reuses the current-agenda adapter and, like list1, hides its search box.
            ListView lstview4 = list3.FindViewById<ListView>(Resource.Id.lstview);
            lstview4.EmptyView = list3.FindViewById<LinearLayout>(Resource.Id.emptyListView);
            SearchEditText ucSearchEditText3 = list3.FindViewById<SearchEditText>(Resource.Id.scrSearchBox);
            ucSearchEditText3.Visibility = ViewStates.Gone;
            lstview4.Adapter = NewScheduleAdapter;
            lstview4.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(callvisitlist_ItemClick);
            views.Add(list3);

            return views;
        }

        private void callvisitlist_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Subscribing here and unsubscribing in OnDestroyView ties the AgendasChanged handler to
        /// the view's lifetime. The title bar is shown with its own text and the slider search bar
        /// is hidden before Init runs.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            RepositoryService.AgendasChanged += AgendasChanged;
            View.FindViewById<TitleBar>(Resource.Id.MakeAppointTitle).Visibility = ViewStates.Visible;
            View.FindViewById<TitleBar>(Resource.Id.MakeAppointTitle).TitleText = "我的日程";
            View.FindViewById<RelativeLayout>(Resource.Id.sliderSearchBar).Visibility = ViewStates.Gone;
            Init();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
        }

        public override void OnResume()
        {
            base.OnResume();
            // The null checks cover a resume that happens before FillViews has assigned the
            // adapters.
            if (NewScheduleAdapter != null)
                NewScheduleAdapter.DataSource.Refresh();

            if (HistoryScheduleAdapter != null)
                HistoryScheduleAdapter.DataSource.Refresh();
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            RepositoryService.AgendasChanged -= AgendasChanged;
        }

        /// <summary>
        /// Uses Reload on both sources, whereas OnResume uses Refresh.
        /// </summary>
        private void AgendasChanged(object sender, EventArgs e)
        {
            NewScheduleAdapter.DataSource.Reload();
            HistoryScheduleAdapter.DataSource.Reload();
        }

        /// <summary>
        /// Sectioned adapter with DateTime sections and Agenda rows. boundItems maps each row view
        /// to the agenda most recently bound to it, so a patient lookup that finishes after the
        /// view has been recycled is discarded.
        /// </summary>
        private class InternalAdapter : BasicSectionListAdapter<ScheduleDataSource, DateTime, Agenda>
        {

            public Android.App.Activity Activity { get; set; }

            private readonly Dictionary<View, Agenda> boundItems = new Dictionary<View, Agenda>();

            protected override int SectionLayoutId
            {
                get { return Resource.Layout.CommonSectionHeader; }
            }

            protected override int ItemLayoutId
            {
                get { return Resource.Layout.ScheduleListItemView; }
            }

            public override void SetSectionView(int position, DateTime section, View view)
            {
                // Header text uses a year, two-digit month and two-digit day pattern with Chinese
                // unit markers.
                view.FindViewById<TextView>(Resource.Id.tvName).Text = section.ToString("yyyy年MM月dd日");
            }

            public override async void SetItemView(int position, DateTime section, Agenda item, View view)
            {
                // The binding is recorded before the await. The check after it returns early if a
                // later SetItemView call has bound a different agenda to this view, so stale
                // patient data never lands on it.
                boundItems[view] = item;
                var patient = await RepositoryService.GetPatient(item.PatientId);
                Agenda current;
                if (!boundItems.TryGetValue(view, out current) || !ReferenceEquals(current, item))
                    return;
                // When no patient is found, the name and avatar are left as they were, which on a
                // recycled view may be the previous row's values.
                if (patient != null)
                {
                    view.FindViewById<TextView>(Resource.Id.tvName).Text = patient.Name;
                    ImageView iv = view.FindViewById<ImageView>(Resource.Id._ivItemAvatar);

                    if (patient.AvatarUrl != null)
                    {
                        ImageHelper.SetImageSource(iv, patient.AvatarUrl);
                    }
                    else
                    {
                        // Without an avatar URL, the default portrait drawable is shown, replacing
                        // any image left on a recycled view.
                        iv.SetImageResource(Resource.Drawable.portrait);
                    }
                }

                TextView time = view.FindViewById<TextView>(Resource.Id.tvTime);
                // Renders as the label 预约时间, then a full-width colon, then the agenda's Period.
                time.Text = string.Format("{0}：{1}", "预约时间", item.Period);
            }
        }
    }
}
