/*
 * Removes a participant from a circle. The request names the circle, the participant's role id and
 * that role's type.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    /// <summary>
    /// 退出圈子
    /// </summary>
    public class CirclesQuitRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        /// <summary>
        /// RecordChatTypeConverter writes this enum in the form the server expects, the same
        /// converter RecordChat uses for role_type.
        /// </summary>
        [JsonProperty(PropertyName = "role_type")]
        [JsonConverter(typeof(RecordChatTypeConverter))]
        public RecordChatType RoleType { get; set; }

        [JsonProperty(PropertyName = "role_id")]
        public int RoleId { get; set; }

        public override string ApiUrl
        {
            get { return "/circles/quit"; }
        }
    }
}
