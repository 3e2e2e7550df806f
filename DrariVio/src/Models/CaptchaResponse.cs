/*
 * Holds a captcha reply: the mobile number, a status string, and the sent and expire times, which
 * are read through the project's UnixDateTimeConverter.
 */
using System;
using DrariVio.Converters;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CaptchaResponse
    {
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Nullable, so a reply without this key leaves it null.
        /// </summary>
        [JsonProperty(PropertyName = "sent_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? SentTime { get; set; }

        [JsonProperty(PropertyName = "expire_time")]
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime? ExpireTime { get; set; }
    }
}
