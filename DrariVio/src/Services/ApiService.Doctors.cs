/*
 * Exposes doctor, patient, bank, message and app-version operations as thin async wrappers over
 * the shared CallAsync helper, which lives in another part of the static partial ApiService class.
 * Each method takes one request object, passes it to CallAsync with PostType.Http, awaits the
 * result and returns the OperationResponse without change. Building, sending and parsing the
 * request all happen inside CallAsync. No state is kept in this part of the class.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DrariVio.Models;
using DrariVio.Models.Request;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;


namespace DrariVio.Services
{
	/// <summary>
	/// 服务API
	/// </summary>
	public static partial class ApiService
	{
        /// <summary>
        /// 设置呼叫就诊单是否已处理
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static async Task<OperationResponse<SetCallVisitOrdersResponse>> SetCallVisitOrdersAsync(SetCallVisitOrdersRequest request)
        {
            // The type argument sets the payload type of the OperationResponse that CallAsync
            // returns, so it must match this method's declared return type. PostType.Http is the
            // same value that every method here passes.
            return await CallAsync<SetCallVisitOrdersResponse>(request, PostType.Http);
        }

        /// <summary>
        /// 同步患者附件
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<SyncPatientAttachmentsResponse>> SyncPatientAttachmentsAsync(SyncPatientAttachmentsRequest request)
        {
            // Nothing is added to or checked in the request here, so what gets synced depends only
            // on the fields the caller sets.
            return await CallAsync<SyncPatientAttachmentsResponse>(request, PostType.Http);
        }

        /// <summary>
        /// 同步银行资料
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<SyncBanksResponse>> SyncBanksAsync(SyncBanksRequest request)
        {
            // Uses the same forwarding pattern as the other methods, with SyncBanksResponse as the
            // payload type.
            return await CallAsync<SyncBanksResponse>(request, PostType.Http);
        }

        /// <summary>
        /// 更新银行资料
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<UpdateBankResponse>> UpdateBankAsync(UpdateBankRequest request)
        {
            // The request is forwarded exactly as the caller built it.
            return await CallAsync<UpdateBankResponse>(request, PostType.Http);
        }

        /// <summary>
        /// 删除接诊资料
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<DeletePatientResponse>> DeletePatientAsync(DeletePatientRequest request)
        {
            // There is no local check before deletion, so the request goes straight to CallAsync.
            return await CallAsync<DeletePatientResponse>(request, PostType.Http);
        }

        /// <summary>
        /// 设置消息已读/未读
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse> SetRecordReadAsync(SetRecordReadRequest request)
        {
            // Here the type argument is the request type itself, and the method exposes only the
            // non-generic OperationResponse. Callers therefore get no typed payload from this
            // call.
            return await CallAsync<SetRecordReadRequest>(request, PostType.Http);
        }


        /// <summary>
        /// 请求App更新
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<CheckVersionResponse>> CheckVersionAsync(CheckVersionRequest request)
	    {
	        // Any decision about whether an update is needed has to be read from the returned
	        // CheckVersionResponse payload.
	        return await CallAsync<CheckVersionResponse>(request, PostType.Http);
	    }

        /// <summary>
        /// 获取医生列表
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<GetDoctorsResponse>> GetDoctorsAsync(GetDoctorsRequest request)
        {
            // Any filtering or paging comes only from the fields of GetDoctorsRequest.
            return await CallAsync<GetDoctorsResponse>(request, PostType.Http);
        }
        /// <summary>
        /// 同步主治医生
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<SyncFriendsResponse>> SyncFriendsAsync(SyncFriendsRequest request)
        {
            // Uses SyncFriendsRequest and SyncFriendsResponse, which go through the same path as
            // every other call.
            return await CallAsync<SyncFriendsResponse>(request, PostType.Http);
        }
        /// <summary>
        /// 搜索医生
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<SearchDoctorResponse>> SearchDoctorAsync(SearchDoctorRequest request)
        {
            // Search terms travel inside the request object, and no local validation is done.
            return await CallAsync<SearchDoctorResponse>(request, PostType.Http);
        }
        /// <summary>
        /// 显示医生
        /// </summary>
        /// <param name="request">请求的参数集合</param>
        /// <returns>获取请求回的</returns>
        public static async Task<OperationResponse<ShowDoctorResponse>> ShowDoctorAsync(ShowDoctorRequest request)
        {
            // Like every other method, it awaits CallAsync and hands back its result unchanged.
            return await CallAsync<ShowDoctorResponse>(request, PostType.Http);
        }
    }
}
