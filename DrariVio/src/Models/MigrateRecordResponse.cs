/*
 * Newtonsoft.Json reads a reply with a circle id, its list of chats and a version number into this
 * class.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class MigrateRecordResponse
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "chats")]
        public List<RecordChat> RecordChats { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
