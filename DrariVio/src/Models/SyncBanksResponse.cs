/*
 * Reads the list of Bank entries under the "bank_list" key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncBanksResponse
    {
        [JsonProperty(PropertyName = "bank_list")]
        public List<Bank> Banks { get; set; }
    }
}
