/*
 * A friend sync returns Doctor records under "contacts", along with a version number for the sync.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class SyncFriendsResponse
    {
        [JsonProperty(PropertyName = "contacts")]
        public List<Doctor> Doctors { get; set; }	

		[JsonProperty(PropertyName = "version")]
        public long Version { get; set; }
    }
}
