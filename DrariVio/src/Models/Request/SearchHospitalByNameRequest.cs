/*
 * Looks up hospitals by name through /common/hospital_by_name, sending the Name string under the
 * name key.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class SearchHospitalByNameRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        public override string ApiUrl
        {
            get { return "/common/hospital_by_name"; }
        }
    }
}
