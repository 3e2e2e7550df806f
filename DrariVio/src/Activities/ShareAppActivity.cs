/*
 * Shows the app's share poster in a web view, and the title-bar button opens a full-screen popup
 * of share targets for the same download link. WeChat chat, WeChat friends circle, Weibo and the
 * generic share each log the "ShareApp" analytics event; copy-link and open-in-browser use the
 * link directly. One PopupWindow is created on the first click and reused, with a freshly inflated
 * layout and fresh handlers each time. Every target, the cancel button and a background tap
 * dismiss it. The WeChat API handle is obtained in OnCreate and used by both WeChat handlers.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using DrariVio.Common;
using Android.Graphics;
using Android.Webkit;
using Android.Views.Animations;
using Android.Graphics.Drawables;
using Com.Tencent.MM.Sdk.Openapi;
using Android.Views;
using Android.Net;
using DrariVio.Services;

namespace DrariVio.Activities
{
  [Activity(Label = "@string/ApplicationName"
  , Theme = "@android:style/Theme.Light.NoTitleBar"
  , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
  public class ShareAppActivity : WebViewActivity
  {
    /// <summary>
    /// 分享下载地址
    /// </summary>
    string url;
    private PopupWindow mpopupWindow;
    ImageButton btShare;
    /// <summary>
    /// Description text used by the Weibo, WeChat and generic share targets.
    /// </summary>
    string _shareDescription = "嗨，我在使用「微诊」，快来试试这个简单易用且高效的小工具，点击下载按钮或扫描二维码即可下载哦~";

    /// <summary>
    /// 申明微信 API
    /// </summary>
    IWXAPI api;

    protected override void OnCreate(Bundle bundle)
    {
      this.SetContentView(Resource.Layout.ShareApp);
      base.OnCreate(bundle);

      this.FindViewById<TextView>(Resource.Id.title).Text = "分享微诊";
      this.FindViewById<RelativeLayout>(Resource.Id.ivBack).Click += (s, e) =>
      {
        this.OnBackPressed();
      };
      var wv = this.FindViewById<WebView>(Resource.Id.wvContent);

      // This link is both the page shown here and the link every share target sends, copies or
      // opens.
      url = "http://app.example/doctor/poster.html"; 
      wv.LoadUrl(url);

      btShare = this.FindViewById<ImageButton>(Resource.Id.ivFun);
      btShare.Click += new EventHandler(btShare_Click);
      api = DrariVio.Common.Utility.GetWXAPI(this);
    }

    void btShare_Click(object sender, EventArgs e)
    {
      // A new layout is inflated on each click, so the handlers attached below never pile up on
      // earlier views.
      var parent = View.Inflate(this.ApplicationContext, Resource.Layout.Popup_Console, null);
      // 查找分享图标
      var ivWecat = parent.FindViewById<ImageView>(Resource.Id.ivWechat);
      var ivSina = parent.FindViewById<ImageView>(Resource.Id.ivSina);
      var ivFriends = parent.FindViewById<ImageView>(Resource.Id.ivFriendsCircle);
      // 查找查找更多按钮
      var ivMore = parent.FindViewById<ImageView>(Resource.Id.ivFavorites);
      // 查找底部菜单
      var ivCopy = parent.FindViewById<ImageView>(Resource.Id.ivTimeline);
      var ivBrowser = parent.FindViewById<ImageView>(Resource.Id.ivQQ);
      var tvCancel = parent.FindViewById<TextView>(Resource.Id.tvCancel);

      ivWecat.Click += new EventHandler(ivWecat_Click);

      ivFriends.Click += new EventHandler(ivFriendsCircle_Click);
      ivSina.Click += new EventHandler(ivSina_Click);

      ivMore.Click += new EventHandler(ivMore_Click);

      ivCopy.Click += (s, X) =>
      {
        ClipboardManager clipboard = (ClipboardManager)Application.Context.GetSystemService(Context.ClipboardService);
        clipboard.Text = url;
        Toast.MakeText(this, "链接复制成功！", ToastLength.Short).Show();
        mpopupWindow.Dismiss();
      };

      ivBrowser.Click += (s, X) =>
      {
        var uri = Android.Net.Uri.Parse(url);
        //启动浏览器
        var intent = new Intent(Intent.ActionView);
        intent.SetData(uri);
        this.StartActivity(intent);
        mpopupWindow.Dismiss();
      };

      tvCancel.Click += (s, q) =>
      {
        mpopupWindow.Dismiss();
      };

      // Taps on the popup's root outside the menu also dismiss it.
      parent.Click += (s, q) =>
      {
        mpopupWindow.Dismiss();
      };

      parent.StartAnimation(AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.push_top_out));
      var layout = parent.FindViewById<LinearLayout>(Resource.Id.layoutAll);
      layout.StartAnimation(AnimationUtils.LoadAnimation(this.ApplicationContext, Resource.Animation.push_bottom_in_2));

      // The popup is created only once. A background drawable is set so that, together with
      // OutsideTouchable, touches outside the popup dismiss it.
      if (mpopupWindow == null)
      {
        mpopupWindow = new PopupWindow(this);
        mpopupWindow.Width = ViewGroup.LayoutParams.FillParent;
        mpopupWindow.Height = ViewGroup.LayoutParams.FillParent;
        mpopupWindow.SetBackgroundDrawable(new BitmapDrawable());
        mpopupWindow.Focusable = true;
        mpopupWindow.OutsideTouchable = true;
      }
      mpopupWindow.ContentView = parent;
      // The popup is shown at the bottom of the window that holds btShare, and its full-size
      // content covers the screen.
      mpopupWindow.ShowAtLocation(btShare, GravityFlags.Bottom, 0, 0);
      mpopupWindow.Update();
    }

    void ivSina_Click(object sender, EventArgs e)
    {
      DrariVio.Common.Utility.SendWeibo(this, url, "「微诊」管理病人好工具", _shareDescription);
      DrariVio.Services.AnalyticsService.OnEvent("ShareApp");
      mpopupWindow.Dismiss();
    }

    async void ivWecat_Click(object sender, EventArgs e)
    {
      // This differs from the friends-circle handler only in the second argument, 0 here and 1
      // there. A non-null result is shown as a toast, while the analytics event and the dismissal
      // happen regardless.
      var result = await Utility.SendWX(api, 0, url, "ShareApp", "「微诊」管理病人好工具", _shareDescription);
      AnalyticsService.OnEvent("ShareApp");
      mpopupWindow.Dismiss();
      if (result != null)
      {
        Toast.MakeText(this, result, ToastLength.Short).Show();
        return;
      }
    }
    async void ivFriendsCircle_Click(object sender, EventArgs e)
    {
      var result = await Utility.SendWX(api, 1, url, "ShareApp", "「微诊」管理病人好工具", _shareDescription);
      AnalyticsService.OnEvent("ShareApp");
      mpopupWindow.Dismiss();
      if (result != null)
      {
        Toast.MakeText(this, result, ToastLength.Short).Show();
        return;
      }
    }
    void ivMore_Click(object sender, EventArgs e)
    {
      DrariVio.Common.Utility.ShareMore(this, url, _shareDescription);
      DrariVio.Services.AnalyticsService.OnEvent("ShareApp");
      mpopupWindow.Dismiss();
    }

  }
}
