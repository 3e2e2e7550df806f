using Newtonsoft.Json;

namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// The pack sent over HTTP and TCP: {"head": header, "body": request}. The server routes on
    /// body.url.
    /// </summary>
    public class HttpRequestPack
    {
        [JsonProperty(PropertyName = "head")]
        public object Head { get; set; }

        [JsonProperty(PropertyName = "body")]
        public BaseRequest Body { get; set; }
    }
}
