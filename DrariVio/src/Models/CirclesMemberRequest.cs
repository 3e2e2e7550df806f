/*
 * Lists the members of one circle. As in the other circle requests, CirclesId is written under the
 * key circles_id.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    /// <summary>
    /// 圈子成员列表
    /// </summary>
    public class CirclesMemberRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "circles_id")]
        public int CirclesId { get; set; }

        public override string ApiUrl
        {
            get { return "/circles/member"; }
        }
    }
}
