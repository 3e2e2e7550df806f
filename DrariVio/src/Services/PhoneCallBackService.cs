using System.Threading.Tasks;
using DrariVio.Models.Request;

namespace DrariVio.Services
{
    using Infrastructure;

    /// <summary>
    /// Free phone: the server calls the doctor back and connects the patient, who sees the
    /// service number instead of the doctor's.
    /// </summary>
    public static class PhoneCallBackService
    {
        public static async Task<bool> CallBack(string doctorUserName, string patientMobile)
        {
            var result = await ApiService.PhoneCallBackAsync(new PhoneCallBackRequest
            {
                UserName = doctorUserName,
                Mobile = patientMobile
            });
            return result.Result;
        }
    }

    public static partial class ApiService
    {
        public static async Task<OperationResponse<object>> PhoneCallBackAsync(PhoneCallBackRequest request)
        {
            return await CallAsync<object>(request);
        }
    }
}
