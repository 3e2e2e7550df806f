/*
 * Holds the version number and patient list of a sync reply.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class SyncPatientsResponse
    {
        [JsonProperty(PropertyName = "version")]
        public long Version
        {
            get;
            set;
        }

        /// <summary>
        /// With no JsonProperty set, Newtonsoft binds this by its own name and ignores case.
        /// </summary>
        public List<Patient> Patients
        {
            get;
            set;
        }
    }
}
