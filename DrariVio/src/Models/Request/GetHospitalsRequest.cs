/*
 * Asks /common/hospital for hospitals, narrowed by a province id and a city id, both plain ints.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class GetHospitalsRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "province_id")]
        public int ProvinceId { get; set; }

        [JsonProperty(PropertyName = "city_id")]
        public int CityId { get; set; }

        public override string ApiUrl
        {
            get { return "/common/hospital"; }
        }
    }
}
