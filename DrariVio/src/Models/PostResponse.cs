/*
 * Holds a post reply: the circle id and the single chat entry read from the "chat" key.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class PostResponse
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "chat")]
        public RecordChat RecordChat { get; set; }
    }
}
