/*
 * Reads the roster key of a reply as a list of Assistant.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class GetAssistantsByDepartmentResponse
    {
        [JsonProperty(PropertyName = "roster")]
        public List<Assistant> Assistants { get; set; }
    }
}
