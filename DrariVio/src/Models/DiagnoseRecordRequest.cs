/*
 * Request to /record/diagnostic that sends a record id, a decimal price and the diagnosis text.
 * The diagnosis goes under the JSON key "content".
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class DiagnoseRecordRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "record_id")]
        public int RecordId { get; set; }

        [JsonProperty(PropertyName = "price")]
        public decimal Price { get; set; }

        [JsonProperty(PropertyName = "content")]
        public string Diagnosis { get; set; }

        public override string ApiUrl
        {
            get { return "/record/diagnostic"; }
        }       
    }
}
