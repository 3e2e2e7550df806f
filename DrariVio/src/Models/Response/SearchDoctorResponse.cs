/*
 * Doctor search results arrive under the JSON key "contacts", not "doctors".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class SearchDoctorResponse
    {
        [JsonProperty(PropertyName = "contacts")]
        public List<Doctor> Doctors{ get; set; }
    }
}
