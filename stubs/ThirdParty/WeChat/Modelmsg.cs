// Stand-in for the WeChat share SDK's message classes (Com.Tencent.MM.Sdk.Modelmsg): a web page
// share with title, description and thumbnail, sent with a scene (0 chat, 1 Moments).
namespace Com.Tencent.MM.Sdk.Modelmsg
{
    public class WXWebpageObject
    {
        public string WebpageUrl { get; set; }
    }

    public class WXMediaMessage
    {
        public WXMediaMessage(WXWebpageObject mediaObject)
        {
            MediaObject = mediaObject;
        }

        public WXWebpageObject MediaObject { get; private set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public byte[] ThumbData { get; set; }
    }

    public static class SendMessageToWX
    {
        public class Req
        {
            public string Transaction { get; set; }
            public WXMediaMessage Message { get; set; }
            public int Scene { get; set; }
        }
    }
}
