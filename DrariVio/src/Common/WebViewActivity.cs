/*
 * Abstract activity base that hosts a WebView with JavaScript enabled. Its WebViewClient shows a
 * dismissible HUD when a page starts and closes it when the page finishes. It also forwards
 * page-finished and resource-load callbacks to the WebPageFinished and LoadResource events, which
 * are raised with a null sender. A file chooser result matching FILECHOOSER_RESULTCODE is passed
 * to mUploadMessage, and the back key steps back through the WebView's history before the activity
 * handles it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Content.PM;
using AndroidHUD;
using Android.Net;

namespace DrariVio.Common
{
	/// <summary>
	/// Used by activity to load html from url
	/// </summary>
	public abstract class WebViewActivity : BaseActivity, View.IOnKeyListener
    {
		/// <summary>
		/// Request code that OnActivityResult matches to route a result to mUploadMessage.
		/// </summary>
		public const int FILECHOOSER_RESULTCODE = 1;

		/// <summary>
		/// Pending file chooser callback. It receives a single value and is then cleared, and
		/// results that arrive while it is null are ignored.
		/// </summary>
		public IValueCallback mUploadMessage;

		public event EventHandler WebPageFinished;
		private void OnWebPageFinished() {
			if(WebPageFinished != null)
				WebPageFinished(null, EventArgs.Empty);
		}

		public event EventHandler LoadResource;
		private void OnOnLoadResource() {
			if(LoadResource != null)
				LoadResource(null, EventArgs.Empty);
		}

		WebView webView;

        class TALRORIXWebViewClient : WebViewClient
        {
			WebViewActivity activity;

            public TALRORIXWebViewClient(WebViewActivity activityArg)
            {
                activity = activityArg;
            }

            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);

				activity.OnOnLoadResource();
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

				activity.OnWebPageFinished();
                
                AndHUD.Shared.Dismiss(view.Context);
            }

			public override void OnPageStarted(WebView view, string url, global::Android.Graphics.Bitmap favicon)
			{
				base.OnPageStarted(view, url, favicon);

				view.Context.AndHUDCanDismiss("正在加载……");
			}
        }

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// FindViewById finds the view only if a layout containing Resource.Id.webView is
			// already set when this runs.
			webView = FindViewById<WebView>(Resource.Id.webView);
			WebChromeClient webChromeClient = new TALRORIXWebChromeClient(this);
			webView.SetWebChromeClient(webChromeClient);

			webView.SetWebViewClient(new TALRORIXWebViewClient(this));
			webView.Settings.JavaScriptEnabled = true;
			
			webView.SetOnKeyListener(this);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent intent)
		{
			if(requestCode == FILECHOOSER_RESULTCODE)
			{
				if (null == mUploadMessage)
					return;
				// Use RESULT_OK only if you're implementing WebView inside an Activity
				global::Android.Net.Uri result = intent == null || resultCode != Result.Ok ? null : intent.Data;
				mUploadMessage.OnReceiveValue(result);
				mUploadMessage = null;
			}
		}

        public bool OnKey(View v, Keycode keyCode, KeyEvent e)
        {
            if (e.Action == KeyEventActions.Down && keyCode == Keycode.Back)//表示按返回键
            {
                if (webView.CanGoBack())//表示按返回键时的操作
                {
                    webView.GoBack();//后退

                    return true;//已处理
                }
            }

            return false;
        }
    }
}
