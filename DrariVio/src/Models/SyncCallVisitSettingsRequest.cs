/*
 * Syncs the timetable settings of one VisitType from /timetable/sync. Version is sent as
 * since_version, and the type is written through VisitTypeConverter.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncCallVisitSettingsRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "type")]
        [JsonConverter(typeof(VisitTypeConverter))]
        public VisitType Type { get; set; }

        [JsonProperty(PropertyName = "since_version")]
        public long Version { get; set; }

        public override string ApiUrl
        {
            get { return "/timetable/sync"; }
        }
    }
}
