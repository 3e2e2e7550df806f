// Stands in for the PullToRefresharp library's widget ListView, which the app compiled in beside
// the library's interfaces (PullToRefresharp/Android/Views) and which is missing here. Layouts
// name it <PullToRefresharp.Android.Widget.ListView>. The Device's `pull <id>` calls DevicePull,
// which raises RefreshActivated; the view stays Refreshing until OnRefreshCompleted.
using System;
using Android.Content;
using Android.Util;
using PullToRefresharp.Android.Views;

namespace PullToRefresharp.Android.Widget
{
    public class ListView : global::Android.Widget.ListView, IPullToRefresharpView
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            PullToRefreshEnabled = true;
        }

        public bool PullToRefreshEnabled { get; set; }

        public PullToRefresharpRefreshState RefreshState { get; private set; }

        public event EventHandler RefreshActivated;

        /// <summary>A pull released past the header, as the Device makes it.</summary>
        public void DevicePull()
        {
            if (!PullToRefreshEnabled || RefreshState == PullToRefresharpRefreshState.Refreshing)
                return;
            RefreshState = PullToRefresharpRefreshState.Refreshing;
            if (RefreshActivated != null)
                RefreshActivated(this, EventArgs.Empty);
        }

        public void OnRefreshCompleted()
        {
            RefreshState = PullToRefresharpRefreshState.PullToRefresh;
        }
    }
}
