/*
 * Request to /patient/revoke_tag that sends a patient id and a tag id. It has the same fields as
 * CreatePatientTagRequest and differs only in its endpoint.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class DeletePatientTagRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "patient_id")]
        public int PatientId { get; set; }

        [JsonProperty(PropertyName = "tag_id")]
        public int TagId { get; set; }

        public override string ApiUrl
        {
            get { return "/patient/revoke_tag"; }
        }
    }
}
