/*
 * Hospital search results are read from a JSON array whose key is the singular "hospital".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class SearchHospitalByNameResponse
    {
        [JsonProperty(PropertyName = "hospital")]
        public List<Hospital> Hospitals { get; set; }
    }
}
