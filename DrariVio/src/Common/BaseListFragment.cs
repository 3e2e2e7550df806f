/*
 * Fragment counterpart of BaseListActivity. On resume and pause it reports only page start and end
 * to Umeng, under the concrete class name, without the session calls. It also has the same cached
 * loading-indicator toggle.
 */
namespace DrariVio.Common
{
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Support.V4.App;
    using Android.Views;
    using Android.Widget;
    using Com.Umeng.Analytics;

    public class BaseListFragment : Android.Support.V4.App.ListFragment
    {
        #region Fields

        LinearLayout ll;

        #endregion

        #region Methods

        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        public override void OnResume()
        {
            base.OnResume();
            MobclickAgent.OnPageStart(this.GetType().Name);
        }

        public override void OnPause()
        {
            base.OnPause();
            MobclickAgent.OnPageEnd(this.GetType().Name);
        }

        /// <summary>
        /// Finds llLoading in the passed activity once and caches it. Gone, unlike Invisible, frees
        /// its space while idle.
        /// </summary>
        public void ShowProgressBar(Activity activity,bool isBusy)
        {
            if (this.ll == null)
            {
                this.ll = activity.FindViewById<LinearLayout>(Resource.Id.llLoading);
            }
            this.ll.Visibility = isBusy ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion
    }
}
