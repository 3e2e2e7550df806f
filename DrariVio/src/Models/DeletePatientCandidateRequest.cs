/*
 * Request to /patient_candidate/destroy. Its PatientId property is sent under the JSON key
 * patient_candidate_id.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class DeletePatientCandidateRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "patient_candidate_id")]
        public int PatientId { get; set; }

        public override string ApiUrl
        {
			get { return "/patient_candidate/destroy"; }
        }
    }
}
