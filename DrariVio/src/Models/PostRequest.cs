/*
 * Sends a message to /chat/say: a circle id, a content type written by
 * RecordChatContentTypeConverter, and the content string.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class PostRequest : BaseRequest
    {
        /// <summary>
        /// Serialized as circles_id, not as a record key.
        /// </summary>
        [JsonProperty(PropertyName = "circles_id")]
        public int RecordId { get; set; }

        [JsonProperty(PropertyName = "content_type")]
        [JsonConverter(typeof(RecordChatContentTypeConverter))]
        public RecordChatContentType ContentType { get; set; }

        [JsonProperty(PropertyName = "content")]
        public string Content { get; set; }

        public override string ApiUrl
        {
            get { return "/chat/say"; }
        }
    }
}
