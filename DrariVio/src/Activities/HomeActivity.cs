/*
 * Shows the home screen: it places a HomeFragment into the layout's container, starts a data sync,
 * and runs the Umeng update check. A remote config value decides whether that check is forced. If
 * it is, the activity listens to the update dialog and closes itself when the user picks anything
 * but updating. Analytics sessions are reported on resume and pause.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V4.App;
using System.Linq.Expressions;
using DrariVio.Services;
using Com.Umeng.Update;
using DrariVio.Common;
using Android.Util;
using Android.Content.PM;
using Android.Graphics;
using Com.Umeng.Analytics;
using Android.Support.V4.View;

namespace DrariVio.Activities {
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", LaunchMode = Android.Content.PM.LaunchMode.SingleTop, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class HomeActivity : FragmentActivity, IUmengDialogButtonListener {
        /// <summary>
        /// Dialog status that OnClick accepts as the user choosing to update during a forced
        /// update.
        /// </summary>
        private const int UpdateStatusUpdate = 5;

        private bool _isForceUpdate = false;

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            this.SetContentView(DrariVio.Resource.Layout.Home);
            this.SupportFragmentManager.BeginTransaction().Replace(DrariVio.Resource.Id.flHome, new HomeFragment()).CommitAllowingStateLoss();

            RepositoryService.SyncData();

            UmengUpdateAgent.SetUpdateOnlyWifi(false);
            int minCode;
            int.TryParse(MobclickAgent.GetConfigParams(this, "MinUpdateVersionCode"), out minCode);
            // A missing or non-numeric config value leaves minCode at 0. Otherwise a minimum of 12
            // forces the update when the installed version code is 12 or lower.
            _isForceUpdate = minCode >= Utility.GetAppVersionCode(this);
            if (_isForceUpdate) {
                UmengUpdateAgent.SetDialogListener(this);
                UmengUpdateAgent.ForceUpdate(this);
            } else {
                UmengUpdateAgent.Update(this);
            }
        }

        protected override void OnResume() {
            base.OnResume();
            MobclickAgent.OnResume(this);
        }

        protected override void OnPause() {
            base.OnPause();
            MobclickAgent.OnPause(this);
        }

        /// <summary>
        /// The base method is not called, so no view or fragment state is written to outState.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState) {
            //does nothing
        }

        public void OnClick(int status) {
            if (status != UpdateStatusUpdate && _isForceUpdate) {
                Toast.MakeText(this, "非常抱歉，您需要更新应用才能继续使用", ToastLength.Long).Show();
                this.Finish();
            }
        }

    }
}
