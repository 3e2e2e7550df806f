/*
 * Agenda sync request for /agenda/sync. Version is sent as since_version, a long like the version
 * fields in replies.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class SyncAgendasRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "since_version")]
        public long Version { get; set; }

        public override string ApiUrl
        {
            get { return "/agenda/sync"; }
        }
    }
}
