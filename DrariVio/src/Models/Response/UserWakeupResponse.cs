/*
 * Reads the "wakeup" field of a reply as a plain string.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class UserWakeupResponse
    {
        [JsonProperty(PropertyName = "wakeup")]
        public string Wakeup { get; set; }
    }
}
