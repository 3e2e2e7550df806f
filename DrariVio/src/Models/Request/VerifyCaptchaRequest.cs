/*
 * Sends a mobile number and a captcha, both as strings, to /mobile/verify.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class VerifyCaptchaRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// Settable here, unlike the fixed captcha in RegisterRequest.
        /// </summary>
        [JsonProperty(PropertyName = "captcha")]
        public string Captcha { get; set; }

        public override string ApiUrl
        {
            get { return "/mobile/verify"; }
        }
    }
}
