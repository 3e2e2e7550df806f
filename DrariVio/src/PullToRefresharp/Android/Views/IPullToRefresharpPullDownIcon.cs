/*
 * Contract for a pull-down icon with a single float progress setter.
 */
namespace PullToRefresharp.Android.Views
{
    public interface IPullToRefresharpPullDownIcon
    {
        void SetProgress(float progress);
    }
}
