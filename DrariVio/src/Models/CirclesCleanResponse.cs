/*
 * Reply carrying a circles id, the member list read from the member key, and a long version
 * number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CirclesCleanResponse
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "member")]
        public List<CirclesMember> CirclesMembers { get; set; }
        
        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
