/*
 * Unwraps a nested reply in which client_id sits inside a client object.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class ClientIdResponse
    {
        [JsonProperty(PropertyName = "client")]
        public Client Client { get; set; }
    }

    public class Client
    {
        [JsonProperty(PropertyName = "client_id")]
        public string ClientId { get; set; }
    }
}
