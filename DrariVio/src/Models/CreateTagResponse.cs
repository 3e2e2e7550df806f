/*
 * Wraps the Tag object found under the reply's tag key.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CreateTagResponse
    {
        [JsonProperty(PropertyName = "tag")]
        public Tag Tag { get; set; }
    }
}
