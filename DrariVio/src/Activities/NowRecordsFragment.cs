/*
 * Shows a list of records in a fragment and keeps it current through two RepositoryService events,
 * which are subscribed when the view is created and removed when it is destroyed. OnViewCreated
 * connects the adapter to a NowRecordsDataSource whose busy callback drives the progress bar. It
 * then runs the network handler once so the header matches the connection state at that moment.
 * Tapping a row opens RecordDetailsActivity with the record's Id. A long press offers one context
 * action that passes the record to RepositoryService.CirclesCleanAsync, and InternalAdapter fills
 * each row from a Record.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight;
using DrariVio.ViewModels;
using DrariVio.DataSources;

namespace DrariVio.Activities
{
    public class NowRecordsFragment : BaseListFragment
    {
        /// <summary>
        /// Kept as a typed reference next to ListAdapter so the handlers can reach DataSource and
        /// the indexer without casting.
        /// </summary>
        InternalAdapter Adapter { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
            // Inflated with a null parent, so the layout's root is not measured against any
            // container when it is built.
            return inflater.Inflate(Resource.Layout.NowRecordsFragment, null);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Both subscriptions are removed in OnDestroyView; without that the service would keep
            // calling handlers that read View and Adapter after the view is gone.
            RepositoryService.NetworkConnectionChanged += NetworkConnectionChanged;
            RepositoryService.RecordsChanged += RecordsChanged;

            this.View.FindViewById<LinearLayout>(Resource.Id.AddNewDoctor).Click += (sender, e) => {
                StartActivity(new Intent(Activity, typeof(WechatsActivity)));
            };

            // ListAdapter and Adapter point at the same object, so the list view and the handlers
            // below work on one data source.
            ListAdapter = Adapter = new InternalAdapter
            {
                Activity = Activity,
                DataSource = new NowRecordsDataSource
                {
                    OnBusy = (isBusy) => ShowProgressBar(Activity, isBusy)
                }
            };

            // Called directly once so the header reflects the connection state at creation instead
            // of waiting for the first change event.
            NetworkConnectionChanged(null, EventArgs.Empty);

            RegisterForContextMenu(ListView);
        }

        /// <summary>
        /// Empty override that skips the base call, so nothing is written to the bundle.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            RepositoryService.NetworkConnectionChanged -= NetworkConnectionChanged;
            RepositoryService.RecordsChanged -= RecordsChanged;
        }

        void RecordsChanged(object sender, EventArgs e)
        {
            // Every RecordsChanged event from the service triggers a reload of the whole data
            // source.
            Adapter.DataSource.Reload();
        }

        void NetworkConnectionChanged(object sender, EventArgs e)
        {
            // The header is visible only while offline: connected gives Gone, disconnected gives
            // Visible.
            View.FindViewById<LinearLayout>(Resource.Id.Header42).Visibility = RepositoryService.IsNetworkConnected ? ViewStates.Gone : ViewStates.Visible;
        }

        public override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // A negative id is ignored; otherwise it is narrowed to int and used as the adapter
            // index, and a null entry is also ignored.
            if (id < 0)
                return;

            var record = Adapter[(int)id];
            if (record == null)
                return;

            var intent = new Intent(Activity, typeof(RecordDetailsActivity));
            intent.PutExtra("RecordId", record.Id);
            StartActivity(intent);
        }

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
            // A null info or negative id returns before any item is added, so the menu stays
            // empty.
            if (info == null || info.Id < 0)
                return;

            menu.SetHeaderTitle("操作");
            // Item id 1 is the value OnContextItemSelected switches on, so the two must change
            // together.
            menu.Add(0, 1, 0, "删除");
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            var info = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            if (info.Id < 0)
                return base.OnContextItemSelected(item);

            var record = Adapter[(int)info.Id];
            if (item == null)
                return base.OnContextItemSelected(item);

            switch (item.ItemId)
            {
                case 1:
                    // The result of the call is neither awaited nor checked, so the handler
                    // returns true without waiting for it.
                    RepositoryService.CirclesCleanAsync(record);
                    break;

                default:
                    return base.OnContextItemSelected(item);
            }

            // Returning true marks the selection as handled, so Android stops passing it on.
            return true;
        }

        #region Code Of InternalAdapter

        /// <summary>
        /// Binds one Record to a row built from the NowRecordItem layout that LayoutId names.
        /// </summary>
        public class InternalAdapter : BasicListAdapter<Record>
        {
            public Activity Activity { get; set; }

            protected override int LayoutId
            {
                get { return Resource.Layout.NowRecordItem; }
            }

            public override void SetView(int position, Record item, View view)
            {
                TextView tvName = view.FindViewById<TextView>(Resource.Id.tvName);
                TextView tvTime = view.FindViewById<TextView>(Resource.Id.tvTime);
                TextView tvMessage = view.FindViewById<TextView>(Resource.Id.tvMessage);
                TextView tvNew = view.FindViewById<TextView>(Resource.Id.tvNew);

                tvName.Text = item.Topic;
                // Shows the time of the last chat when one exists, otherwise the record's creation
                // time.
                tvTime.Text = item.LastChat == null ?
                    item.CreateTime.ToTimeString() : item.LastChat.CreateTime.ToTimeString();
                tvMessage.Text = item.Message;

                // Badge rule: null Unread hides the badge, Unread 0 shows "new", and Unread 3
                // shows "3".
                tvNew.Visibility = item.Unread == null ? ViewStates.Gone : ViewStates.Visible;
                tvNew.Text = item.Unread.GetValueOrDefault() == 0 ? "new" :
                    item.Unread.GetValueOrDefault().ToString();

                ImageView ivAvatar = view.FindViewById<ImageView>(Resource.Id.ivAvatar);

                // A record with its own Icon loads it and returns early, skipping the Scope
                // defaults below.
                if (item.Icon != null)
                {
                    ImageHelper.SetImageSource(ivAvatar, item.Icon);
                    return;
                }

                // Without an icon, each listed Scope gets its own default drawable; a scope not
                // listed leaves whatever image the view already holds.
                switch (item.Scope)
                {
                    case Scope.Patient:
                        ivAvatar.SetImageResource(Resource.Drawable.avatar_patient_default);
                        break;

                    case Scope.Department:
                        ivAvatar.SetImageResource(Resource.Drawable.avatar_department_default);
                        break;

                    case Scope.Feedback:
                        ivAvatar.SetImageResource(Resource.Drawable.avatar_feedback_default);
                        break;

                    case Scope.Doctor:
                        ivAvatar.SetImageResource(Resource.Drawable.avatar_doctor_default);
                        break;
                }
            }
        }

        #endregion

    }
}
