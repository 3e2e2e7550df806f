using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    /// <summary>
    /// Asks the server to ring the doctor and the patient and join the two calls.
    /// </summary>
    public class PhoneCallBackRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "user_name")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "mobile")]
        public string Mobile { get; set; }

        public override string ApiUrl
        {
            get { return "/phone/callback"; }
        }
    }
}
