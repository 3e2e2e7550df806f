/*
 * Reply wrapping an Action that holds request and response strings.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class ActionResponse
    {
        [JsonProperty(PropertyName = "action")]
        public Action Action { get; set; }
    }

    /// <summary>
    /// Shares its name with System.Action, so code that imports both namespaces must qualify it.
    /// </summary>
    public class Action
    {
        [JsonProperty(PropertyName = "request")]
        public string Request { get; set; }

        [JsonProperty(PropertyName = "response")]
        public string Response { get; set; }
    }
}
