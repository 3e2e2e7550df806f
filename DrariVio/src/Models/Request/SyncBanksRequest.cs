/*
 * Request that adds no fields of its own; its ApiUrl returns /doctor/bank_list.
 */
using DrariVio.Services.Infrastructure;

namespace DrariVio.Models.Request
{
    public class SyncBanksRequest : BaseRequest
    {
        public override string ApiUrl
        {
            get { return "/doctor/bank_list"; }
        }
    }
}
