// Stand-in for the WeChat share SDK's API object (Com.Tencent.MM.Sdk.Openapi). It plays an
// installed WeChat that supports sharing to Moments; each SendReq is recorded on the Device's
// screen as an intent for WeChat with its scene, title, description and URL.
using Android.Content;
using Android.Runtime;
using Com.Tencent.MM.Sdk.Modelmsg;

namespace Com.Tencent.MM.Sdk.Openapi
{
    public interface IWXAPI
    {
        int WXAppSupportAPI { get; }
        bool RegisterApp(string appId);
        bool SendReq(SendMessageToWX.Req req);
    }

    public static class WXAPIFactory
    {
        public static IWXAPI CreateWXAPI(Context context, string appId)
        {
            return new WXApi();
        }

        class WXApi : IWXAPI
        {
            /// <summary>The lowest API level that shares to Moments.</summary>
            public int WXAppSupportAPI { get { return 0x21020001; } }

            public bool RegisterApp(string appId)
            {
                return true;
            }

            public bool SendReq(SendMessageToWX.Req req)
            {
                var msg = req.Message;
                DeviceScreen.Record("intent", "WeChat share to " + (req.Scene == 1 ? "Moments" : "a chat")
                    + ": " + msg.Title + " | " + msg.Description + " | " + msg.MediaObject.WebpageUrl
                    + " (thumb " + (msg.ThumbData == null ? 0 : msg.ThumbData.Length) + " bytes, " + req.Transaction + ")");
                return true;
            }
        }
    }
}
