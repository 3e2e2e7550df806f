/*
 * Renames a tag through /tag/update, sending TagId under the generic id key along with the new
 * Name.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class UpdateTagRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "id")]
        public int TagId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        public override string ApiUrl
        {
            get { return "/tag/update"; }
        }
    }
}
