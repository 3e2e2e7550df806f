/*
 * Reads the province key of a reply as a list of Province.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetProvincesResponse
    {
        [JsonProperty(PropertyName = "province")]
        public List<Province> Provinces { get; set; }
    }
}
