/*
 * Base for list screens. On each resume and pause it reports the page start or end and the session
 * resume or pause to Umeng analytics, using the concrete class name as the page name. It also
 * offers a toggle for a loading indicator that derived activities call from their data sources'
 * OnBusy.
 */
namespace DrariVio.Common
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using Com.Umeng.Update;
    using Com.Umeng.Analytics;

    public abstract class BaseListActivity : ListActivity
    {
        #region 字段

        LinearLayout ll;

        #endregion


        #region 生命周期管理

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        protected override void OnResume()
        {
            base.OnResume();
            MobclickAgent.OnPageStart(this.GetType().Name);
            MobclickAgent.OnResume(this);
        }

        protected override void OnPause()
        {
            base.OnPause();
            MobclickAgent.OnPageEnd(this.GetType().Name);
            MobclickAgent.OnPause(this);
        }

        /// <summary>
        /// The llLoading view is looked up in the given activity on the first call and cached;
        /// later calls reuse it whatever activity is passed. True shows it, and false sets it to
        /// Gone so it takes no layout space.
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
