/*
 * Opens a web page chosen by the caller: the launching intent supplies "Title" for the title bar
 * and "Url" for the web view, after the shared layout is set and the base activity is set up.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;
using Android.Webkit;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class WebActivity : WebViewActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.WebSite);
            base.OnCreate(bundle);

            var webView = FindViewById<WebView>(Resource.Id.mainWebView);

            // Both extras are read by name, and GetStringExtra returns null for one that is
            // missing.
            var title = Intent.GetStringExtra("Title");
            FindViewById<TitleBar>(Resource.Id.titlebar).TitleText = title;

            var url = Intent.GetStringExtra("Url");
            
            webView.LoadUrl(url);
        }
    }
}
