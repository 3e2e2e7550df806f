/*
 * Request to /contacts/roster that carries a DoctorsFilter under the filter key.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class GetDoctorsRequest : BaseRequest
    {
        /// <summary>
        /// Backing field for Filter; it stays null until a caller assigns one.
        /// </summary>
        private DoctorsFilter _filter;

        [JsonProperty(PropertyName = "filter")]
        public DoctorsFilter Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        public override string ApiUrl
        {
            get { return "/contacts/roster"; }
        }
    }
}
