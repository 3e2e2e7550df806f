/*
 * Marks one record as read by sending its RecordId as record_id to /record/mark_read.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class SetRecordReadRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "record_id")]
        public int RecordId { get; set; }

        public override string ApiUrl
        {
            get { return "/record/mark_read"; }
        }
    }
}
