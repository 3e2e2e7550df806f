/*
 * Reads one Patient from the plural patients key of a reply.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class DeletePatientResponse
    {
        [JsonProperty(PropertyName = "patients")]
        public Patient Patient { get; set; }
    }
}
