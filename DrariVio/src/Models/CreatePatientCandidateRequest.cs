/*
 * Request to /patient_candidate/create that carries a mobile number and a doctor id. DoctorId is
 * nullable, so a caller can leave it unset.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CreatePatientCandidateRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        [JsonProperty(PropertyName = "doctor_id")]
        public int? DoctorId { get; set; }

        public override string ApiUrl
        {
            get { return "/patient_candidate/create"; }
        }
    }
}
