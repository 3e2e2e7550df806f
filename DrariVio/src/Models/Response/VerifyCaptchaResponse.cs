/*
 * Deserializes a captcha check reply into its mobile and captcha strings.
 */
using Newtonsoft.Json;

namespace DrariVio.Models.Response
{
    public class VerifyCaptchaResponse
    {
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        [JsonProperty(PropertyName = "captcha")]
        public string Captcha { get; set; }
    }
}
