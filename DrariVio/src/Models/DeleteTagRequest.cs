/*
 * Request to /tag/destroy. The TagId property is sent under the JSON key "id".
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class DeleteTagRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "id")]
        public int TagId { get; set; }

		public override string ApiUrl
		{
			get { return "/tag/destroy"; }
		}
    }
}
