/*
 * Base for activities that reports each screen to the MobclickAgent analytics calls on resume and
 * pause, hides the soft keyboard when a touch goes down, and shows or hides a progress layout.
 * Page names come from the runtime type name, so each subclass is reported under its own class
 * name.
 */
using System;
using Android.App;
using Android.Views.InputMethods;
using Android.Runtime;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace DrariVio.Common
{
    public abstract class BaseActivity : Activity
    {
        private LinearLayout ll;
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        public void ShowProgressBar(Activity activity, bool isBusy)
        {
            // The layout is looked up once and cached, so later calls reuse the view found in the
            // first activity passed, even if another activity is given.
            if (ll == null)
            {
                ll = activity.FindViewById<LinearLayout>(Resource.Id.linearLayout_progress);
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

        protected override void OnResume()
        {
            base.OnResume();
            // OnPageStart and OnPageEnd are paired by the same type name so the agent can time
            // each screen.
            Com.Umeng.Analytics.MobclickAgent.OnPageStart(this.GetType().Name);
            Com.Umeng.Analytics.MobclickAgent.OnResume(this);
        }

        protected override void OnPause()
        {
            base.OnPause();
            Com.Umeng.Analytics.MobclickAgent.OnPageEnd(this.GetType().Name);
            Com.Umeng.Analytics.MobclickAgent.OnPause(this);
        }

        /// <summary>
        /// Activity.OnTouchEvent receives only touches that no view consumed, so tapping empty
        /// space dismisses the keyboard.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                HideSoftInput();
            }
            return base.OnTouchEvent(e);
        }

        public void HideSoftInput()
        {
            // The focused view may be absent or not attached to a window, and either case leaves
            // nothing to hide.
            if (this.CurrentFocus != null && this.CurrentFocus.WindowToken != null)
            {
                ((InputMethodManager)this.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(this.CurrentFocus.WindowToken, HideSoftInputFlags.None);
            }
        }
    }
}
