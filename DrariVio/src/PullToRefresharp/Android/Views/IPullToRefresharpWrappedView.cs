/*
 * Extends the pull-to-refresh contract with hooks for a wrapped view: activation, top margin,
 * forced touch handling, top detection and a completion event.
 */
using System;
using Android.Runtime;
using Android.Views;

namespace PullToRefresharp.Android.Views
{
    public interface IPullToRefresharpWrappedView: IPullToRefresharpView
    {
        void OnRefreshActivated();

        void SetTopMargin(int margin);

        void ForceHandleTouchEvent(MotionEvent e);

        bool IsAtTop { get; }

        bool IgnoreTouchEvents { get; set; }

        event EventHandler RefreshCompleted;
    }
}
