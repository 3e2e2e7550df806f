/*
 * Request that adds no fields of its own; its ApiUrl returns /common/position.
 */
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models.Request
{
    public class GetPositionsRequest : BaseRequest
    {
        public override string ApiUrl
        {
            get { return "/common/position"; }
        }
    }
}
