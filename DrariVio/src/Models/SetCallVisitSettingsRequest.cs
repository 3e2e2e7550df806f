/*
 * Sets up a timetable through /timetable/setup with a VisitType, a list of CallVisitPeriod
 * entries, a description and a status.
 */
using System.Collections.Generic;
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SetCallVisitSettingsRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "type")]
        [JsonConverter(typeof(VisitTypeConverter))]
        public VisitType Type { get; set; }

        [JsonProperty(PropertyName = "content")]
        public List<CallVisitPeriod> Content { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// A plain int with no converter, unlike the converted RecordStatus in
        /// SetCallVisitOrdersRequest.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public int Status { get; set; }

        public override string ApiUrl
        {
            get { return "/timetable/setup"; }
        }
    }
}
