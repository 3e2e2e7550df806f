/*
 * Request that adds no fields of its own; its ApiUrl returns /user/wakeup.
 */
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models
{
    public class UserWakeupRequest : BaseRequest
    {
        public override string ApiUrl
        {
            get { return "/user/wakeup"; }
        }
    }
}
