/*
 * Deletes the chat history of one circle. The circle is named only by CirclesId, which Json.NET
 * writes under the key circles_id.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    /// <summary>
    /// 删除圈子聊天记录
    /// </summary>
    public class CirclesCleanRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        public override string ApiUrl
        {
            get { return "/circles/clean"; }
        }
    }
}
