/*
 * Tag sync request for /tag/sync that sends a long Version under the since_version key.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class SyncTagsRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "since_version")]
        public long Version { get; set; }

        public override string ApiUrl
        {
            get { return "/tag/sync"; }
        }
    }
}
