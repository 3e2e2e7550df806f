/*
 * Request to /patient/grant_tag that links one tag to one patient, sending both ids as patient_id
 * and tag_id.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CreatePatientTagRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "patient_id")]
        public int PatientId { get; set; }

        [JsonProperty(PropertyName = "tag_id")]
        public int TagId { get; set; }

        public override string ApiUrl
        {
            get { return "/patient/grant_tag"; }
        }
    }
}
