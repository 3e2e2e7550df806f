using Newtonsoft.Json;

namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// The keep-alive pack: an empty head and no body.
    /// </summary>
    public class TcpHeartbeatPack
    {
        [JsonProperty(PropertyName = "head")]
        public TcpHeartbeatHeader Head { get; set; }

        [JsonProperty(PropertyName = "body")]
        public object Body { get; set; }
    }
}
