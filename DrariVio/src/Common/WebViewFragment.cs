/*
 * Fragment form of WebViewActivity, with the same WebView setup, HUD handling, WebPageFinished and
 * LoadResource events, file chooser callback and back-key history handling. Here the wiring
 * happens in OnViewCreated against the fragment's inflated view. Subclasses such as TrendFragment
 * inflate a layout containing Resource.Id.webView and must call the base OnViewCreated before
 * loading pages, since that is where the clients are attached.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHUD;
using Android.Content.PM;
using Android.Content;
using Android.Net;
using DrariVio.Services;

namespace DrariVio.Common
{

    /// <summary>
    /// Used by activity to load html from url
    /// </summary>
	public abstract class WebViewFragment : BaseFragment, View.IOnKeyListener
    {
        public const int FILECHOOSER_RESULTCODE = 1;
		public IValueCallback mUploadMessage;

        public event EventHandler WebPageFinished;
		/// <summary>
		/// Raised from the client's OnPageFinished with a null sender, so handlers read state from
		/// the views they captured.
		/// </summary>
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

        class TALRORIXFragmentWebViewClient : WebViewClient
        {
			WebViewFragment fragment;

            public TALRORIXFragmentWebViewClient(WebViewFragment fragmentArg)
            {
                fragment = fragmentArg;
            }

            public override void OnLoadResource(WebView view, string url)
            {
                base.OnLoadResource(view, url);

				fragment.OnOnLoadResource();
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

				fragment.OnWebPageFinished();
                
                // Dismisses through the WebView's context, the same one OnPageStarted showed the
                // HUD with.
                AndHUD.Shared.Dismiss(view.Context);
            }

			public override void OnPageStarted(WebView view, string url, global::Android.Graphics.Bitmap favicon)
			{
				base.OnPageStarted(view, url, favicon);

				view.Context.AndHUDCanDismiss("正在加载……");
			}
        }

		public override void OnViewCreated(global::Android.Views.View view, global::Android.OS.Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			// View is the root returned by the subclass's OnCreateView, so that layout must
			// contain Resource.Id.webView.
			webView = View.FindViewById<WebView>(Resource.Id.webView);
			WebChromeClient webChromeClient = new TALRORIXFragmentWebChromeClient(this);
			webView.SetWebChromeClient(webChromeClient);

			webView.SetWebViewClient(new TALRORIXFragmentWebViewClient(this));
			webView.Settings.JavaScriptEnabled = true;
			
			webView.SetOnKeyListener(this);
		}
		
		public override void OnActivityResult(int requestCode, int resultCode, Intent data)
		{
			if(requestCode == FILECHOOSER_RESULTCODE)
			{
				if (null == mUploadMessage)
					return;
				// Use RESULT_OK only if you're implementing WebView inside an Activity
				global::Android.Net.Uri result = data == null || resultCode != (int)Result.Ok ? null : data.Data;
				mUploadMessage.OnReceiveValue(result);
				mUploadMessage = null;
			}
		}
		
        /// <summary>
        /// Returning false when there is no history lets the back key fall through to the activity.
        /// </summary>
        public bool OnKey(View v, Keycode keyCode,KeyEvent e)
        {
            if(e.Action == KeyEventActions.Down && keyCode == Keycode.Back)//表示按返回键
            {
                if(webView.CanGoBack())//表示按返回键时的操作
                {
                    webView.GoBack();//后退
                    
                    return true;//已处理
                }
            }
                
            return false;
        }
    }
}
