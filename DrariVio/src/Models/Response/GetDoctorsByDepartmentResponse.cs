/*
 * Reads the roster key as a list of Doctor, like the assistant roster.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetDoctorsByDepartmentResponse
    {
        [JsonProperty(PropertyName = "roster")]
        public List<Doctor> Doctors { get; set; }
    }
}
