/*
 * Request to /tag/create that sends a single tag name under the JSON key "name".
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CreateTagRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        public override string ApiUrl
        {
			get { return "/tag/create"; }
        }
    }
}
