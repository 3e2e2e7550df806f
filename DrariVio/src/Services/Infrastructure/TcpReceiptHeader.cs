using Newtonsoft.Json;

namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// Head of the receipt for a push: the caller's header plus the push ticket it confirms.
    /// </summary>
    public class TcpReceiptHeader : HttpHeader
    {
        [JsonProperty(PropertyName = "confirm_msg")]
        public string ConfirmMsg { get; set; }
    }
}
