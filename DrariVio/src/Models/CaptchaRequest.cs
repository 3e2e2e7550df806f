/*
 * Request that sends a mobile number, under the JSON key "mobile", to the /mobile/captcha path,
 * which it supplies through the ApiUrl override that BaseRequest requires.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class CaptchaRequest : BaseRequest
    {
        /// <summary>
        /// 手机号码
        /// </summary>
        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        public override string ApiUrl 
        {
            get { return "/mobile/captcha"; }
        }
    }
}
