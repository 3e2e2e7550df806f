/*
 * Sends the KeyWord string as keyword to the /contacts/search path.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class SearchDoctorRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "keyword")]
        public string KeyWord { get; set; }

        public override string ApiUrl
        {
            get { return "/contacts/search"; }
        }
    }
}
