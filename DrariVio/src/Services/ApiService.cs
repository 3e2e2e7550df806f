/*
 * Holds the API endpoint settings of this static partial service and requests a client id by
 * wrapping a device token in a request object passed to the generic call helper.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using DrariVio.Services.Infrastructure;
using DrariVio.Models;
using System.IO;
using Android.Util;
using System.Net.Http.Headers;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using Org.Json;
using Newtonsoft.Json;

namespace DrariVio.Services
{
    public static partial class ApiService
    {
        public const string Domain = "http://open.clinic-service.example/api_v1/doctor";
        public const string WebDomain = "http://open.clinic-service.example/api_v1/web";
        public static event EventHandler OnAuthenticateFailed;
        /// <summary>
        /// Unlike the constants above, this is a writable static, so GetUrl and GetApiUrl return
        /// whatever value it holds when called.
        /// </summary>
        public static string Url = "http://open.medapp.example/api_v1/doctor";

        public static string GetUrl()
        {
            return ApiService.Url;
        }

        private static string GetApiUrl()
        {
            return GetUrl();
        }

        /// <summary>
        /// The token goes unchecked into iOSToken, so null or empty values are sent as given.
        /// </summary>
        public static async Task<OperationResponse<ClientIdResponse>> ClientIdAsync(string iosToken)
        {
            var request = new ClientIdRequest()
            {
                iOSToken = iosToken
            };
            return await CallAsync<ClientIdResponse>(request);
        }
    }
}
