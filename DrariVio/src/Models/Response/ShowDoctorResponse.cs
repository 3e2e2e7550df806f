/*
 * Wraps a single Doctor object read from the "doctor" JSON key.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class ShowDoctorResponse
    {
        [JsonProperty(PropertyName = "doctor")]
        public Doctor Doctor { get; set; }
    }
}
