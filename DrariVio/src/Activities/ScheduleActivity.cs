/*
 * Hosts a ScheduleFragment in schedule_container and reports the resume and pause events of this
 * screen to the analytics agent.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using DrariVio.Common;
using Android.Content.PM;
using DrariVio.Services;
using DrariVio.Models;
using GalaSoft.MvvmLight.Helpers;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ScheduleActivity : Android.Support.V4.App.FragmentActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ScheduleView);

            // CommitAllowingStateLoss goes ahead with the commit even if the state has already
            // been saved, instead of throwing.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.schedule_container, new ScheduleFragment()).CommitAllowingStateLoss();
        }
        
        protected override void OnResume()
        {
            base.OnResume();

            Com.Umeng.Analytics.MobclickAgent.OnResume(this);
        }

        protected override void OnPause()
        {
            base.OnPause();

            Com.Umeng.Analytics.MobclickAgent.OnPause(this);
        }

        /// <summary>
        /// The base implementation is not called, so nothing is written to outState. OnCreate adds
        /// a new fragment each time anyway.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Nothing
        }
    }
}
