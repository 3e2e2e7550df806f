/*
 * Runs the registration-flow API calls: hospital, department and position lists, captcha checks,
 * registration and hospital search by name. Each public method hands its request to the generic
 * CallAsync with HTTP transport and WebDomain as the target. CallAsync checks connectivity first.
 * It then either posts a JSON pack made of a header (filled from RepositoryService) and the
 * request body, or sends the request through TcpService.Current, and wraps the reply text in an
 * OperationResponse. A reply flagged as failed authentication is logged and triggers
 * OnAuthenticateFailed, and any exception becomes a Result-false reply instead of propagating to
 * callers.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using DrariVio.Common;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrariVio.Services
{
    public static partial class ApiService
    {
        /// <summary>
        /// 异步获取医院列表
        /// </summary>
        /// <param name="request">获取医院列表请求对象</param>
        /// <returns>获取医院列表结果</returns>
        public static async Task<OperationResponse<GetHospitalsResponse>> GetHospitalsAsync(GetHospitalsRequest request)
        {
            // All six public methods pass PostType.Http and WebDomain. So they always take the
            // HTTP branch, and GetApiUrl is consulted only when WebDomain is null or empty.
            return await CallAsync<GetHospitalsResponse>(request, PostType.Http, WebDomain);
        }

        /// <summary>
        /// 异步获取科室列表
        /// </summary>
        /// <param name="request">获取科室列表请求对象</param>
        /// <returns>获取科室列表结果</returns>
        public static async Task<OperationResponse<GetDepartmentsResponse>> GetDepartmentsWebAsync(GetDepartmentsRequest request)
        {
            return await CallAsync<GetDepartmentsResponse>(request, PostType.Http, WebDomain);
        }

        /// <summary>
        /// 异步获取职称列表
        /// </summary>
        /// <param name="request">获取职称列表请求对象</param>
        /// <returns>获取职称列表结果</returns>
        public static async Task<OperationResponse<GetPositionsResponse>> GetPositionsAsync(GetPositionsRequest request)
        {
            return await CallAsync<GetPositionsResponse>(request, PostType.Http, WebDomain);
        }

        /// <summary>
        /// 异步验证验证码
        /// </summary>
        /// <param name="request">验证验证码请求对象</param>
        /// <returns>验证验证码结果</returns>
        public static async Task<OperationResponse<VerifyCaptchaResponse>> VerifyCaptchaAsync(VerifyCaptchaRequest request)
        {
            return await CallAsync<VerifyCaptchaResponse>(request, PostType.Http, WebDomain);
        }

        /// <summary>
        /// 异步获取注册结果
        /// </summary>
        /// <param name="request">获取注册请求对象</param>
        /// <returns>获取注册结果</returns>
        public static async Task<OperationResponse<RegisterResponse>> RegisterAsync(RegisterRequest request)
        {
            return await CallAsync<RegisterResponse>(request, PostType.Http, WebDomain);
        }

        /// <summary>
        /// 异步根据名称获取医院列表
        /// </summary>
        /// <param name="request">根据名称获取医院列表请求对象</param>
        /// <returns>根据名称获取医院列表结果</returns>
        public static async Task<OperationResponse<SearchHospitalByNameResponse>> SearchHospitalByNameAsync(SearchHospitalByNameRequest request)
        {
            return await CallAsync<SearchHospitalByNameResponse>(request, PostType.Http, WebDomain);
        }

        /// <summary>
        /// 异步调用
        /// </summary>
        /// <typeparam name="TResponse">响应对象类型</typeparam>
        private static async Task<OperationResponse<TResponse>> CallAsync<TResponse>(BaseRequest request, PostType postType = PostType.Http, string apiUrl = null)
            where TResponse : new()
        {
            // The try block also covers the connectivity check and the TCP call. A failure
            // anywhere below therefore ends in the catch block, which returns a response instead
            // of throwing.
            try
            {
                if (!Utility.IsNetworkConnected())
                {
                    // When offline nothing is sent, and the caller gets an OperationResponse built
                    // from a null message.
                    return new OperationResponse<TResponse>(null);
                }

                // Only this branch uses HTTP. Every other PostType value falls through to the TCP
                // call after the block.
                if (postType == PostType.Http)
                {
                    using (var client = new HttpClient())
                    {
                        // The header values are read from RepositoryService on every call, so a
                        // token or role stored between calls is used by the next request.
                        var httpHeader = new HttpHeader
                        {
                            ClientId = RepositoryService.ClientId,
                            Token = RepositoryService.Token,
                            RoleId = RepositoryService.RoleId,
                            DeviceType = RepositoryService.DeviceType
                        };

                        // The posted JSON has the shape {"Head": header, "Body": request}.
                        var pack = new HttpRequestPack
                        {
                            Head = httpHeader,
                            Body = request
                        };

                        // Example: with apiUrl null or "", the address from GetApiUrl is used.
                        // Otherwise the given address is used unchanged.
                        if (string.IsNullOrEmpty(apiUrl)) apiUrl = GetApiUrl();

                        // JToken.FromObject serializes the whole pack, and the text is sent as
                        // UTF-8 string content in a POST.
                        var message = new HttpRequestMessage(HttpMethod.Post, apiUrl)
                        {
                            Content = new StringContent(JToken.FromObject(pack).ToString(), Encoding.UTF8)
                        };

                        var response = await client.SendAsync(message);

                        var json = await response.Content.ReadAsStringAsync();

                        var responseMessage = json;

                        // The raw response text, whatever the status code, is what
                        // OperationResponse receives.
                        var operationResponse = new OperationResponse<TResponse>(responseMessage);

                        if (operationResponse.IsAuthenticateFailed)
                        {
                            // The log line uses request.ApiUrl, not the address that was actually
                            // posted to.
                            LogService.Write("OnAuthenticateFailed:" + request.ApiUrl, "ApiResponse");
                            OnAuthenticateFailed(null, EventArgs.Empty);
                        }

                        return operationResponse;
                    }
                }

                // The TCP path sends the request object itself, with no HttpHeader pack around it.
                var tcpResponseMessage = await TcpService.Current.CallAsync(request);

                var tcpOperationResponse = new OperationResponse<TResponse>(tcpResponseMessage);

                if (tcpOperationResponse.IsAuthenticateFailed)
                {
                    LogService.Write("OnAuthenticateFailed:" + request.ApiUrl, "ApiResponse");
                    OnAuthenticateFailed(null, EventArgs.Empty);
                }

                return tcpOperationResponse;
            }
            catch (Exception e)
            {
                // The exception is written to the log here, because the reply built below does not
                // carry its text.
                LogService.Write(e);

                var jObj = new JObject();

                jObj["Result"] = false;
                jObj["Message"] = string.Format("Exception:{0}", e.Message);
                // This assignment replaces the previous one, so the returned JSON is {"Result":
                // false, "Message": "网络操作失败！"}.
                jObj["Message"] = "网络操作失败！";

                return new OperationResponse<TResponse>(jObj.ToString());
            }
        }

        /// <summary>
        /// This non-generic variant has no transport choice: it always goes through TcpService and
        /// returns a plain OperationResponse. Its offline, authentication-failure and exception
        /// handling match the generic version.
        /// </summary>
        static async Task<OperationResponse> CallAsync(BaseRequest request)
        {
            try
            {
                if (!Utility.IsNetworkConnected())
                {
                    return new OperationResponse(null);
                }


                // TcpService.Current is the shared TCP instance, and its reply string is wrapped
                // unchanged.
                var responseMessage = await TcpService.Current.CallAsync(request);

                var operationResponse = new OperationResponse(responseMessage);

                if (operationResponse.IsAuthenticateFailed)
                {
                    LogService.Write("OnAuthenticateFailed:" + request.ApiUrl, "ApiResponse");
                    OnAuthenticateFailed(null, EventArgs.Empty);
                }

                return operationResponse;
            }
            catch (Exception e)
            {
                LogService.Write(e);

                var jObj = new JObject();

                jObj["Result"] = false;
                jObj["Message"] = string.Format("Exception:{0}", e.Message);
                // As in the generic version, the returned message is the fixed failure text, and
                // the exception detail reaches only the log.
                jObj["Message"] = "网络操作失败！";

                return new OperationResponse(jObj.ToString());
            }
        }
    }
}
