/*
 * Asks /common/city for the cities of the province given by ProvinceId.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class GetCitysRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "province_id")]
        public int ProvinceId { get; set; }

        public override string ApiUrl
        {
            get { return "/common/city"; }
        }
    }
}
