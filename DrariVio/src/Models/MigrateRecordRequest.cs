/*
 * Request to /circles/migrate that names a circle, a role by type and id, and a message text.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class MigrateRecordRequest : BaseRequest
    {
        /// <summary>
        /// Despite its name, RecordId is sent under the circles_id key.
        /// </summary>
        [JsonProperty(PropertyName = "circles_id")]
        public int RecordId { get; set; }

        /// <summary>
        /// Written through RecordChatTypeConverter, so the JSON value follows that converter's
        /// mapping.
        /// </summary>
        [JsonProperty(PropertyName = "role_type")]
        [JsonConverter(typeof(RecordChatTypeConverter))]
        public RecordChatType RoleType { get; set; }

        [JsonProperty(PropertyName = "role_id")]
        public int RoleId { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        public override string ApiUrl
        {
            get { return "/circles/migrate"; }
        }
    }
}
