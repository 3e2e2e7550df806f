/*
 * Requests the attachments of the patient with PatientId from /attachment/sync, passing Version as
 * the long since_version.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class SyncPatientAttachmentsRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "patient_id")]
        public int PatientId { get; set; }

        [JsonProperty(PropertyName = "since_version")]
        public long Version { get; set; }

        public override string ApiUrl
        {
            get { return "/attachment/sync"; }
        }
    }
}
