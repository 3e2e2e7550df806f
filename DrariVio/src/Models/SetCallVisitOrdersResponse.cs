/*
 * One CallVisitOrder is read from the "timetable_orders" key in this reply.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SetCallVisitOrdersResponse
    {
        [JsonProperty(PropertyName = "timetable_orders")]
        public CallVisitOrder CallVisitOrder { get; set; }
    }
}
