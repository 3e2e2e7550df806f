/*
 * Uses the same "timetable_orders" key as the set reply, but here the key holds a list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncCallVisitOrdersResponse
    {
        [JsonProperty(PropertyName = "timetable_orders")]
        public List<CallVisitOrder> CallVisitOrders { get; set; }
    }
}
