/*
 * Acts on one timetable order through /timetable/deal_order. It sends a VisitType, the order id, a
 * comment and a RecordStatus; VisitTypeConverter writes the type and StatusConverter writes the
 * status.
 */
using DrariVio.Converters;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SetCallVisitOrdersRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "type")]
        [JsonConverter(typeof(VisitTypeConverter))]
        public VisitType Type { get; set; }

        [JsonProperty(PropertyName = "order_id")]
        public int OrderId { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// Uses RecordStatus with StatusConverter, not the RecordStatusTemp type that CirclesMember
        /// reads.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        [JsonConverter(typeof(StatusConverter))]
        public RecordStatus Status { get; set; }

        public override string ApiUrl
        {
            get { return "/timetable/deal_order"; }
        }
    }
}
