/*
 * Reads the hospital key of a reply as a list of Hospital.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetHospitalsResponse
    {
        [JsonProperty(PropertyName = "hospital")]
        public List<Hospital> Hospitals { get; set; }
    }
}
