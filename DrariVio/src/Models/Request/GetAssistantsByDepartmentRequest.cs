/*
 * Roster query for /common/roster, filtered by hospital and department, with one id excluded.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class GetAssistantsByDepartmentRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "hospital_id")]
        public int HospitalId { get; set; }

        [JsonProperty(PropertyName = "department_id")]
        public int DepartmentId { get; set; }

        /// <summary>
        /// Get-only, so Json.NET writes the fixed value assistant on every request and never reads
        /// it back. GetDoctorsByDepartmentRequest uses the same path with doctor.
        /// </summary>
        [JsonProperty(PropertyName = "role_type")]
        public string RoleType { get { return "assistant"; } }

        [JsonProperty(PropertyName = "exclude_id")]
        public int ExcludeId { get; set; }

        public override string ApiUrl
        {
            get { return "/common/roster"; }
        }
    }
}
