/*
 * Patient candidates are read as a list of Patient from "patient_candidate".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class SyncPatientsCandidateResponse
    {
        [JsonProperty(PropertyName = "patient_candidate")]
        public List<Patient> Patients{ get; set; }
    }
}
