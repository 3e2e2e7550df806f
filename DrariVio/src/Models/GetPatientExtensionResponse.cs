/*
 * Holds only the string returned under the url key.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class GetPatientExtensionResponse
    {
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }
    }
}
