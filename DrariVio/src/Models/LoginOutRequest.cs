/*
 * Request that adds no fields of its own; its ApiUrl returns /user/logout.
 */
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models
{
    public class LoginOutRequest : BaseRequest
    {
        public override string ApiUrl
        {
            get { return "/user/logout"; }
        }
    }
}
