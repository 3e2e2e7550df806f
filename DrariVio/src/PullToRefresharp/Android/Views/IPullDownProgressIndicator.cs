/*
 * Lets a pull-down indicator receive drag progress and the current refresh state.
 */
using Android.Runtime;

namespace PullToRefresharp.Android.Views
{
    public interface IPullDownProgressIndicator
    {
        void SetProgress(float progress);
        void SetRefreshState(PullToRefresharpRefreshState state);
    }
}
