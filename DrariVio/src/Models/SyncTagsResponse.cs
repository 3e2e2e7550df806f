/*
 * Holds the version and tag list of a tag sync reply.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class SyncTagsResponse
    {
        [JsonProperty(PropertyName = "version")]
        public long Version
        {
            get;
            set;
        }

        /// <summary>
        /// With no JsonProperty, Newtonsoft matches this to a "tags" key and ignores case.
        /// </summary>
        public List<Tag> Tags
        {
            get;
            set;
        }
    }
}
