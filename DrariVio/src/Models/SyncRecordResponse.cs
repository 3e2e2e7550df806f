/*
 * Holds a record sync reply, in which the records arrive under the JSON key "circles".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;

namespace DrariVio.Models
{
    public class SyncRecordResponse
    {
        [JsonProperty(PropertyName = "version")]
        public long Version{ get; set; }

        [JsonProperty(PropertyName = "circles")]
        public List<Record> Records{ get; set; }
    }
}
