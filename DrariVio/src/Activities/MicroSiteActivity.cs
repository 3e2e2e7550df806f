/*
 * Shows a doctor's micro-site in a WebView and offers a share menu for it at the bottom of the
 * screen. OnCreate builds the page address from the DoctorId extra and loads it. When the IsLogin
 * extra is true, it also hooks page events so the stored user name and password are pushed into
 * the page script, and a settings button shows only on that exact address. The share button
 * inflates a fresh menu each time into one PopupWindow that is created on first use, and each menu
 * action reads the same url field.
 */
using System;
using Android.App;
using Android.Content.PM;
using DrariVio.Common;
using Com.Tencent.MM.Sdk.Openapi;
using DrariVio.Services;
using Newtonsoft.Json.Linq;
using Android.Webkit;
using Android.Widget;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Views.Animations;
using AndroidHUD;
using Android.Content;
using DrariVio.Models;

namespace DrariVio.Activities
{
	[Activity (Label = "@string/ApplicationName", ScreenOrientation = ScreenOrientation.Portrait, Theme="@android:style/Theme.Light.NoTitleBar")]			
	public class MicroSiteActivity : WebViewActivity
	{
		/// <summary>
		/// Set once in OnCreate; the share actions, the clipboard copy and the browser intent all
		/// read it, and the login hooks compare the WebView's current address against it.
		/// </summary>
		private string url;
		/// <summary>
		/// Null until the first share click; after that the same window is reused and only its
		/// content view is swapped.
		/// </summary>
		private PopupWindow mpopupWindow;
		private ImageButton btShare;
		private IWXAPI api;

		protected override void OnCreate (Android.OS.Bundle bundle)
		{	
			SetContentView (Resource.Layout.WebViewLayout);
			base.OnCreate (bundle);

			//绑定返回按钮事件
			var ivBack = FindViewById<RelativeLayout> (Resource.Id.ivBack);
			ivBack.Click += (param0, param1) => OnBackPressed ();
			
			//获取WebView
			var webView = FindViewById<WebView> (Resource.Id.webView);
			
			//调入页面  
			url = string.Format ("http://microsite.example/doctor/{0}?from=app", Intent.GetIntExtra ("DoctorId", -1));
			var btSetting = FindViewById<ImageButton> (Resource.Id.btSetting);
			// Login-only behavior: without the IsLogin extra the settings button stays hidden and
			// no script is ever injected.
			if (Intent.GetBooleanExtra ("IsLogin", false)) {
				LoadResource += (sender, e) => {
					// Only the micro-site start page gets the credentials; other pages reached by
					// navigation are left alone. Values are escaped first so that a quote in a
					// password cannot end the script's string literal.
					if (webView.Url == url) {
						webView.LoadUrl ("javascript:(function test(){ "
							+ string.Format ("_username='{0}';_password='{1}'", EscapeJavaScript (RepositoryService.UserName), EscapeJavaScript (RepositoryService.Password))
							+ " })()");
					}
				};
				btSetting.Visibility = ViewStates.Visible;
				WebPageFinished += (sender, e) => {
					btSetting.Click += (a, b) => webView.LoadUrl ("javascript:system_set()");
					// The settings button, whose click runs system_set() in the page, is shown
					// only while the start page is displayed.
					if (webView.Url == url) {
						btSetting.Visibility = ViewStates.Visible;
					} else {
						btSetting.Visibility = ViewStates.Gone;
					}
				};
			} else {
				btSetting.Visibility = ViewStates.Gone;
			}
			// Loading starts after the handlers above are attached, so the first page load already
			// triggers them.
			webView.LoadUrl (url);
			
			btShare = FindViewById<ImageButton> (Resource.Id.btShare);
			btShare.Click += btShare_Click;
			
			// Kept for the two SendWX share handlers.
			api = Utility.GetWXAPI (this);
			AnalyticsService.OnEvent ("EnterMicroSite");
		}

		/// <summary>
		/// Backslashes are doubled first; doing it after the quote step would double the backslash
		/// added before each quote. Example: it's becomes it\'s, and a line break becomes \n. Null
		/// is returned as is, and string.Format then writes it as empty text.
		/// </summary>
		private static string EscapeJavaScript (string value)
		{
			if (value == null)
				return value;
			return value.Replace ("\\", "\\\\").Replace ("'", "\\'").Replace ("\r", "\\r").Replace ("\n", "\\n");
		}

		#region private void btShare_Click(object sender, EventArgs e)
		/// <summary>
		/// A new menu view is inflated on every click, so its button handlers are attached to fresh
		/// views each time.
		/// </summary>
		private void btShare_Click (object sender, EventArgs e)
		{
			// 获取分享菜单布局  
			var menuView = View.Inflate (this.ApplicationContext, Resource.Layout.share_popup, null);
			var ivWecat = menuView.FindViewById<ImageView> (Resource.Id.ivWecat); // 分享微信键
			var ivFriendsCircle = menuView.FindViewById<ImageView> (Resource.Id.ivIvFriendsCircle); // 分享朋友圈键
			var ivSina = menuView.FindViewById<ImageView> (Resource.Id.ivSina); // 分享新浪键
			var ivMore = menuView.FindViewById<ImageView> (Resource.Id.ivMore); // 分享更多键
			var ivCopyLink = menuView.FindViewById<ImageView> (Resource.Id.ivCopyLink); // 拷贝网站链接
			var ivOpenBrowser = menuView.FindViewById<ImageView> (Resource.Id.ivOpenBrowser); // 在浏览器中打开
			var tvCancel = menuView.FindViewById<TextView> (Resource.Id.tvCancel);
			
			ivWecat.Click += ivWecat_Click;
			ivFriendsCircle.Click += ivFriendsCircle_Click;
			ivSina.Click += ivSina_Click;
			ivMore.Click += ivMore_Click;
			// Puts the page address on the clipboard, confirms with a toast, and closes the menu.
			ivCopyLink.Click += (param0, param1) => {
				Android.Text.ClipboardManager cm = (Android.Text.ClipboardManager)Android.App.Application.Context.GetSystemService ("clipboard");
				cm.Text = url;
				Toast.MakeText (this, "链接复制成功！", ToastLength.Short).Show ();
				mpopupWindow.Dismiss ();
			};
			ivOpenBrowser.Click += (param0, param1) => {
				Intent i = new Intent ("android.intent.action.VIEW");
				i.SetData (Android.Net.Uri.Parse (url));
				StartActivity (i);
				mpopupWindow.Dismiss ();
			};
			tvCancel.Click += (param0, param1) => mpopupWindow.Dismiss();
			
			// 设置监听分享菜单的点击事件
			menuView.Click += (param0, param1) => mpopupWindow.Dismiss();
			
			         
			// 加载菜单Menu动画  
			menuView.StartAnimation (AnimationUtils.LoadAnimation (this.ApplicationContext, Resource.Animation.shareMenuAppear));
			var parent = menuView.FindViewById<LinearLayout> (Resource.Id.parentLayout);
			parent.StartAnimation (AnimationUtils.LoadAnimation (this.ApplicationContext, Resource.Animation.shareBack));
			         
			// 创建PopupWindow, 宽高均是填充屏幕  
			if (mpopupWindow == null) {
				mpopupWindow = new PopupWindow (this);
				mpopupWindow.Width = ViewGroup.LayoutParams.MatchParent;
				mpopupWindow.Height = ViewGroup.LayoutParams.MatchParent;
				mpopupWindow.SetBackgroundDrawable (new BitmapDrawable ());        
				mpopupWindow.Focusable = true;
				mpopupWindow.OutsideTouchable = true;
			}
			// Content is replaced on every click because a new menu view was inflated above.
			mpopupWindow.ContentView = menuView;
			// 显示窗口在底部
			mpopupWindow.ShowAtLocation (btShare, GravityFlags.Bottom, 0, 0);
			mpopupWindow.Update ();
		}
		#endregion

		private string _shareDescription = "全面了解我的最新观点，动态信息的最佳途径。";
            
		#region void ivSina_Click (object sender, EventArgs e)
		private void ivSina_Click (object sender, EventArgs e)
		{
			// Unlike the two SendWX handlers, this one does not await and shows no result message.
			Utility.SendWeibo (this, url, "欢迎访问我的微站点", _shareDescription);
			AnalyticsService.OnEvent ("ShareMicroSite");
			mpopupWindow.Dismiss ();
		}
		#endregion
            
		#region void ivWecat_Click (object sender, EventArgs e)
		/// <summary>
		/// The menu is dismissed only after the send finishes, so it stays up while awaiting; a
		/// non-null msg from SendWX is shown as a toast. This differs from ivFriendsCircle_Click
		/// only in the second SendWX argument, 0 here and 1 there.
		/// </summary>
		async void ivWecat_Click (object sender, EventArgs e)
		{		
			string msg = await Utility.SendWX (api, 0, url, "MicroSite", "欢迎访问我的微站点", _shareDescription);
			AnalyticsService.OnEvent ("ShareMicroSite");
			mpopupWindow.Dismiss ();
			if (msg != null) {
				Toast.MakeText (this, msg, ToastLength.Short).Show ();
			}
		}
		#endregion
            
		#region void ivFriendsCircle_Click (object sender, EventArgs e)
		async void ivFriendsCircle_Click (object sender, EventArgs e)
		{
			string msg = await Utility.SendWX (api, 1, url, "MicroSite", "欢迎访问我的微站点", _shareDescription);
			AnalyticsService.OnEvent ("ShareMicroSite");
			mpopupWindow.Dismiss ();
			if (msg != null) {
				Toast.MakeText (this, msg, ToastLength.Short).Show ();
			}
		}
		#endregion

		#region ivMore_Click (object sender, EventArgs e)
		/// <summary>
		/// Hands the address and description to Utility.ShareMore, then logs the same
		/// ShareMicroSite event as the other share actions.
		/// </summary>
		void ivMore_Click (object sender, EventArgs e)
		{
			Utility.ShareMore (this, url, _shareDescription);
			AnalyticsService.OnEvent ("ShareMicroSite");
			mpopupWindow.Dismiss ();
		}
		#endregion
	}
}
