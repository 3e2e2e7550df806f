/*
 * Reads the city key of a reply as a list of City.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetCitysResponse
    {
        [JsonProperty(PropertyName = "city")]
        public List<City> Citys { get; set; }
    }
}
