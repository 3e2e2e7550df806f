// Stand-in for Android's Android.Webkit (WebView, WebSettings, WebViewClient, WebChromeClient,
// IValueCallback): a WebView keeps the URL it was told to load and its history, and calls its
// WebViewClient's page callbacks on the UI thread; nothing is fetched or rendered, and the
// WebChromeClient is never called. A javascript: URL is recorded on the Device's screen as
// [script].
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public interface IValueCallback : IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public abstract class WebSettings : Java.Lang.Object
    {
        public abstract bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon) { }

        public virtual void OnLoadResource(WebView view, string url) { }

        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class WebChromeClient : Java.Lang.Object { }

    public class WebView : ViewGroup
    {
        sealed class Settings_ : WebSettings
        {
            public override bool JavaScriptEnabled { get; set; }
        }

        readonly WebSettings settings = new Settings_();
        readonly List<string> history = new List<string>();
        WebViewClient client;

        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual WebSettings Settings => settings;

        public virtual string Url => history.Count == 0 ? null : history[history.Count - 1];

        public virtual void SetWebViewClient(WebViewClient client) { this.client = client; }

        public virtual void SetWebChromeClient(WebChromeClient client) { }

        public virtual void LoadUrl(string url)
        {
            // A javascript: URL runs in the page showing; it neither navigates nor loads.
            if (url != null && url.StartsWith("javascript:"))
            {
                DeviceScreen.Record("script", url.Substring("javascript:".Length));
                return;
            }
            history.Add(url);
            Load(url);
        }

        public virtual bool CanGoBack() => history.Count > 1;

        public virtual void GoBack()
        {
            if (!CanGoBack()) return;
            history.RemoveAt(history.Count - 1);
            Load(Url);
        }

        void Load(string url)
        {
            var c = client;
            if (c == null) return;
            Post(() =>
            {
                c.OnPageStarted(this, url, null);
                c.OnLoadResource(this, url);
                c.OnPageFinished(this, url);
            });
        }

        internal override void DumpDetails(StringBuilder sb) => Quote(sb, "url", Url);
    }
}
