/*
 * Reads the position key of a reply as a list of Position.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetPositionsResponse
    {
        [JsonProperty(PropertyName = "position")]
        public List<Position> Positions { get; set; }
    }
}
