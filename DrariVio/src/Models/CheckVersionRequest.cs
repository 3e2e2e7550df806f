/*
 * Asks the server for the latest app release. The request has no fields of its own, only the
 * endpoint path.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DrariVio.Models
{
    /// <summary>
    /// 检查应用更新
    /// </summary>
    public class CheckVersionRequest : BaseRequest
    {
        public override string ApiUrl
        {
			get { return "/release/lastest"; }
        }
    }
}
