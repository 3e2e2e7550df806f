/*
 * Wraps the single timetable object of a reply as a CallVisitSetting.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CallVisitSettingsResponse
    {
        [JsonProperty(PropertyName = "timetable")]
        public CallVisitSetting CallVisitSetting { get; set; }
    }
}
