/*
 * Defines the three refresh states and a pull-to-refresh view contract: an enable switch, a
 * readable state, an activation event and a completion call.
 */
using Android.Runtime;
using System;

namespace PullToRefresharp.Android.Views
{
    public enum PullToRefresharpRefreshState
    {
        PullToRefresh,
        ReleaseToRefresh,
        Refreshing
    }

    public interface IPullToRefresharpView
    {

        bool PullToRefreshEnabled { get; set; }
        PullToRefresharpRefreshState RefreshState { get; }

        event EventHandler RefreshActivated;

        void OnRefreshCompleted();
    }
}
