/*
 * Maps an attachment sync reply into a patient id and the PatientAttachment list that comes with
 * it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncPatientAttachmentsResponse
    {
        [JsonProperty(PropertyName = "patient_id")]
        public int PatientId
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "attachments")]
        public List<PatientAttachment> Attachments{ get; set; }
    }
}
