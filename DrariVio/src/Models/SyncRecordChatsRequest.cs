/*
 * Requests a circle's chat timeline from /chat/timeline, combining page and count fields with a
 * since_version value.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncRecordChatsRequest : BaseRequest
    {
        /// <summary>
        /// Sent as circles_id, the same key PostRequest uses for its RecordId.
        /// </summary>
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        [JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        [JsonProperty(PropertyName = "since_version")]
        public long Version { get; set; }

        public override string ApiUrl
        {
            get { return "/chat/timeline"; }
        }
    }
}
