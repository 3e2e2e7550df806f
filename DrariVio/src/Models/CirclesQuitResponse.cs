/*
 * Reply giving a circles id, the RecordChat entries under its chats key, and a version number.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CirclesQuitResponse
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "chats")]
        public List<RecordChat> RecordChats { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
