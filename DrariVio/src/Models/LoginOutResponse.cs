/*
 * Holds the logout key of a reply as a plain string.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class LoginOutResponse
    {
        [JsonProperty(PropertyName = "logout")]
        public string Logout { get; set; }
    }
}
