/*
 * Has the same three fields and JSON keys as the migrate reply: a circle id, a list of chats and a
 * version.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncRecordChatsResponse
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "chats")]
        public List<RecordChat> RecordChats { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
