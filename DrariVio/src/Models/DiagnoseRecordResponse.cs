/*
 * Reads one Record from the plural records key of a reply.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class DiagnoseRecordResponse
    {
        [JsonProperty(PropertyName = "records")]
        public Record Record { get; set; }
    }
}
