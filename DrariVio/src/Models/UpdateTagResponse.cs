/*
 * Wraps the Tag read from the "tag" key of a tag update reply.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class UpdateTagResponse
    {
        [JsonProperty(PropertyName = "tag")]
        public Tag Tag { get; set; }
    }
}
