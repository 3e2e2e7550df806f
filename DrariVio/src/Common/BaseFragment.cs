/*
 * Base support fragment that reports page start on resume and page end on pause to the analytics
 * agent under the runtime class name. It also shows or hides a progress layout found in a host
 * activity.
 */
using Android.OS;
using Android.Content;
using Android.Views;

namespace DrariVio.Common
{
    public class BaseFragment : Android.Support.V4.App.Fragment
    {
        public override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        public override void OnResume()
        {
            base.OnResume();

            // GetType() returns the concrete subclass, so each derived fragment is tracked under
            // its own name.
            Com.Umeng.Analytics.MobclickAgent.OnPageStart(this.GetType().Name);
        }

        public override void OnPause()
        {
            base.OnPause();

            Com.Umeng.Analytics.MobclickAgent.OnPageEnd(this.GetType().Name);
        }

        Android.Widget.LinearLayout ll;
        /// <summary>
        /// The layout is looked up in the first activity passed and then cached; later calls reuse
        /// it whatever activity they pass. Hiding uses Gone, so the layout takes no space.
        /// </summary>
        public void ShowProgressBar(Android.App.Activity activity, bool isBusy)
        {
            if (ll == null)
            {
                ll = activity.FindViewById<Android.Widget.LinearLayout>(Resource.Id.linearlayout);
            }
            if (isBusy)
            {
                ll.Visibility = ViewStates.Visible;
            }
            else
            {
                ll.Visibility = ViewStates.Gone;
            }
        }
    }
}
