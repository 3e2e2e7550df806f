/*
 * Reads the added Doctor from the contacts key, plus a long version.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class AddDoctorResponse
    {
        [JsonProperty(PropertyName = "contacts")]
        public Doctor Doctor { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
