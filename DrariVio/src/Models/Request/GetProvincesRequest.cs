/*
 * Request that adds no fields of its own; its ApiUrl returns /common/province.
 */
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models.Request
{
    public class GetProvincesRequest : BaseRequest
    {
        public override string ApiUrl
        {
            get { return "/common/province"; }
        }
    }
}
