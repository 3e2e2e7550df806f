/*
 * Same /common/roster query as the assistant variant, filtered by hospital and department with one
 * excluded id.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class GetDoctorsByDepartmentRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "hospital_id")]
        public int HospitalId { get; set; }

        [JsonProperty(PropertyName = "department_id")]
        public int DepartmentId { get; set; }

        /// <summary>
        /// Get-only, so every request serializes role_type as doctor and a caller cannot change it.
        /// </summary>
        [JsonProperty(PropertyName = "role_type")]
        public string RoleType { get { return "doctor"; } }

        [JsonProperty(PropertyName = "exclude_id")]
        public int ExcludeId { get; set; }

        public override string ApiUrl
        {
            get { return "/common/roster"; }
        }
    }
}
