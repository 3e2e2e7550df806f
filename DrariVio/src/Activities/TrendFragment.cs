/*
 * Trend tab content: a web page for the current doctor, plus a filter button that calls the page's
 * filter_set script. The button is shown only while the loaded URL exactly equals the start URL.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using DrariVio.Common;
using DrariVio.Services;

namespace DrariVio.Activities
{
    public class TrendFragment : WebViewFragment
    {        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup p1, Bundle p2)
        {
			return inflater.Inflate(Resource.Layout.Trend, null);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
			// The base call attaches the web clients and enables JavaScript before this method
			// loads the page, and it is what raises WebPageFinished.
			base.OnViewCreated(view, savedInstanceState);

			var webView = View.FindViewById<WebView>(Resource.Id.webView);

			var url = string.Format("https://microsite.doctorpages.example/doctor/{0}/show?from=app", RepositoryService.GetDoctor().Id);

			var ivFilter = View.FindViewById<ImageView>(Resource.Id.trendFilterBtn);
			ivFilter.Click += (a, b) => {
				webView.LoadUrl("javascript:filter_set()");
			};

			WebPageFinished += (sender, e) => 
				{
					if(webView.Url == url)
					{
						ivFilter.Visibility = ViewStates.Visible;
					}
					else
					{
						ivFilter.Visibility = ViewStates.Gone;
					}
				};

			webView.LoadUrl(url);
        }
    }
}
