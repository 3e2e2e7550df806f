/*
 * Reads the changed Doctor from the contacts key, along with a long version number.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class MaintainDoctorResponse
    {
        [JsonProperty(PropertyName = "contacts")]
        public Doctor Doctor { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
