using Newtonsoft.Json;

namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// Head of a pack sent over HTTP: who is calling (client id, token, role id, device type).
    /// </summary>
    public class HttpHeader
    {
        [JsonProperty(PropertyName = "client_id")]
        public string ClientId { get; set; }

        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        [JsonProperty(PropertyName = "role_id")]
        public string RoleId { get; set; }

        [JsonProperty(PropertyName = "device_type")]
        public string DeviceType { get; set; }
    }
}
