/*
 * Describes a version check reply: the device type, the current version and the oldest still
 * compatible version as integers, plus a download link, a description and an update log.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CheckVersionResponse
    {
        [JsonProperty(PropertyName = "device_type")]
        public string DeviceType { get; set; }

        [JsonProperty(PropertyName = "current_version")]
        public int CurrentVersion { get; set; }

        [JsonProperty(PropertyName = "compatible_since_version")]
        public int CompatibleSinceVersion { get; set; }

        /// <summary>
        /// Bound to the download_url key despite its shorter name.
        /// </summary>
        [JsonProperty(PropertyName = "download_url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "update_log")]
        public string UpdateLog { get; set; }
    }
}
