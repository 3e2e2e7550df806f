/*
 * Request that sends the iOS device token, under the JSON key ios_token, to the /client/keygen
 * path.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class ClientIdRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "ios_token")]
        public string iOSToken { get; set; }

        public override string ApiUrl
        {
            get { return "/client/keygen"; }
        }
    }
}
