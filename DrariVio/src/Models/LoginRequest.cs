/*
 * Login request for /user/login that sends a username, a password, a version string and an
 * ios_token string. Every value is a string set by the caller.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class LoginRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "username")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        [JsonProperty(PropertyName = "ios_token")]
        public string iOSToken { get; set; }

        public override string ApiUrl
        {
            get { return "/user/login"; }
        }
    }
}
