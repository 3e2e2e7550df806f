/*
 * Defines a reply listing a circle's members with its version, and the CirclesMember entry type.
 * Each entry's role type and status are read through project converters into RecordChatType and
 * RecordStatusTemp values.
 */
using System.Collections.Generic;
using DrariVio.Converters;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CirclesMemberResponse
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }
        
        [JsonProperty(PropertyName = "member")]
        public List<CirclesMember> CirclesMembers { get; set; }

        [JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }

    public class CirclesMember
    {
        [JsonProperty(PropertyName = "role_id")]
        public int RoleId { get; set; }

        /// <summary>
        /// Reads role_type through RecordChatTypeConverter, so its values follow that converter's
        /// mapping.
        /// </summary>
        [JsonProperty(PropertyName = "role_type")]
        [JsonConverter(typeof(RecordChatTypeConverter))]
        public RecordChatType CirclesMemberType { get; set; }

        [JsonProperty(PropertyName = "status")]
        [JsonConverter(typeof(RecordStatusTempConverter))]
        public RecordStatusTemp Status { get; set; }
    }
}
