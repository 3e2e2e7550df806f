/*
 * Reads the contacts key of a reply as a list of Doctor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetDoctorsResponse
    {
        [JsonProperty(PropertyName = "contacts")]
        public List<Doctor> Doctors { get; set; }
    }
}
