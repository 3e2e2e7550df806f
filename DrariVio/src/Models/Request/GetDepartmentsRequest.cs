/*
 * Asks the /common/department path for the departments of the hospital whose id is in HospitalId.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class GetDepartmentsRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "hospital_id")]
        public int HospitalId { get; set; }

        public override string ApiUrl
        {
            get { return "/common/department"; }
        }
    }
}
